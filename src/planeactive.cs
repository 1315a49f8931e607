/*
 * Shows exactly one of five aircraft objects, chosen by MenuPage.planenumber, and tags the shown
 * one "Player". Start finds all five by name, leaves only the first active, and asks the ad
 * manager, if one exists, to show a gameplay ad. Update then re-applies the selection every frame.
 */
using UnityEngine;

public class planeactive: MonoBehaviour
{
    GameObject planeactive1;
	GameObject planeactive2;
	GameObject planeactive3;
	GameObject planeactive4;
	GameObject planeactive5;
	
	/// <summary>
	/// Static, so it keeps its value across scene loads; within this class it is written only when
	/// plane 2 is chosen.
	/// </summary>
	public static string planename;
	
	void Start()
	{
		// GameObject.Find returns only active objects, so all five are looked up here before any
		// is switched off; after that these fields are the only way to reach them.
		planeactive1 = GameObject.Find("flight");
		planeactive2 = GameObject.Find("flight2");
		planeactive3 = GameObject.Find("flight3");
		planeactive4 = GameObject.Find("flight4");
		planeactive5 = GameObject.Find("flight5");
	
	
		planeactive1.SetActive(true);
		planeactive2.SetActive(false);
		planeactive3.SetActive(false);
		planeactive4.SetActive(false);
		planeactive5.SetActive(false);
        // The ad call is skipped when no ad manager instance exists.
        if (PromiseAdsManager.Instance)
        {
            PromiseAdsManager.Instance.ShowAd(GameState.GAME_PLAY);
        }
	}
	



    // Update is called once per frame
    void Update () 
	{
		// Checked every frame, so a new MenuPage.planenumber takes effect on the next frame; any
		// value outside 1 to 5 leaves the current objects as they are.
		if(MenuPage.planenumber==1)
		{
			planeactive1.SetActive(true);
			planeactive1.gameObject.tag="Player";
			planeactive2.SetActive(false);
			planeactive3.SetActive(false);
			planeactive4.SetActive(false);
			planeactive5.SetActive(false);
		}
		if (MenuPage.planenumber == 2) {
			  planeactive1.SetActive (false);
			  planeactive2.SetActive (true);
			  planeactive3.SetActive (false);
			  planeactive4.SetActive (false);
			  planeactive5.SetActive (false);
			  planeactive2.gameObject.tag="Player";
			
			  // Only this branch retags the other four "Finish" and records planename; the other
			  // branches set only the chosen object's tag, so tags set earlier stay in place.
			  planeactive1.gameObject.tag="Finish";
			  planeactive3.gameObject.tag="Finish";
			  planeactive4.gameObject.tag="Finish";
			  planeactive5.gameObject.tag="Finish";
			  planename = planeactive2.transform.name;
				print (planename);
		}

		if (MenuPage.planenumber == 3)
		{
			planeactive1.SetActive(false);
			planeactive2.SetActive(false);
			planeactive3.SetActive(true);
			planeactive4.SetActive(false);
			planeactive5.SetActive(false);
			planeactive3.gameObject.tag="Player";
		}
		if (MenuPage.planenumber == 4) {
			planeactive1.SetActive (false);
			planeactive2.SetActive (false);
			planeactive3.SetActive (false);
			planeactive4.SetActive (true);
			planeactive5.SetActive (false);
			planeactive4.gameObject.tag="Player";
		}
		if (MenuPage.planenumber == 5)
		{
			planeactive1.SetActive(false);
			planeactive2.SetActive(false);
			planeactive3.SetActive(false);
			planeactive4.SetActive(false);
			planeactive5.SetActive(true);
			planeactive5.gameObject.tag="Player";
			
		}
    }
}
