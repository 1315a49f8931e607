using UnityEngine;

public class Loading : MonoBehaviour {

    /// <summary>
    /// Scene to open once the loading screen is up; set by the caller before it loads "Loading".
    /// </summary>
    public static string levelName;

    GUITexture lScreen;
    // Use this for initialization
    void Start () {
        lScreen = GameObject.Find("LoadingScreen").guiTexture;
        lScreen.pixelInset = new Rect(0,0,Screen.width,Screen.height);
        Application.LoadLevel(levelName);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
