namespace AudienceNetwork
{
	#region Ad Views
	/// <summary>
	/// External imported access point for the general imported callback without parameters.
	/// </summary>
	internal delegate void FBAdViewBridgeExternalCallback (int uniqueId);

	/// <summary>
	/// External imported access point for the imported callback with error parameter.
	/// </summary>
	internal delegate void FBAdViewBridgeErrorExternalCallback (int uniqueId, string error);
	#endregion // Ad Views

	#region Interstitials
	/// <summary>
	/// External imported access point for the general imported callback without parameters.
	/// </summary>
	internal delegate void FBInterstitialAdBridgeExternalCallback (int uniqueId);

	/// <summary>
	/// External imported access point for the imported callback with error parameter.
	/// </summary>
	internal delegate void FBInterstitialAdBridgeErrorExternalCallback (int uniqueId, string error);
	#endregion // Interstitials

	#region Native Ads
	/// <summary>
	/// External imported access point for the general imported callback without parameters.
	/// </summary>
	internal delegate void FBNativeAdBridgeExternalCallback (int uniqueId);

	/// <summary>
	/// External imported access point for the imported callback with error parameter.
	/// </summary>
	internal delegate void FBNativeAdBridgeErrorExternalCallback (int uniqueId, string error);
	#endregion // Native Ads

	#region Rewarded Video
	/// <summary>
	/// External imported access point for the general imported callback without parameters.
	/// </summary>
	internal delegate void FBRewardedVideoAdBridgeExternalCallback (int uniqueId);

	/// <summary>
	/// External imported access point for the imported callback with error parameter.
	/// </summary>
	internal delegate void FBRewardedVideoAdBridgeErrorExternalCallback (int uniqueId, string error);
	#endregion // Rewarded Video

}
