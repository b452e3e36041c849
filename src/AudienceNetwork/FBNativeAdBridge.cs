/*
 * Declares native ad callback delegate types: public plain, error and bool validation forms, plus
 * internal variants taking an int id.
 */
namespace AudienceNetwork {
	using UnityEngine;

	// Callback template.
	public delegate void FBNativeAdBridgeCallback ();
	// Callback template with error.
	public delegate void FBNativeAdBridgeErrorCallback (string error);
	public delegate void FBNativeAdHandlerValidationCallback (bool success);

	internal delegate void FBNativeAdBridgeExternalCallback (int uniqueId);
	internal delegate void FBNativeAdBridgeErrorExternalCallback (int uniqueId, string error);
}
