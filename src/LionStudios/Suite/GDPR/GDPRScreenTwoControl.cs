/*
 * Enables exactly one of two layout groups based on screen shape, rechecking every frame so
 * rotation or resizing swaps the layout.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LionStudios.Suite.GDPR
{
public class GDPRScreenTwoControl : MonoBehaviour
{
	[SerializeField]
	private VerticalLayoutGroup _vertical;

	[SerializeField]
	private HorizontalLayoutGroup _horizontal;

	private void Start()
	{
		EnforceScreen();
	}

	private void Update()
	{
		EnforceScreen();
	}

	private void EnforceScreen()
	{
		// A square screen counts as portrait, so 1080x1080 enables the vertical group.
		bool portrait = Screen.height >= Screen.width;
		_vertical.enabled = portrait;
		_horizontal.enabled = !portrait;
	}
}
}
