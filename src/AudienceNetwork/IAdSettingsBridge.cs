namespace AudienceNetwork {
#if UNITY_IOS || UNITY_ANDROID
#endif
	
	using UnityEngine;

	internal interface IAdSettingsBridge {
		void addTestDevice (string deviceID);

		void setUrlPrefix (string urlPrefix);
	}

}
