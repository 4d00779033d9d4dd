/// <summary>
/// The ad ids that mainMenu and CarMovementScript request. Placeholders, to be replaced by the
/// game's own units and placements.
/// </summary>
public static class AdService
{
    public static string g_interstial_ad_id2 = "google-interstitial-unit";
    public static string f_interstial_ad_id2 = "audience-network-interstitial-placement";
    public static string f_banner_ad_id = "audience-network-banner-placement";
}
