/*
 * Runs the level-select menu. On start it hides the lock overlays for the levels covered by the
 * saved unlock count, plays the entry tweens and turns on the right arrow after 1.2 s. On each
 * mouse press it raycasts from the main camera. A hit on an object named level1 to level10, when
 * that level's number is within the PlayerPrefs unlock count, records the level and loads the
 * Loading scene, which goes on to TruckSelection. The public rightMove and leftMove slide Bikes
 * along x in steps of 15, with clickCount holding which step it is on.
 */
using UnityEngine;
public class selectlevel : MonoBehaviour
{
    public GameObject Bikes;
	public	GameObject LevelsRoot;
	public	GameObject homebtn;
public	GameObject storebtn;
public		GameObject moregamesbtn;
	public GameObject board;
    public GameObject lock2;
    public GameObject lock3;
    public GameObject lock4;
    public GameObject lock5;
    public GameObject lock6;
    public GameObject lock7;
    public GameObject lock8;
    public GameObject lock9;
    public GameObject lock10;
    /// <summary>
    /// Assigned in Start, so it is null until a selectlevel has started, and after that it refers
    /// to the most recently started one.
    /// </summary>
    public static selectlevel obj;
    public GameObject Title, Star1, Star2, L_Arrow,R_Arrow;
    /// <summary>
    /// Step index of the Bikes strip, from 0 (start) to totalBikes - 1, which is 1.
    /// </summary>
    private int clickCount;
    /// <summary>
    /// World x distance per step, so step 1 sits at x = -15.
    /// </summary>
    private int increase=15;

    RaycastHit hit=new RaycastHit();
    Ray ray=new Ray();
    int totalBikes=2;
    /// <summary>
    /// Name from the last accepted tap; being static, it survives the switch to the Loading scene.
    /// </summary>
    public static string selectedLevelName;
    float[] num=new float[5];

