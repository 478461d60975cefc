// Stand-in for the ad service: the two types the ad interfaces name.
namespace GoogleMobileAds.Api
{
	public class AdSize { }
	public class AdRequest { }
}
