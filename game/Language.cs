/*
 * Exposes the shared LanguageManager that other scripts use to look up localized text.
 */
using UnityEngine;
using Localization;

[System.Serializable]
public class Language : MonoBehaviour
{
	public static LanguageManager thisLanguageManager = LanguageManager.Instance;
}
