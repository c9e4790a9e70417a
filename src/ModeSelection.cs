/*
 * Shows a banner when enabled. Each button shows an interstitial, then stores and saves LEVEL or
 * INFINITE as the selected mode.
 */
using UnityEngine;

public class ModeSelection : IMenuController {

	
	// Use this for initialization
	void Start () {
		DataCentre.Load ();

	}
	void OnEnable(){
		ConsoliAds.Instance.ShowBanner(1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void LevelMode(){
		ConsoliAds.Instance.ShowInterstitial(0);
		DataCentre.SelectedMode = LevelType.LEVEL;
		DataCentre.Save ();
			}
	public void InfiniteMode(){
		ConsoliAds.Instance.ShowInterstitial(1);
		DataCentre.SelectedMode = LevelType.INFINITE;
		DataCentre.Save ();
	
	}
}
