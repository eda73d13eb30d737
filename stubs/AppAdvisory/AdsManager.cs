// Stand-in for AppAdvisory's ad service: it shows no ad and counts the interstitials it was asked for.
namespace AppAdvisory.Ads
{
	public class AdsManager
	{
		public static readonly AdsManager instance = new AdsManager();
		public int interstitialsAsked;

		public void ShowInterstitial()
		{
			interstitialsAsked++;
		}
	}
}
