/*
 * Holds the consent dialog's appearance and privacy-link settings in one shared asset, loaded
 * lazily by Get and cached in a static field; AddPrivacyLink edits that same cached instance.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LionStudios.Suite.GDPR
{
public class GDPRSettings : ScriptableObject
{
	public const string DirName = "LionStudios";

	public const string AssetDir = "Assets/LionStudios/Resources/";

	/// <summary>
	/// Cached by Get; Unity's null check also treats a destroyed instance as null, so it reloads.
	/// </summary>
	public static GDPRSettings _Settings;

	[Header("App name to display in the dialog box")]
	[SerializeField]
	public string appName;

	[SerializeField]
	public bool showFixItBannerOnDecline;

	[SerializeField]
	public float fixItBannerHeight;

	[SerializeField]
	public global::BaseGDPR gdprPrefab;

	[Header("Font Style")]
	[SerializeField]
	public Font font;

	[SerializeField]
	public float fontScale;

	[SerializeField]
	public Color titleFontColor;

	[SerializeField]
	public Color baseFontColor;

	[SerializeField]
	public Color secondaryColor;

	[SerializeField]
	public bool showBorders;

	[SerializeField]
	public Color backgroundColor;

	[Header("The URL or URLs of your privacy policy to show for GDPR users")]
	[SerializeField]
	public List<string> privacyLinks;

	public static GDPRSettings Get()
	{
		if (_Settings == null)
		{
			// With no asset named GDPRSettings in any Resources folder, a new unsaved instance
			// with default field values is used.
			_Settings = Resources.Load<GDPRSettings>(nameof(GDPRSettings)) ?? CreateInstance<GDPRSettings>();
		}
		return _Settings;
	}

	public static void AddPrivacyLink(string link)
	{
		// Contains uses exact string equality, so links differing only by case or a trailing slash
		// are both kept.
		if (!Get().privacyLinks.Contains(link))
		{
			Get().privacyLinks.Add(link);
		}
	}
}
}
