using System.Collections.Generic;

namespace LionStudios.Suite.Ads
{
    /// <summary>
    /// Static facade over the registered ad providers; every entry point is static, so all callers
    /// share one provider list.
    /// </summary>
    public class LionAds : global::LionStudios.Suite.Core.ILionModule
    {
        public int Priority { get; }

        static LionAds() { }
        public void OnInitialize(global::LionStudios.Suite.Core.LionCoreContext ctx) { }

        private static System.Collections.Generic.List<global::LionStudios.Suite.Ads.ILionAdProvider> _providers;

        /// <summary>
        /// As shown, every provider lookup yields default(T), which is null for reference-type
        /// providers.
        /// </summary>
        private static T GetProvider<T>() where T : global::LionStudios.Suite.Ads.ILionAdProvider
        {
            return default(T);
        }

        /// <summary>
        /// The default argument requests every kind of ad in a single call.
        /// </summary>
        public static void LoadAds(global::LionStudios.Suite.Ads.LionAdTypeFlag adsToLoad = global::LionStudios.Suite.Ads.LionAdTypeFlag.All)
        {
        }

        /// <summary>
        /// Passing null for level or additionalData is the default, so both stay optional per
        /// placement.
        /// </summary>
        public static void ShowRewarded<T>(string placement, int? level = default(int?), System.Collections.Generic.Dictionary<string, object> additionalData = default(System.Collections.Generic.Dictionary<string, object>))
            where T : global::LionStudios.Suite.Ads.ILionAdProvider
        {
        }

        public static void ShowBanner<T>(string placement, int? level = default(int?), System.Collections.Generic.Dictionary<string, object> additionalData = default(System.Collections.Generic.Dictionary<string, object>))
            where T : global::LionStudios.Suite.Ads.ILionAdProvider
        {
        }

        /// <summary>
        /// adType selects the ad kind at run time, where ShowRewarded and ShowBanner fix it.
        /// </summary>
        public static void ShowAd<T>(global::LionStudios.Suite.Ads.LionAdType adType, string placement, int? level = default(int?), System.Collections.Generic.Dictionary<string, object> additionalData = default(System.Collections.Generic.Dictionary<string, object>))
            where T : global::LionStudios.Suite.Ads.ILionAdProvider
        {
        }
    }
}
