/*
 * Event-argument types for ad events: a load-failure message, a reward's type and amount, and a
 * custom native template ad.
 */
using System;

using UnityEngine;
using UnityEngine.Advertisements;

namespace GoogleMobileAds.Api
{
    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message {get;set;}
    }
    
    public class Reward : EventArgs
    {
        public string Type { get; set; }

        public double Amount { get; set; }
    }

    public class CustomNativeEventArgs : EventArgs
    {
        public CustomNativeTemplateAd nativeAd { get; set; }
    }
}
