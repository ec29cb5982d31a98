using System;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.iOS
{
    /// <summary>
    /// A collection of flags for custom native ad types supported by the publisher.
    /// </summary>
    public struct NativeAdTypes {
        /// <summary>
        /// Boolean value for support of CustomTemplateAd ad type.
        /// </summary>
        public bool CustomTemplateAd;

        /// <summary>
        /// Boolean value for support of AppInstallAd ad type.
        /// </summary>
        public bool AppInstallAd;

        /// <summary>
        /// Boolean value for support of ContentAd ad type.
        /// </summary>
        public bool ContentAd;
    }
}
