/*
 * Moves a CanvasGroup's alpha linearly from its current value to 1 (FadeOut) or to 0 (FadeIn) over
 * a given time, one step per Update. When a fade out ends, the named message is sent once to the
 * target object.
 */
using UnityEngine;

//全画面パネルでフェードするクラス
public class Fade : Singleton<Fade>
{
	[SerializeField] private CanvasGroup mFadePanel;//全画面パネル
	private float mTime;//フェードにかける時間
	private float mTimer;//タイマー
	private float mStartAlpha;//始めの透明度
	private float mEndAlpha;//終わりの透明度
	private GameObject mTarget;//終わったら知らせる相手
	private string mMethod;//知らせるメソッド名

	//フェードアウト（暗くなったら相手のメソッドを呼ぶ）
	public void FadeOut(float time, GameObject target, string method)
	{
		StartFade(time, 1.0f, target, method);
	}

	//フェードイン（明るくする）
	public void FadeIn(float time)
	{
		StartFade(time, 0.0f, null, null);
	}

	/// <summary>
	/// Restarting from the panel's present alpha lets a new fade take over from a fade still
	/// running.
	/// </summary>
	private void StartFade(float time, float alpha, GameObject target, string method)
	{
		mTime = time;
		mTimer = 0.0f;
		mStartAlpha = mFadePanel.alpha;
		mEndAlpha = alpha;
		mTarget = target;
		mMethod = method;
	}

	private void Update()
	{
		//フェード中でなければ何もしない
		if (mTimer >= mTime)
		{
			// With mTime and mTimer both at 0 before any fade, and equal after one ends, nothing
			// happens here.
			return;
		}
		mTimer += Time.deltaTime;
		if (mTimer > mTime)
		{
			// Clamping makes the last step land exactly on the end alpha and stops further
			// updates.
			mTimer = mTime;
		}
		// From 0 to 1 over 0.5 s, alpha is 0.5 after 0.25 s.
		mFadePanel.alpha = mStartAlpha + (mEndAlpha - mStartAlpha) * mTimer / mTime;
		//終わったら知らせる
		if (mTimer >= mTime && mTarget != null)
		{
			mTarget.SendMessage(mMethod);
		}
	}
}
