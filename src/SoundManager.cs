/*
 * Plays and stops sound effects by clip name. Awake gives each clip its own AudioSource, so
 * mSEClips must be set before the object first becomes active.
 */
using System.Collections.Generic;
using UnityEngine;

//効果音を鳴らすクラス
public class SoundManager : Singleton<SoundManager>
{
	[SerializeField] private AudioClip[] mSEClips;//効果音リスト
	private Dictionary<string, AudioSource> mSESources = new Dictionary<string, AudioSource>();//名前ごとの音源

	private void Awake()
	{
		//一つ止めても他の音が止まらないように、効果音ごとに音源を作る
		foreach (AudioClip clip in mSEClips)
		{
			AudioSource source = gameObject.AddComponent<AudioSource>();
			source.clip = clip;
			// A duplicate clip name throws here, and an unknown name throws in PlaySE or StopSE.
			mSESources.Add(clip.name, source);
		}
	}

	//効果音を鳴らす
	public void PlaySE(string name)
	{
		mSESources[name].Play();
	}

	//効果音を止める
	public void StopSE(string name)
	{
		mSESources[name].Stop();
	}
}
