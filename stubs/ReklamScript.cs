// Stand-in for the game's ad service wrapper: no ad is shown; each interstitial request writes a line and is counted.
using UnityEngine;

public class ReklamScript : MonoBehaviour {
	/// <summary>How many interstitials were requested in this run.</summary>
	public static int gosterilen;

	public static void InsterstitialGoster() {
		gosterilen++;
		Debug.Log("interstitial ad shown");
	}
}
