/*
 * Runs the vehicle-selection screen. Awake works out from saved level progress how many vehicles
 * are open, hides lock icons and the share prompt to match, then plays the entrance tweens. Update
 * raycasts each click and, for an open vehicle, stores the choice in static fields and loads the
 * Loading scene. rightMove and leftMove scroll the Bikes column one step of increase at a time,
 * and clickCount tracks the step that determines which arrows show.
 */
using UnityEngine;
using System.Linq;
public class selectedBikeData : MonoBehaviour {

	public GameObject Title;
	public GameObject Bikes;
	public static string selectedbike;
	public static bool cameFromLevelCompeter;
	public GameObject ShareButton;
	public GameObject sharetxt;
	public GameObject lockTex3;
	public GameObject lockTex4;
	public GameObject lockTex5;
	public GameObject Lock3Label;
	public GameObject Lock4Label;
	public GameObject Lock5Label;
	public GameObject lvls;
	
	int bikesUnlocked;
	int totalBikes=5;
	/// <summary>
	/// Vertical spacing between vehicles, so step n places Bikes at y = -15n.
	/// </summary>
	int increase=15;
	int clickCount=0;
	public GameObject homebtn;
	public GameObject moregamesbtn;
	
	RaycastHit hit = new RaycastHit();
	Ray ray = new Ray();
	
	public GameObject LeftArrow,RightArrow;
	public static selectedBikeData obj;
	public GameObject Star1,Star2;
	void Awake()
	{
		LeftArrow.gameObject.SetActive(false);
		print(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs)+"kkkkkkkkkk");
		
