/*
 * Shows a bottom banner once ad initialization completes, and loads and shows an interstitial on
 * request. GameGUIManager's touch lock is released when the interstitial fails to load or is
 * closed.
 */
using UnityEngine;
using GoogleMobileAds.Api;

//広告を管理するクラス
public class AdMobManager : Singleton<AdMobManager>
{
	//Googleが公開しているテスト用の広告ID
	private const string BANNER_ID = "ca-app-pub-3940256099942544/6300978111";
	private const string INTERSTITIAL_ID = "ca-app-pub-3940256099942544/1033173712";
	private BannerView mBannerView;//バナー広告

	//広告を始めてバナーを出す
	public void StartAdMob()
	{
		MobileAds.Initialize(status =>
		{
			mBannerView = new BannerView(BANNER_ID, AdSize.Banner, AdPosition.Bottom);
			mBannerView.LoadAd(new AdRequest());
		});
	}

	//インタースティシャル広告を読み込んで出す
	public void RequestInterstitialAds()
	{
		InterstitialAd.Load(INTERSTITIAL_ID, new AdRequest(), (ad, error) =>
		{
			//読み込めなかったらそのままロックを解除
			if (error != null || ad == null)
			{
				Singleton<GameGUIManager>.Instance.TouchBlockRelease();
				return;
			}
			//閉じたらロックを解除
			ad.OnAdFullScreenContentClosed += () =>
			{
				ad.Destroy();
				Singleton<GameGUIManager>.Instance.TouchBlockRelease();
			};
			// The close handler is attached before Show, so a close reported during Show still
			// destroys the ad and lifts the lock.
			ad.Show();
		});
	}
}
