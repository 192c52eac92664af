// Plays the engine's part, with the device language and screen from the arguments.
using LionStudios.Localization;
using LionStudios.Suite.Ads;
using LionStudios.Suite.Core;
using LionStudios.Suite.GDPR;
using UnityEngine;
using UnityEngine.UI;

// Arguments are optional: a language name (Enum.Parse throws on a name not in SystemLanguage),
// then width and height, defaulting to a 1080 by 1920 portrait screen.
Application.systemLanguage = Enum.Parse<SystemLanguage>(args.Length > 0 ? args[0] : "English");
Screen.width = args.Length > 1 ? int.Parse(args[1]) : 1080;
Screen.height = args.Length > 2 ? int.Parse(args[2]) : 1920;

Strings.ParseStringsFile(new List<SystemLanguage> { SystemLanguage.French, SystemLanguage.Spanish });
Text label = new GameObject("Label").AddComponent<Text>();
label.text = "greeting";
label.gameObject.AddComponent<LocalizeText>();
// RunFrame calls Start on each live, enabled, active behaviour not yet started, then Update on all
// of them, so LocalizeText gets its first frame only here.
Engine.RunFrame();
Console.WriteLine($"play: {Strings.Get("play")}, quit: {Strings.Get("quit")}, English: {Strings.CheckIfEnglish()}, label: {label.text}");

GDPRSettings settings = GDPRSettings.Get();
settings.titleFontColor = new Color(1f, 0f, 0f);
settings.showBorders = true;
settings.fontScale = 1.5f;
GDPRSettings.AddPrivacyLink("https://example.com/privacy");
GameObject dialog = new GameObject("GDPR");
Text title = new GameObject("Title").AddComponent<Text>();
title.fontSize = 20;
title.gameObject.transform.SetParent(dialog.transform);
Image border = dialog.AddComponent<Image>();
VerticalLayoutGroup vertical = dialog.AddComponent<VerticalLayoutGroup>();
GDPRView view = dialog.AddComponent<GDPRView>();
// SetField writes these private fields by reflection, as a prefab load would fill them.
Engine.SetField(view, "titleTextList", new List<Text> { title });
Engine.SetField(view, "borderImageList", new List<Image> { border });
GDPRScreenTwoControl control = dialog.AddComponent<GDPRScreenTwoControl>();
Engine.SetField(control, "_vertical", vertical);
Engine.SetField(control, "_horizontal", dialog.AddComponent<HorizontalLayoutGroup>());
Engine.RunFrame();
Console.WriteLine($"title: {title.color}, size {title.fontSize}, border shown: {border.enabled}, vertical layout: {vertical.enabled}");
(Screen.width, Screen.height) = (Screen.height, Screen.width);
Engine.RunFrame();
Console.WriteLine($"rotated, vertical layout: {vertical.enabled}");

LionCore.Initialize();
// Only Rewarded is loaded, so the rewarded ad prints as shown and the banner prints as not loaded.
LionAds.LoadAds(LionAdTypeFlag.Rewarded);
LionAds.ShowRewarded<StandInAdProvider>("level_end", 3, new Dictionary<string, object> { { "reward", "coins" } });
LionAds.ShowBanner<StandInAdProvider>("menu");