		obj=this;
		// Progress alone hides the share prompt here, and checkBikesLockStatus also hides it when
		// Totalflights is at least 2.
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 2)
		{
			ShareButton.gameObject.SetActive(false);
			sharetxt.SetActive(false);
		}
		checkBikesLockStatus();
		anim();
	}
	
	void anim()
	{
		iTween.FadeFrom(Star1,iTween.Hash("alpha",0,"time",0.5,"delay",0.5,"islocal",true,"easetype",iTween.EaseType.easeOutElastic));
		iTween.FadeFrom(Star2,iTween.Hash("alpha",0,"time",0.5,"delay",0.5,"islocal",true,"easetype",iTween.EaseType.easeOutElastic));
		
		iTween.ScaleTo(Star1.gameObject,iTween.Hash("x",1f,"y",1f,"time",0.5f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.spring));
		iTween.ScaleTo(Star2.gameObject,iTween.Hash("x",1f,"y",1f,"time",0.5f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.spring));
		iTween.MoveFrom(Title,iTween.Hash("y",5,"time",0.5,"delay",0,"islocal",true,"easetype",iTween.EaseType.easeOutElastic));
		iTween.MoveFrom(homebtn,iTween.Hash("x",-10,"time",0.8,"delay",0.6,"islocal",true,"easetype",iTween.EaseType.easeOutCirc));
		iTween.MoveFrom(moregamesbtn,iTween.Hash("x",10,"time",0.8,"delay",0.8,"islocal",true,"easetype",iTween.EaseType.easeOutCirc));
		
		iTween.ScaleFrom(LeftArrow,iTween.Hash("x",0,"y",0,"time",0.8,"delay",0.4,"islocal",true,"easetype",iTween.EaseType.easeOutCirc));
		iTween.ScaleFrom(RightArrow,iTween.Hash("x",0,"y",0,"time",0.8,"delay",0.4,"islocal",true,"easetype",iTween.EaseType.easeOutCirc));
	}
	
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			// Rays reach 20 units, and a click that hits nothing does nothing.
			if(Physics.Raycast (ray,out hit,20))
			{
				if(hit.transform.name == "flightupg1")
				{
					selectedbike="truck1";
					MenuPage.planenumber=1;
					goToOtherLevel();
				}
				// Vehicle 2 is gated by the share button being hidden rather than by Totalflights.
				if(hit.transform.name == "flightupg2" && !ShareButton.gameObject.activeInHierarchy)
				{
					selectedbike="truck2";
					MenuPage.planenumber=2;
					goToOtherLevel();
				}
				// Vehicles 3 to 5 each need Totalflights at least equal to their own number, and a
				// click on a locked one is ignored.
				if(hit.transform.name == "flightupg3" && PlayerPrefs.GetInt(GameEnums.Totalflights)>=3)
				{
					selectedbike="truck3";
					MenuPage.planenumber=3;
					goToOtherLevel();
				}
				if(hit.transform.name == "flightupg4" && PlayerPrefs.GetInt(GameEnums.Totalflights)>=4)
				{
					selectedbike="truck4";
					MenuPage.planenumber=4;
					goToOtherLevel();
				}
				
				if(hit.transform.name == "flightupg5" && PlayerPrefs.GetInt(GameEnums.Totalflights)>=5)
				{
					selectedbike="truck5";
					MenuPage.planenumber=5;
					goToOtherLevel();
				}
			}
		}
	}
	
	void goToOtherLevel()
	{
		// The Loading scene reads the level chosen earlier in selectlevel from Loading.levelName.
		Loading.levelName=selectlevel.selectedLevelName;
		print(Loading.levelName+"::levelname");
		Application.LoadLevel("Loading");	
	}
	
	/// <summary>
	/// Sets Totalflights to 2, so on later runs checkBikesLockStatus keeps the prompt hidden.
	/// </summary>
	public void unlockshare()
	{
		print("-----------------------------------------------");
		sharetxt.SetActive(false);
		ShareButton.gameObject.SetActive(false);
		PlayerPrefs.SetInt(GameEnums.Totalflights,2);
	}
	
	public void checkBikesLockStatus()
	{
		// Each matching threshold overwrites Totalflights outright, and the last one to match
		// wins. With 6 levels the value is set to 3 and then to 4, and with 3 or fewer it keeps
		// its stored value.
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) > 3)
			PlayerPrefs.SetInt(GameEnums.Totalflights,3);
		
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) > 5)
			PlayerPrefs.SetInt(GameEnums.Totalflights,4);
		
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) > 7)
			PlayerPrefs.SetInt(GameEnums.Totalflights,5);
		
		if(PlayerPrefs.GetInt(GameEnums.Totalflights) >=2)
		{
			sharetxt.SetActive(false);
			ShareButton.gameObject.SetActive(false);
		}
		print(PlayerPrefs.GetInt(GameEnums.Totalflights)+"=====totl"+PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs));
		
		// The lock icons use the same thresholds as above, since >=4 equals >3 for whole numbers,
		// and they change only while still shown.
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 4)
		if(lockTex3.gameObject.activeInHierarchy)
		{
			lockTex3.SetActive(false);
			Lock3Label.SetActive(false);
			PlayerPrefs.SetInt(GameEnums.Totalflights,3);
		}
		
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 6)
		if(lockTex4.gameObject.activeInHierarchy)
		{
			lockTex4.SetActive(false);
			Lock4Label.SetActive(false);
			PlayerPrefs.SetInt(GameEnums.Totalflights,4);
			print("from selected bike dataaa");
		}
		
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 8)
		if(lockTex5.gameObject.activeInHierarchy)
		{
			lockTex5.SetActive(false);
			Lock5Label.SetActive(false);
			PlayerPrefs.SetInt(GameEnums.Totalflights,5);
		}
	}
	
	public void unlockShareBike()
	{
		PlayerPrefs.SetInt(GameEnums.Totalflights,2);
		ShareButton.SetActive(false);
	}
	
	public void rightMove()
	{
		if(clickCount < totalBikes-1 )
		{
			clickCount ++;
			// At y 0 the counter is forced to 1, so the first step from the top always targets
			// -15.
			if(Bikes.transform.position.y == 0)
				clickCount = 1;
			
			if(Bikes.transform.position.y != -300)
				iTween.MoveTo( Bikes, iTween.Hash("y",clickCount*-increase,"time",0.5f));
		}
		// At the last vehicle only the left arrow remains, and after the first step both arrows
		// show.
		if(clickCount == 4)
		{
			LeftArrow.gameObject.SetActive(true);
			RightArrow.gameObject.SetActive(false);
		}
		else if(clickCount == 1)
		{
			LeftArrow.gameObject.SetActive(true);
			RightArrow.gameObject.SetActive(true);
		}
	}
	
	public void leftMove()
	{
		if(clickCount>0)
		{
			// Position is read while an earlier tween may still be running, so y can lie between
			// steps.
			if(Bikes.transform.position.y != 0)
			{
				clickCount --;
				if(clickCount < 1)
				{
					// clickCount is 0 here, so the target is y 0 and the left arrow hides at the
					// top.
					iTween.MoveTo( Bikes, iTween.Hash("y",clickCount*increase,"time",0.5));
					LeftArrow.gameObject.SetActive(false);
				}
				else
				{
					// Relative move, e.g. from y -45 the target is -30.
					iTween.MoveTo( Bikes, iTween.Hash("y",Bikes.transform.position.y + increase,"time",0.5f));
					LeftArrow.gameObject.SetActive(true);
				}
			}
		}
		// Leaving the last vehicle brings the right arrow back.
		if(clickCount == 3)
		{
			LeftArrow.gameObject.SetActive(true);
			RightArrow.gameObject.SetActive(true);
		}
	}
}
