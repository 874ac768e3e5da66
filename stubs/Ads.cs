// Stand-ins for the ad SDKs (AdMob, StartApp, Heyzap): plain replacements with no network. An ad is
// always at hand, and each call prints one line naming the network, the call and its banner name, so
// a run shows which ad the game asked for.
using System;

namespace admob
{
    public enum AdPosition { TOP_LEFT, TOP_RIGHT }

    public class AdSize
    {
        public readonly int width, height;

        public AdSize(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class Admob
    {
        static readonly Admob instance = new Admob();

        public static Admob Instance() => instance;

        public void loadInterstitial() => Console.WriteLine("ad: Admob loadInterstitial");
        public void showInterstitial() => Console.WriteLine("ad: Admob showInterstitial");
        public void removeNativeBanner(string name) => Console.WriteLine("ad: Admob removeNativeBanner " + name);

        public void showNativeBannerRelative(AdSize size, AdPosition position, int marginY, string unitId, string name) =>
            Console.WriteLine($"ad: Admob showNativeBannerRelative {name} {size.width}x{size.height} {position}");
    }
}

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void showAd() => Console.WriteLine("ad: StartApp showAd");
    }
}

namespace Heyzap
{
    public static class HZInterstitialAd
    {
        public static bool IsAvailable() => true;
        public static void show() => Console.WriteLine("ad: Heyzap show");
    }
}
