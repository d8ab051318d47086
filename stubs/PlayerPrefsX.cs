// Stand-in for PlayerPrefsX: each bool is kept in PlayerPrefs as 1 or 0.
using UnityEngine;

public static class PlayerPrefsX
{
	public static void SetBool (string name, bool value) => PlayerPrefs.SetInt (name, value ? 1 : 0);

	public static bool GetBool (string name) => PlayerPrefs.GetInt (name) == 1;

	public static bool GetBool (string name, bool defaultValue) => PlayerPrefs.HasKey (name) ? GetBool (name) : defaultValue;
}
