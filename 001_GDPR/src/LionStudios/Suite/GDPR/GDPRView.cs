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

	private float lastScale;

	private EventSystem _tmpEventSystem;

	private void Awake()
	{
	}

	private void Start()
	{
	}

	private void OnDisable()
	{
	}

	public void UpdateFormatting()
	{
	}

	public void ScaleFonts(float newScale)
	{
	}
}
}
