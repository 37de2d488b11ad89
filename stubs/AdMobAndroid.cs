// Stand-in for the AdMob Android plug-in, not the plug-in: it keeps whether the banner is hidden and says so when
// that changes. It shows no ads and calls no server.
using System;

public static class AdMobAndroid
{
	public static bool bannerHidden;

	public static void hideBanner(bool hide)
	{
		if (hide == bannerHidden)
			return;
		bannerHidden = hide;
		Console.WriteLine(hide ? "banner hidden" : "banner shown");
	}
}
