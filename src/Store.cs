/*
 * Runs the store screen. Start records the instance in the static obj and plays a one-time
 * entrance of iTween animations. Update scrolls three cloud textures every frame. The two public
 * methods only write unlock counts to PlayerPrefs under GameEnums keys, so the visible screen does
 * not change when they run.
 */
using System.Linq;
using UnityEngine;
public class Store : MonoBehaviour
{
	public GameObject homebtn;
	public GameObject moregamesbtn;
	public GameObject noads;
	public GameObject unlockall;
	public GameObject unlockall2;
	public GameObject Noads_Btn;
	public GameObject UnlockPlane_Btn;
	public GameObject UnlockPlaneLevels_Btn;
	public GameObject Tittle;
	/// <summary>
	/// Set in Start, so it refers to the most recently started instance and stays unset before any
	/// Start runs.
	/// </summary>
	public static Store obj;
	public GameObject cloudes1;
	public GameObject cloudes2;
	public GameObject cloudes3;
	public GameObject Star1,Star2;
	float movementSpeed=0.06f;
	
	void Start()
	{
		obj=this;
		anim();
	}
	/// <summary>
	/// The From tweens begin at the given alpha or offset and animate back to the object's placed
	/// position, while the To tweens move or scale to fixed targets, so those targets replace the
	/// scene layout.
	/// </summary>
	void anim()
	{
		iTween.FadeFrom(Star1,iTween.Hash("alpha",0,"time",0.5,"delay",0.5,"islocal",true,"easetype",iTween.EaseType.easeOutElastic));
		iTween.FadeFrom(Star2,iTween.Hash("alpha",0,"time",0.5,"delay",0.5,"islocal",true,"easetype",iTween.EaseType.easeOutElastic));
		
		iTween.ScaleTo(Star1.gameObject,iTween.Hash("x",1f,"y",1f,"time",0.5f,"delay",0.3f,"islocal",true,"easetype",iTween.EaseType.spring));
		iTween.ScaleTo(Star2.gameObject,iTween.Hash("x",1f,"y",1f,"time",0.5f,"delay",0.3f,"islocal",true,"easetype",iTween.EaseType.spring));
		iTween.MoveFrom(Tittle,iTween.Hash("y",5,"time",0.75,"delay",0,"islocal",true,"easetype",iTween.EaseType.easeOutElastic));
		iTween.MoveFrom(homebtn,iTween.Hash("x",10,"time",0.8,"delay",0.6,"islocal",true,"easetype",iTween.EaseType.easeOutCirc));
		iTween.MoveFrom(moregamesbtn,iTween.Hash("x",-10,"time",0.8,"delay",0.6,"islocal",true,"easetype",iTween.EaseType.easeOutCirc));
		
		iTween.FadeFrom(noads.gameObject,iTween.Hash("alpha",0,"time",0.8f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.easeOutCirc));
		
		iTween.FadeFrom(unlockall2.gameObject,iTween.Hash("alpha",0,"time",0.8,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.easeOutCirc));

		// These use the same delay and duration as the fades above, so each panel slides into
		// place while it fades in.
		iTween.MoveTo(noads,iTween.Hash("x",-3.1f,"time",0.8,"delay",0.5,"islocal",true,"easetype",iTween.EaseType.easeOutCirc));
		iTween.MoveTo(unlockall2,iTween.Hash("x",3.2f,"time",0.8,"delay",0.5,"islocal",true,"easetype",iTween.EaseType.easeOutCirc));
		
		iTween.ScaleTo(Noads_Btn.gameObject,iTween.Hash("x",0.9f,"y",0.9f,"time",0.5f,"delay",1f,"islocal",true,"easetype",iTween.EaseType.spring));
		iTween.ScaleTo(UnlockPlane_Btn.gameObject,iTween.Hash("x",0.9f,"y",0.9f,"time",0.5f,"delay",1f,"islocal",true,"easetype",iTween.EaseType.spring));
		iTween.ScaleTo(UnlockPlaneLevels_Btn.gameObject,iTween.Hash("x",0.9f,"y",0.9f,"time",0.5,"delay",1f,"islocal",true,"easetype",iTween.EaseType.spring));
		
	}
	
	/// <summary>
	/// The offset comes from absolute time rather than a running sum, e.g. at 10 seconds each x
	/// offset is 0.6, so the three clouds stay in step.
	/// </summary>
	void Update()
	{
		cloudes1.renderer.material.mainTextureOffset= new Vector2(Time.time*movementSpeed, 0);
		cloudes2.renderer.material.mainTextureOffset= new Vector2(Time.time*movementSpeed, 0);
		cloudes3.renderer.material.mainTextureOffset= new Vector2(Time.time*movementSpeed, 0);
	}
	
	public void unlockAllPlanes()
	{
		// 5 is the highest Totalflights value that selectedBikeData checks, so this passes all of
		// its vehicle gates.
		PlayerPrefs.SetInt(GameEnums.Totalflights,5);
		
	}
	
	public void unlockAllPlanesNLevels()
	{
		PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs,11);
		PlayerPrefs.SetInt(GameEnums.Totalflights,5);
		print("from storee");
	}
}
