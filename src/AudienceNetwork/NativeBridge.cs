namespace AudienceNetwork
{
	#region General

	/// <summary>
	/// Ad size.
	/// <summary>
	public enum AdSize
	{
		/// <summary>
		/// BANNER_HEIGHT_50 is the default of an unset AdSize because its value is 0. mainMenu uses
		/// it for its banner.
		/// </summary>
		BANNER_HEIGHT_50 = 0,
		BANNER_HEIGHT_90 = 1,
		RECTANGLE_HEIGHT_250 = 2
	}

	/// <summary>
	/// Ad position.
	/// <summary>
	public enum AdPosition
	{
		/// <summary>
		/// CUSTOM is 0, so an unassigned AdPosition is CUSTOM rather than TOP.
		/// </summary>
		CUSTOM = 0,
		TOP = 1,
		BOTTOM = 2
	}
	#endregion // General

	#region Ad Validation
	/// <summary>
	/// Ad validation callback that follows a call to NativeAd.ValidateNativeAd
	/// </summary>
	public delegate void FBNativeAdHandlerValidationCallback (bool success);
	#endregion // Ad Validation

	#region Ad Views
	/// <summary>
	/// General imported callback without parameters.
	/// </summary>
	public delegate void FBAdViewBridgeCallback ();

	/// <summary>
	/// Imported callback with error parameter.
	/// </summary>
	public delegate void FBAdViewBridgeErrorCallback (string error);
	#endregion // Ad Views

	#region Interstitials
	/// <summary>
	/// General imported callback without parameters.
	/// </summary>
	public delegate void FBInterstitialAdBridgeCallback ();

	/// <summary>
	/// Imported callback with error parameter.
	/// </summary>
	public delegate void FBInterstitialAdBridgeErrorCallback (string error);
	#endregion // Interstitials

	#region Native Ads
	/// <summary>
	/// General imported callback without parameters.
	/// </summary>
	public delegate void FBNativeAdBridgeCallback ();

	/// <summary>
	/// Imported callback with error parameter.
	/// </summary>
	public delegate void FBNativeAdBridgeErrorCallback (string error);
	#endregion // Native Ads

	#region Rewarded Video
	/// <summary>
	/// General imported callback without parameters.
	/// </summary>
	public delegate void FBRewardedVideoAdBridgeCallback ();

	/// <summary>
	/// Imported callback with error parameter.
	/// </summary>
	public delegate void FBRewardedVideoAdBridgeErrorCallback (string error);
	#endregion // Rewarded Video

	/// <summary>
	/// Declared without an access modifier, so it is internal and only this assembly can implement
	/// or call it.
	/// </summary>
	interface IAdSettingsBridge
	{
		void addTestDevice (string deviceID);
		void setUrlPrefix (string urlPrefix);
	}
}
