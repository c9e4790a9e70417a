/*
 * Keeps the screen awake and shows a native ad. Each frame it copies the menu manager's load
 * progress into the bar fill.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadingScreen : IMenuController {

	public MenuManager menuMan;
	public float progressOP;
	public Image loadingBar;
	
	void Start () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		ConsoliAds.Instance.ShowNativeAd();
	}
	void Update(){
		progressOP = menuMan.op.progress;
		loadingBar.fillAmount = progressOP;
			}
}
