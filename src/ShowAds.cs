using UnityEngine.Advertisements;

/// <summary>
/// Shows a full-screen ad; the second part of each level calls it when it starts.
/// </summary>
public class ShowAds {

	public static ShowAds Instance = new ShowAds ();

	public void ShowUnityAd () {
		Advertisement.Show ();
	}
}
