/*
 * Keeps the chosen difficulty and level type in static fields and copies them to and from
 * PlayerPrefs as integers.
 */
using UnityEngine;

public static class DataCentre {
	public static int Infinite_Mode; // 0 easy, 1 medium, 2 hard
	public static LevelType SelectedMode;

	public static void Load () {
		Infinite_Mode = PlayerPrefs.GetInt("Infinite_Mode");
		SelectedMode = (LevelType)PlayerPrefs.GetInt("SelectedMode");
	}

	public static void Save () {
		PlayerPrefs.SetInt("Infinite_Mode", Infinite_Mode);
		PlayerPrefs.SetInt("SelectedMode", (int)SelectedMode);
		PlayerPrefs.Save();
	}
}
