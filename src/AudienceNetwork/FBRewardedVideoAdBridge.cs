/*
 * Declares rewarded video ad callback delegate types: public plain and error forms, plus internal
 * variants that also take an int id.
 */
namespace AudienceNetwork {
	using UnityEngine;

	// Callback template.
	public delegate void FBRewardedVideoAdBridgeCallback ();
	// Callback template with error.
	public delegate void FBRewardedVideoAdBridgeErrorCallback (string error);
	internal delegate void FBRewardedVideoAdBridgeExternalCallback (int uniqueId);
	internal delegate void FBRewardedVideoAdBridgeErrorExternalCallback (int uniqueId, string error);

}
