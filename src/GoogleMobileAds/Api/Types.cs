/*
 * Declares the value types and interfaces the ad layer shares. Enums cover banner placement,
 * gender, native ad type and purchase outcome. Public interfaces describe in-app purchase
 * handling, and internal client interfaces describe what platform code must provide for ad
 * loaders, banners and custom native templates. A banner client exposes creation, loading, show,
 * hide and destroy calls plus five lifecycle events.
 */
namespace GoogleMobileAds.Api {
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public enum AdPosition {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center
    }

    public enum Gender {
        Unknown,
        Male,
        Female
    }

    public enum NativeAdType {
        CustomTemplate
    }

    public enum PurchaseResolutionType {
        Failure,
        Success,
        Cancelled,
        InvalidProduct
    }

    /// <summary>
    /// A purchase the app resolves itself; RecordResolution reports its outcome as one of the
    /// PurchaseResolutionType values.
    /// </summary>
    public interface ICustomInAppPurchase {
        string ProductId { get; }

        void RecordResolution(PurchaseResolutionType resolution);
    }

    /// <summary>
    /// Default purchase flow: IsValidPurchase answers for a SKU, ProcessCompletedInAppPurchase
    /// receives the finished result, and AndroidPublicKey supplies a key string.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor {
        string AndroidPublicKey { get; }

        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);
        bool IsValidPurchase(string sku);
    }

    public interface ICustomInAppPurchaseProcessor {
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }

    /// <summary>
    /// A finished purchase identified by ProductId; FinishPurchase is the call that completes it.
    /// </summary>
    public interface IInAppPurchaseResult {
        string ProductId { get; }

        void FinishPurchase();
    }
}


namespace GoogleMobileAds.Common {
    using System;
    using System.Collections.Generic;
    using GoogleMobileAds.Api;
    using UnityEngine;

    internal interface IAdLoaderClient {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        void LoadAd(AdRequest request);
    }

    internal interface IBannerClient {
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
    
    /// <summary>
    /// Reads a custom native template's assets by key (text, image bytes, the list of asset names)
    /// and reports clicks per asset and impressions.
    /// </summary>
    internal interface ICustomNativeTemplateClient {
        string GetTemplateId();
        byte[] GetImageByteArray(string key);
        List<string> GetAvailableAssetNames();
        string GetText(string key);
        void PerformClick(string assetName);
        void RecordImpression();
    }
}
