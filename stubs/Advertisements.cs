// Stand-in for the ad service (UnityEngine.Advertisements): no ad network is reached; showing an
// ad only prints that one was shown.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Show() { Host.Print("advertisement shown"); }
	}
}
