/*
 * Declares interstitial ad callback delegate types: public plain and error forms, plus internal
 * ones that also take an int id.
 */
namespace AudienceNetwork {
	using UnityEngine;

	// Callback template.
	public delegate void FBInterstitialAdBridgeCallback ();
	// Callback template with error.
	public delegate void FBInterstitialAdBridgeErrorCallback (string error);
	internal delegate void FBInterstitialAdBridgeExternalCallback (int uniqueId);
	internal delegate void FBInterstitialAdBridgeErrorExternalCallback (int uniqueId, string error);

}
