/*
 * xUnit tests that drive strings, LocalizeText, the GDPR view, the layout control and ads through
 * hand-run Engine frames, checking text, formatting, layout and console output. They share static
 * state (device language, Strings data, GDPRSettings, Engine's live behaviours, Console's writer),
 * which is why parallel test runs are turned off below.
 */
using LionStudios.Localization;
using LionStudios.Suite.Ads;
using LionStudios.Suite.Core;
using LionStudios.Suite.GDPR;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Tests
{
	static string Output(Action action)
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		action();
		return output.ToString();
	}

	/// <summary>
	/// Sets the device language, reparses the given file with French and ChineseSimplified as the
	/// listed languages, then looks the keyword up.
	/// </summary>
	static string Get(SystemLanguage device, string keyword, string file = "Strings")
	{
		Application.systemLanguage = device;
		Strings.ParseStringsFile(new List<SystemLanguage> { SystemLanguage.French, SystemLanguage.ChineseSimplified }, file);
		return Strings.Get(keyword);
	}

	[Fact]
	public void StringsAreReadInTheDeviceLanguage()
	{
		Application.systemLanguage = SystemLanguage.French;
		GDPRLocalization localization = new GameObject("GDPR").AddComponent<GDPRLocalization>();
		localization.availableLanguages.Add(SystemLanguage.French);
		localization.ParseStrings();
		// Per these expectations, keys match after trimming and ignoring case, a value keeps its
		// comma, an unknown key comes back unchanged, German falls back to English and Chinese
		// reads the ChineseSimplified strings.
		Assert.Equal(new[] { "Bonjour", "Un, deux", "missing", "Hello", "Ni hao" },
			new[] { Strings.Get(" HELLO "), Strings.Get("comma"), Strings.Get("missing"), Get(SystemLanguage.German, "hello"), Get(SystemLanguage.Chinese, "hello") });
	}

	[Theory]
	[InlineData("NoSuchFile")]
	[InlineData("NoId")]
	public void BadStringsFileWarnsAndAddsNothing(string file)
	{
		// Each bad file must print a warning and leave the lookup returning its key, x.
		Assert.StartsWith("Warning", Output(() => Assert.Equal("x", Get(SystemLanguage.English, "x", file))));
	}

	[Fact]
	public void LanguageChecksFollowTheOverride()
	{
		Application.systemLanguage = SystemLanguage.French;
		Assert.False(Strings.CheckIfEnglish());
		// With the override on and languageOverride still at its default, English (the enum's
		// first value), the check reports English.
		Engine.SetField(Strings.Instance, "overrideDeviceLanguage", true);
		Assert.True(Strings.CheckIfEnglish() && !Strings.CheckIfNotCapsLockText());
		Engine.SetField(Strings.Instance, "languageOverride", SystemLanguage.Chinese);
		Assert.True(Strings.CheckIfNotCapsLockText());
		Engine.SetField(Strings.Instance, "overrideDeviceLanguage", false);
	}

	[Fact]
	public void LocalizeTextTranslatesItsKeywordOrItsText()
	{
		Get(SystemLanguage.French, "");
		Text byText = new GameObject("ByText").AddComponent<Text>();
		byText.text = "hello";
		byText.gameObject.AddComponent<LocalizeText>();
		Text byKeyword = new GameObject("ByKeyword").AddComponent<Text>();
		Engine.SetField(byKeyword.gameObject.AddComponent<LocalizeText>(), "keyword", "comma");
		Engine.RunFrame();
		Assert.Equal(new[] { "Bonjour", "Un, deux" }, new[] { byText.text, byKeyword.text });
	}

	[Fact]
	public void ViewFormatsTheDialogWithTheSharedSettings()
	{
		// Clearing the cached settings makes Get build them afresh; the second identical link is
		// expected to be dropped.
		GDPRSettings._Settings = null;
		GDPRSettings.AddPrivacyLink("https://a");
		GDPRSettings.AddPrivacyLink("https://a");
		GDPRSettings settings = GDPRSettings.Get();
		Assert.Equal(new[] { "https://a" }, settings.privacyLinks);
		settings.titleFontColor = new Color(1f, 0f, 0f);
		settings.fontScale = 1.5f;
		GameObject dialog = new GameObject("Dialog");
		Image border = dialog.AddComponent<Image>();
		Text title = new GameObject("Title").AddComponent<Text>();
		title.fontSize = 20;
		title.gameObject.transform.SetParent(dialog.transform);
		title.gameObject.SetActive(false);
		GDPRView view = dialog.AddComponent<GDPRView>();
		Engine.SetField(view, "borderImageList", new List<Image> { border });
		Engine.SetField(view, "titleTextList", new List<Text> { title });
		Engine.RunFrame();
		view.UpdateFormatting();
		// Expected: the title colour from settings, the border off with showBorders never set
		// here, and font size 20 times fontScale 1.5 = 30, even though the title object is
		// inactive.
		Assert.Equal((settings.titleFontColor, false, 30), (title.color, border.enabled, title.fontSize));
		// current only sees active EventSystems, so null after hiding the dialog means the one
		// found lies in its hierarchy.
		Assert.NotNull(EventSystem.current);
		dialog.SetActive(false);
		Assert.Null(EventSystem.current);
	}

	[Fact]
	public void LayoutFollowsTheScreen()
	{
		(Screen.width, Screen.height) = (1080, 1920);
		GameObject screen = new GameObject("Screen");
		VerticalLayoutGroup vertical = screen.AddComponent<VerticalLayoutGroup>();
		HorizontalLayoutGroup horizontal = screen.AddComponent<HorizontalLayoutGroup>();
		GDPRScreenTwoControl control = screen.AddComponent<GDPRScreenTwoControl>();
		Engine.SetField(control, "_vertical", vertical);
		Engine.SetField(control, "_horizontal", horizontal);
		Engine.RunFrame();
		Assert.True(vertical.enabled && !horizontal.enabled);
		(Screen.width, Screen.height) = (1920, 1080);
		Engine.RunFrame();
		Assert.True(horizontal.enabled && !vertical.enabled);
	}

	/// <summary>
	/// No class implements this, so the expected output ends with a missing-provider warning.
	/// </summary>
	interface IUnimplementedProvider : ILionAdProvider { }

	[Fact]
	public void AdsAreLoadedAndShownThroughTheirProvider()
	{
		Assert.Equal("Rewarded ad shown at end, level 3, data [reward, coins]\nBanner ad not loaded at menu\nWarning: No ad provider of type IUnimplementedProvider\n", Output(() =>
		{
			LionCore.Initialize();
			LionAds.LoadAds(LionAdTypeFlag.Rewarded);
			LionAds.ShowRewarded<StandInAdProvider>("end", 3, new Dictionary<string, object> { { "reward", "coins" } });
			LionAds.ShowBanner<StandInAdProvider>("menu");
			LionAds.ShowAd<IUnimplementedProvider>(LionAdType.Banner, "menu");
		}));
	}
}
