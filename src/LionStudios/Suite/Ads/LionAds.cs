/*
 * Keeps a static list of ad providers and routes ad calls to them. The static constructor seeds an
 * empty list, so calls made before initialization log a warning or do nothing instead of failing.
 * OnInitialize replaces that list with the result of LionCore.CreateInstances. LoadAds forwards a
 * flag set to every provider. ShowRewarded and ShowBanner fix the ad type and go through ShowAd,
 * which picks the first provider of type T.
 */
using System.Collections.Generic;
using System.Linq;

namespace LionStudios.Suite.Ads
{
    public class LionAds : global::LionStudios.Suite.Core.ILionModule
    {
        /// <summary>
        /// Get-only, with no initializer or constructor assignment, so it stays 0.
        /// </summary>
        public int Priority { get; }

        static LionAds() { _providers = new System.Collections.Generic.List<global::LionStudios.Suite.Ads.ILionAdProvider>(); }
        /// <summary>
        /// Replaces the whole static list each time, so a later initialization discards providers
        /// found by an earlier one.
        /// </summary>
        public void OnInitialize(global::LionStudios.Suite.Core.LionCoreContext ctx) { _providers = global::LionStudios.Suite.Core.LionCore.CreateInstances<global::LionStudios.Suite.Ads.ILionAdProvider>(); }

        private static System.Collections.Generic.List<global::LionStudios.Suite.Ads.ILionAdProvider> _providers;

        /// <summary>
        /// The registered provider of type T, or default(T) where there is none.
        /// </summary>
        private static T GetProvider<T>() where T : global::LionStudios.Suite.Ads.ILionAdProvider
        {
            // OfType also matches subtypes, so when several providers fit T the earliest in the
            // list wins; with no match this returns default(T).
            return _providers.OfType<T>().FirstOrDefault();
        }

        public static void LoadAds(global::LionStudios.Suite.Ads.LionAdTypeFlag adsToLoad = global::LionStudios.Suite.Ads.LionAdTypeFlag.All)
        {
            foreach (global::LionStudios.Suite.Ads.ILionAdProvider provider in _providers)
            {
                provider.LoadAds(adsToLoad);
            }
        }

        public static void ShowRewarded<T>(string placement, int? level = default(int?), System.Collections.Generic.Dictionary<string, object> additionalData = default(System.Collections.Generic.Dictionary<string, object>))
            where T : global::LionStudios.Suite.Ads.ILionAdProvider
        {
            ShowAd<T>(global::LionStudios.Suite.Ads.LionAdType.Rewarded, placement, level, additionalData);
        }

        public static void ShowBanner<T>(string placement, int? level = default(int?), System.Collections.Generic.Dictionary<string, object> additionalData = default(System.Collections.Generic.Dictionary<string, object>))
            where T : global::LionStudios.Suite.Ads.ILionAdProvider
        {
            ShowAd<T>(global::LionStudios.Suite.Ads.LionAdType.Banner, placement, level, additionalData);
        }

        public static void ShowAd<T>(global::LionStudios.Suite.Ads.LionAdType adType, string placement, int? level = default(int?), System.Collections.Generic.Dictionary<string, object> additionalData = default(System.Collections.Generic.Dictionary<string, object>))
            where T : global::LionStudios.Suite.Ads.ILionAdProvider
        {
            T provider = GetProvider<T>();
            // T is only constrained to the interface, so for a struct T this check is always
            // false.
            if (provider == null)
            {
                global::UnityEngine.Debug.LogWarning("No ad provider of type " + typeof(T).Name);
                return;
            }
            provider.ShowAd(adType, placement, level, additionalData);
        }
    }

    public interface ILionAdProvider
    {
        void LoadAds(global::LionStudios.Suite.Ads.LionAdTypeFlag adsToLoad);

        void ShowAd(global::LionStudios.Suite.Ads.LionAdType adType, string placement, int? level, System.Collections.Generic.Dictionary<string, object> additionalData);
    }

    public enum LionAdType
    {
        Rewarded,
        Banner
    }

    /// <summary>
    /// Values are distinct bits so they can be combined and tested independently.
    /// </summary>
    [System.Flags]
    public enum LionAdTypeFlag
    {
        Rewarded = 1,
        Banner = 2,
        /// <summary>
        /// 1 | 2 = 3, so All sets both bits and asks providers to load every type.
        /// </summary>
        All = Rewarded | Banner
    }
}
