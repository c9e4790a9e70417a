/*
 * Each difficulty button stores 0, 1 or 2 in DataCentre.Infinite_Mode, saves it and loads scene 1.
 */
using UnityEngine;

public class Mode : IMenuController {
	
	// Use this for initialization
	void Start () {
		DataCentre.Load ();
			}
	
	void OnDisable(){
		ConsoliAds.Instance.HideBanner();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void EasyMode(){
		// Save runs before LoadScene, so the value is written before the next scene is requested.
		DataCentre.Infinite_Mode = 0;
		DataCentre.Save ();
		Singleton<MenuManager>.Instance.LoadScene(1);
	}
	public void MediumMode(){
		DataCentre.Infinite_Mode = 1;
		DataCentre.Save ();
		Singleton<MenuManager>.Instance.LoadScene(1);
		
	}
	public void HardMode(){
		DataCentre.Infinite_Mode = 2;
		DataCentre.Save ();
		Singleton<MenuManager>.Instance.LoadScene(1);
		
	}
}
