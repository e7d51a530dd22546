// Stand-in for the MoPub ad service, which can't be had here: it shows no ads, and each call
// prints "ad <call> <arguments>". The ad unit ids and locations are placeholders.
using System;

public enum MoPubAdPosition { TopLeft }

public static class MoPubAds
{
	public const string _bannerAdUnitId = "banner-unit";
	public const string _interstitialOnStartId = "start-unit";
	public const string _interstitialOnSelectionId = "selection-unit";
	public const string _interstitialOnPause = "pause-unit";
	public const string _interstitialOnPauseReturn = "pause-return-unit";
	public const string _interstitialOnGpEndId = "game-end-unit";
	public const string _interstitialOnExit = "exit-unit";
	public const string _locMainMenuScene = "MainMenuScene";
	public const string _locSelectionScene = "SelectionScene";
	public const string _locGameOver = "GameOver";
	public const string _locGameExit = "GameExit";
	public const string _locGamePauseRestart = "GamePauseRestart";
	public const string _locGamePauseReturn = "GamePauseReturn";

	public static void loadAd(string adUnitId, string location) => Console.WriteLine("ad load " + adUnitId + " " + location);
	public static void showAd(string adUnitId, string location) => Console.WriteLine("ad show " + adUnitId + " " + location);
	public static void initBanner(string adUnitId, MoPubAdPosition position) => Console.WriteLine("ad initBanner " + adUnitId + " " + position);
	public static void hideBanner(bool hide) => Console.WriteLine("ad hideBanner " + hide);
}
