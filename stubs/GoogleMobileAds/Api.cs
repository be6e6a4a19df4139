// Stand-in for the Google Mobile Ads plugin: only the types that src/GoogleMobileAds names.
namespace GoogleMobileAds.Api {
	public class AdSize {
	}
	
	public class AdRequest {
	}
}
