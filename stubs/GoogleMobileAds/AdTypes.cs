// Stand-in for the Google Mobile Ads plugin's AdSize and AdRequest: the parameter types of
// IGoogleMobileAdsBannerClient. Nothing calls a member of them.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}

	public class AdRequest
	{
	}
}
