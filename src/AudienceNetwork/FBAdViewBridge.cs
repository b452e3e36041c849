namespace AudienceNetwork {
	using UnityEngine;

	// Callback template.
	public delegate void FBAdViewBridgeCallback ();
	// Callback template with error.
	public delegate void FBAdViewBridgeErrorCallback (string error);
	/// <summary>
	/// Internal forms add an int uniqueId ahead of the public callback's arguments.
	/// </summary>
	internal delegate void FBAdViewBridgeExternalCallback (int uniqueId);
	internal delegate void FBAdViewBridgeErrorExternalCallback (int uniqueId, string error);

	public enum AdPosition {
		// Custom position
		CUSTOM = 0,
		// Top of screen
		TOP,
		// Bottom of screen
		BOTTOM
		}

	/// <summary>
	/// Values run 0, 1, 2 in listed order, so reordering changes them.
	/// </summary>
	public enum AdSize {
		// Standard Banner - 320x50 DIP
		BANNER_HEIGHT_50 = 0,
		// Large Banner - 320x90 DIP
		BANNER_HEIGHT_90,
		// Medium Rectangle - 300x250 DIP
		RECTANGLE_HEIGHT_250
		}
	
}
