// Stand-in for the mobile ads SDK: no network; what a user would see of the ads goes to the log.
using System;
using UnityEngine;

namespace GoogleMobileAds
{
    static class AdScreen
    {
        internal static void Show(string what)
        {
            Debug.Log("[ads] " + what);
        }
    }
}

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);
        readonly int width, height;

        AdSize(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public override string ToString()
        {
            return width + "x" + height;
        }
    }

    public enum AdPosition
    {
        Bottom
    }

    public class BannerView
    {
        readonly string adUnitId;
        readonly AdSize size;
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.size = size;
            this.position = position;
        }

        /// <summary>
        /// Loads the banner and shows it at its position.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            AdScreen.Show("banner " + adUnitId + " " + size + " shown at the " + position.ToString().ToLowerInvariant());
        }

        public void Hide()
        {
            AdScreen.Show("banner " + adUnitId + " hidden");
        }

        public void Destroy()
        {
            AdScreen.Show("banner " + adUnitId + " removed");
        }
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            // Marked loaded at once with no request sent. The real SDK loads over the network and
            // can fail, so here IsLoaded is true right after LoadAd.
            loaded = true;
            AdScreen.Show("interstitial " + adUnitId + " loaded");
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        /// <summary>
        /// Shows a loaded ad full screen; the user dismisses it on the next frame.
        /// </summary>
        public void Show()
        {
            if (!loaded)
                return;
            loaded = false;
            AdScreen.Show("interstitial " + adUnitId + " shown full screen");
            Host.Later(() =>
            {
                AdScreen.Show("interstitial " + adUnitId + " closed");
                if (OnAdClosed != null)
                    OnAdClosed(this, EventArgs.Empty);
            });
        }

        public void Destroy()
        {
            loaded = false;
            AdScreen.Show("interstitial " + adUnitId + " destroyed");
        }
    }
}
