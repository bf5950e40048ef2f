/*
 * Caches, per component type, the first live one on an active object, and searches again once the
 * cached one is destroyed.
 */
using UnityEngine;

//シーンに一つだけあるコンポーネントを返すクラス
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T mInstance;

	public static T Instance
	{
		get
		{
			//前のシーンのものが破棄されていたら、今のシーンから探し直す
			if (mInstance == null)
			{
				mInstance = FindObjectOfType<T>();
			}
			return mInstance;
		}
	}
}
