/*
 * Passes the inspector-set language list to Strings.ParseStringsFile whenever ParseStrings is
 * called.
 */
using System.Collections.Generic;
using LionStudios.Localization;
using UnityEngine;

namespace LionStudios.Suite.GDPR
{
public class GDPRLocalization : MonoBehaviour
{

	public List<SystemLanguage> availableLanguages;

	public void ParseStrings()
	{
		Strings.ParseStringsFile(availableLanguages);
	}
}
}
