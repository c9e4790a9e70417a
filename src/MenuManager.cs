/*
 * Starts an asynchronous level load by build index and shows the loading screen meanwhile.
 */
using UnityEngine;

public class MenuManager : Singleton<MenuManager> {
	public GameObject loadingScreen;
	public AsyncOperation op;

	public void LoadScene (int level) {
		op = Application.LoadLevelAsync(level);
		loadingScreen.SetActive(true);
	}
}
