using UnityEngine;

public class LoadingNEw : MonoBehaviour {
	public GameObject LoadingPAnel;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// This runs every frame, so the panel shows only while MainMenu is the loaded level.
		if(Application.loadedLevelName == "MainMenu"){
			LoadingPAnel.SetActive(true);
				}
		else
		{
			
				LoadingPAnel.SetActive(false);
		}
	}
}