    public string selectedCar;
    public Color selectedOverColor;
    void Start()
    {
        // clickCount starts at 0, the leftmost step, so there is nothing to move left to yet.
        L_Arrow.gameObject.SetActive(false);
        obj = this;
        // Reads the unlock count once; the locks are not refreshed if the count changes while this
        // scene is open.
        checklocks();
        anim();
        // Called by method name. The arrow appears while the entry tweens are still running, since
        // the last one ends at 0.8 + 0.8 = 1.6 s.
        Invoke("ActiveBtn", 1.2F);
    }
    void ActiveBtn()
    {
        R_Arrow.gameObject.SetActive(true);
    }
    void anim()
    {
        // Stars start fully transparent and fade back to their current alpha after a 0.5 s delay,
        // while ScaleTo brings them to scale 1.
        iTween.FadeFrom(Star1, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.5, "islocal", true, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeFrom(Star2, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.5, "islocal", true, "easetype", iTween.EaseType.easeOutElastic));
        iTween.ScaleTo(Star1.gameObject, iTween.Hash("x", 1.0f, "y", 1.0f, "time", 0.5f, "delay", 0.5f, "islocal", true, "easetype", iTween.EaseType.spring));
        iTween.ScaleTo(Star2.gameObject, iTween.Hash("x", 1.0f, "y", 1.0f, "time", 0.5f, "delay", 0.5f, "islocal", true, "easetype", iTween.EaseType.spring));

        // Each object starts at an offset (Title y = 5, home x = -10, the others x = 10, local)
        // and returns to its placed position, with delays of 0, 0.4, 0.6 and 0.8 s.
        iTween.MoveFrom(Title, iTween.Hash("y", 5, "time", 1, "delay", 0, "islocal", true, "easetype", iTween.EaseType.easeOutElastic));
        iTween.MoveFrom(homebtn, iTween.Hash("x", -10, "time", .8, "delay", .6, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveFrom(moregamesbtn, iTween.Hash("x", 10, "time", .8, "delay", .8, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveFrom(board, iTween.Hash("x", 10, "time", .8, "delay", .4, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));
		iTween.MoveFrom(storebtn, iTween.Hash("x", 10, "time", .8, "delay", .4, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));

        // These grow from zero scale on the same times and delays as their slide-in; storebtn only
        // slides in.
        iTween.ScaleFrom(homebtn, iTween.Hash("x", 0, "y", 0, "time", .8, "delay", 0.6, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));
        iTween.ScaleFrom(moregamesbtn, iTween.Hash("x", 0, "y", 0, "time", .8, "delay", 0.8, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));
        iTween.ScaleFrom(board, iTween.Hash("x", 0, "y", 0, "time", .8, "delay", 0.4, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            MovementControl(Input.mousePosition);
        }


    }
    /// <summary>
    /// A tapped level is not loaded directly. Its name is kept in selectedLevelName, and the loading
    /// scene is told to go to "TruckSelection" next.
    /// </summary>
    void loadGame(string levelName)
    {
        selectedLevelName = levelName;
        Loading.levelName = "TruckSelection";
        Application.LoadLevel("Loading");
    }
	
    void MovementControl(Vector2 position)
    {
        // Needs a camera tagged MainCamera, and only 3D colliders are hit, so each level button
        // needs one and must carry its exact name.
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray, out hit))
        {
            // Level 1 has no unlock check. Level n needs TotalUnlockedLevs >= n, and GetInt gives
            // 0 for a missing key. With 3 stored, taps on levels 1 to 3 load, and a tap on level4
            // does nothing.
            if (hit.transform.name == "level1")
            {
				MenuPage.currentLevel=1;
                loadGame("LEVEL1");
            }
            if (hit.transform.name == "level2" && PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 2)
            {
				MenuPage.currentLevel=2;
                loadGame("LEVEL2");
            }

            if (hit.transform.name == "level3" && PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 3)
            {
				MenuPage.currentLevel=3;
                loadGame("LEVEL3");
            }
            if (hit.transform.name == "level4" && PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 4)
            {
				MenuPage.currentLevel=4;
                loadGame("LEVEL4");
            }
            if (hit.transform.name == "level5" && PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 5)
            {
				MenuPage.currentLevel=5;
                loadGame("LEVEL5");
            }
			
			
            if (hit.transform.name == "level6" && PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 6)
            {
				MenuPage.currentLevel=6;
                loadGame("LEVEL6");
            }
            if (hit.transform.name == "level7" && PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 7)
            {
				MenuPage.currentLevel=7;
                loadGame("LEVEL7");
            }
            if (hit.transform.name == "level8" && PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 8)
            {
				MenuPage.currentLevel=8;
                loadGame("LEVEL8");
            }
            if (hit.transform.name == "level9" && PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 9)
            {
				MenuPage.currentLevel=9;
                loadGame("LEVEL9");
            }
            if (hit.transform.name == "level10" && PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 10)
            {
				MenuPage.currentLevel=10;
                loadGame("LEVEL10");
            }
        }
    }
    /// <summary>
    /// Mirrors the gates in MovementControl: lock n is hidden when the count is at least n, so a
    /// count of 4 hides lock2 to lock4. Only lock10 is null-checked; lock2 to lock9 must be
    /// assigned.
    /// </summary>
    void checklocks()
    {
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 2)
        {
            lock2.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 3)
        {
            lock3.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 4)
        {
            lock4.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 5)
        {
            lock5.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 6)
        {
            lock6.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 7)
        {
            lock7.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 8)
        {
            lock8.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 9)
        {
            lock9.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 10 && lock10 != null)
        {
            lock10.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Swaps the arrows even when no move happens. With totalBikes = 2, only one step right is
    /// possible, from clickCount 0 to 1.
    /// </summary>
    public void rightMove()
    {
        L_Arrow.gameObject.SetActive(true);
        R_Arrow.gameObject.SetActive(false);
        if (clickCount < totalBikes-1)
        {
            clickCount++;
            // When Bikes sits at x = 0, the count is forced to 1, so the tween targets -15
            // whatever the count was.
            if (Bikes.transform.position.x == 0)
            {
                clickCount = 1;
            }
                if (Bikes.transform.position.x != -300)
                {
                    // Not local, so this is a world x target: step 1 goes to 1 * -15 = -15.
                    iTween.MoveTo(Bikes, iTween.Hash("x", clickCount * -increase, "time", 0.2F, "easetype", iTween.EaseType.easeInOutBounce));
                }
        }
    }
    /// <summary>
    /// Moves only when clickCount &gt; 0 and Bikes is not at x = 0. From step 1 at x = -15,
    /// clickCount becomes 0 and the tween targets 0 * 15 = 0. From any higher step it would shift
    /// the current x by +15.
    /// </summary>
    public void leftMove()
    {
        L_Arrow.gameObject.SetActive(false);
        R_Arrow.gameObject.SetActive(true);
        if (clickCount > 0)
        {
          
            // Exact float comparison, so a Bikes strip caught mid-tween still counts as not at 0.
            if (Bikes.transform.position.x != 0)
            {
                clickCount--;
                if (clickCount <1)
                {
                    iTween.MoveTo(Bikes, iTween.Hash("x", clickCount * increase, "time", 0.2, "easetype", iTween.EaseType.easeInOutBounce));
                }
                else
                {
                    iTween.MoveTo(Bikes, iTween.Hash("x", Bikes.transform.position.x+increase, "time", 0.2F, "easetype", iTween.EaseType.easeInOutBounce));
                }
            }
        }
    }
	


}
