// Stand-in for the ads plugin: no ad network is contacted; each call prints what it would show.
using UnityEngine;

public class AdsManager
{
	static AdsManager shared;
	public string admobBannerID, admobIntertitialID, LeadboltApiKey, HeyzapPublisherID;
	public bool showBannerAtTop;

	public static AdsManager SharedObject()
	{
		return shared ?? (shared = new AdsManager());
	}

	public void Initialize()
	{
	}

	public void ShowBanner()
	{
		Engine.Say("banner shown at " + (showBannerAtTop ? "top" : "bottom"));
	}

	public void HideBanner()
	{
		Engine.Say("banner hidden");
	}

	public void ShowAdmobInterstitial()
	{
		Engine.Say("interstitial shown");
	}
}
