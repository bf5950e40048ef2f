// Plain stand-in for the Google Mobile Ads SDK: only the members that AdMobManager calls. It prints
// what it would show; an interstitial always loads, and reports itself closed right after it is shown.
using System;

namespace GoogleMobileAds.Api
{
	public class InitializationStatus { }

	public class AdRequest { }

	public class LoadAdError { }

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public enum AdPosition { Bottom }

	public static class MobileAds
	{
		public static void Initialize(Action<InitializationStatus> initCompleteAction) => initCompleteAction(new InitializationStatus());
	}

	public class BannerView
	{
		private readonly string mAdUnitId;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) => mAdUnitId = adUnitId;

		public void LoadAd(AdRequest request) => Console.WriteLine("banner shown " + mAdUnitId);
	}

	public class InterstitialAd
	{
		private readonly string mAdUnitId;

		private InterstitialAd(string adUnitId) => mAdUnitId = adUnitId;

		public event Action OnAdFullScreenContentClosed;

		public static void Load(string adUnitId, AdRequest request, Action<InterstitialAd, LoadAdError> adLoadCallback) =>
			adLoadCallback(new InterstitialAd(adUnitId), null);

		public void Show()
		{
			Console.WriteLine("interstitial shown " + mAdUnitId);
			OnAdFullScreenContentClosed?.Invoke();
		}

		public void Destroy() { }
	}
}
