using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// Client interface for the unpacked native ad.
    internal interface ICustomNativeTemplateClient
    {
        /// Returns the template ID of the native ad.
        string GetTemplateId();

        /// Returns the image of the native ad at the given key.
        byte[] GetImageByteArray(string key);

        /// Returns a list of strings for the available assets.
        List<string> GetAvailableAssetNames();

        /// Returns the text of the native ad at the given key or null if none exists.
        string GetText(string key);

        /// Performs the click action for the ad, triggering ad experience.
        void PerformClick(string assetName);

        /// Records an impression based on viewability requirements.
        void RecordImpression();
    }
}
