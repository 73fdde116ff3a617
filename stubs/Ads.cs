// Stand-in for the ad service: always ready; counts and logs the interstitial ads shown.
namespace Ads
{
	public static class AdService
	{
		public static int Shown { get; private set; }
		public static bool IsReady() => true;
		public static void Show() { Shown++; UnityEngine.Debug.Log("Ad shown"); }
		public static void Reset() => Shown = 0;
	}
}
