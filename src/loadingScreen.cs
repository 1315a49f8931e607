using UnityEngine;

public class loadingScreen : MonoBehaviour {

    GUITexture lScreen;
    // Use this for initialization
    void Start () {
        lScreen = GameObject.Find("LoadingScreen").guiTexture;
        lScreen.pixelInset = new Rect(0,0,Screen.width,Screen.height);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
