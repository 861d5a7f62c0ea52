// Stand-in for the Heyzap ad SDK (not the SDK): no network and no ads on screen. An interstitial is
// only recorded; Fetch makes a rewarded ad available, and Show reports "show" to the listener at
// once and "hide" on the next frame, using the ad up.
using System.Collections.Generic;

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;
        public static void Start(string publisherId, int flags) { }
    }

    public class HZShowOptions
    {
        public string Tag { get; set; } = "default";
    }

    public static class HZInterstitialAd
    {
        /// <summary>The tag of each interstitial shown.</summary>
        public static readonly List<string> Shown = new List<string>();
        public static void Show() => ShowWithOptions(new HZShowOptions());
        public static void ShowWithOptions(HZShowOptions options) => Shown.Add(options.Tag);
    }

    public static class HZIncentivizedAd
    {
        public delegate void AdDisplayListener(string adState, string adTag);
        static AdDisplayListener listener;
        static bool available;

        /// <summary>How many rewarded ads were shown.</summary>
        public static int Shown;

        public static void SetDisplayListener(AdDisplayListener displayListener) => listener = displayListener;
        public static void Fetch() => available = true;
        public static bool IsAvailable() => available;

        public static void Show()
        {
            if (!available) return;
            available = false;
            Shown++;
            listener?.Invoke("show", "default");
            UnityEngine.Engine.Later(() => listener?.Invoke("hide", "default"));
        }

        internal static void Reset()
        {
            listener = null;
            available = false;
            Shown = 0;
        }
    }
}
