using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    // Defines the interface for a Custom Native Ad.
    public interface ICustomNativeTemplateClient
    {
        // Returns the template id defining the how this custom native ad should be rendered.
        string GetTemplateId();

        // Returns the native ad image identified by key.
        byte[] GetImageByteArray(string key);

        // Returns a list of the names of the assets associated with
        // this native ad.
        List<string> GetAvailableAssetNames();

        // Returns the native ad string identified by key.
        string GetText(string key);

        // Simulates that the assets with assetName from this native ad were clicked.
        void PerformClick(string assetName);

        // Informs the Google Mobile Ads SDK that the native ad was displayed to the user.
        void RecordImpression();
    }
}
