/*
 * Applies the shared settings asset's colours, font and font scale to the dialog's images and
 * texts. Awake caches the settings and every child Text, and creates a temporary event system when
 * the scene has none, since Unity UI needs one to receive input; OnDisable destroys only that
 * temporary one. Start then calls UpdateFormatting, which ends by calling ScaleFonts.
 */
using System.Collections.Generic;
using BribeNor;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace LionStudios.Suite.GDPR
{
public class GDPRView : MonoBehaviour
{
	/// <summary>
	/// Each image list takes one colour from the settings asset: background, secondary, or border.
	/// </summary>
	[SerializeField]
	private List<Image> backgroundImageList;

	[SerializeField]
	private List<Image> secondaryImageList;

	[SerializeField]
	private List<Image> borderImageList;

	/// <summary>
	/// Title texts use the title font colour and the other texts use the base font colour.
	/// </summary>
	[SerializeField]
	private List<Text> titleTextList;

	[SerializeField]
	private List<Text> textList;

	private BribeNorSettings lionSettings;

	private GDPRSettings gdprSettings;

	private Text[] fullTextList;

	/// <summary>
	/// Scale currently applied to font sizes; it starts at 1 for the sizes as authored.
	/// </summary>
	private float lastScale;

	private EventSystem _tmpEventSystem;

	private void Awake()
	{
		gdprSettings = GDPRSettings.Get();
		// Passing true includes inactive children, so hidden texts also get the font and scale.
		fullTextList = gameObject.GetComponentsInChildren<Text>(true);
		lastScale = 1f;
		if (EventSystem.current == null)
		{
			_tmpEventSystem = new GameObject("EventSystem").AddComponent<EventSystem>();
		}
	}

	private void Start()
	{
		UpdateFormatting();
	}

	private void OnDisable()
	{
		if (_tmpEventSystem != null)
		{
			Destroy(_tmpEventSystem.gameObject);
		}
	}

	public void UpdateFormatting()
	{
		foreach (Image image in backgroundImageList)
		{
			image.color = gdprSettings.backgroundColor;
		}
		foreach (Image image in secondaryImageList)
		{
			image.color = gdprSettings.secondaryColor;
		}
		foreach (Image image in borderImageList)
		{
			image.enabled = gdprSettings.showBorders;
			image.color = gdprSettings.baseFontColor;
		}
		foreach (Text text in titleTextList)
		{
			text.color = gdprSettings.titleFontColor;
		}
		foreach (Text text in textList)
		{
			text.color = gdprSettings.baseFontColor;
		}
		foreach (Text text in fullTextList)
		{
			// A null font leaves each text's own font in place.
			if (gdprSettings.font != null)
			{
				text.font = gdprSettings.font;
			}
		}
		ScaleFonts(gdprSettings.fontScale);
	}

	public void ScaleFonts(float newScale)
	{
		foreach (Text text in fullTextList)
		{
			// Dividing by lastScale undoes the previous scale before applying the new one; for
			// example, size 30 at scale 1.5 changed to 2 gives 30 / 1.5 * 2 = 40.
			text.fontSize = Mathf.RoundToInt(text.fontSize / lastScale * newScale);
		}
		lastScale = newScale;
	}
}
}
