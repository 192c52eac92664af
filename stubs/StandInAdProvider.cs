// Stand-in for an ad network's provider, which is not rebuilt: it prints the ads it would show.
using LionStudios.Suite.Ads;

public class StandInAdProvider : ILionAdProvider
{
	private LionAdTypeFlag loaded;

	public void LoadAds(LionAdTypeFlag adsToLoad) => loaded |= adsToLoad;

	public void ShowAd(LionAdType adType, string placement, int? level, Dictionary<string, object> additionalData)
		=> Console.WriteLine(loaded.HasFlag(Enum.Parse<LionAdTypeFlag>(adType.ToString()))
			? $"{adType} ad shown at {placement}, level {level}, data {string.Join(", ", additionalData ?? new())}"
			: $"{adType} ad not loaded at {placement}");
}
