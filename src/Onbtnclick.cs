/*
 * Handles taps on menu and panel buttons by the clicked object's name. OnMouseDown records the
 * name and plays a punch-scale, and btnfun runs only when that punch completes. It then switches
 * on the name to load scenes, call static instances on other screens, share, or start a purchase.
 * While the more-games overlay is showing, btnfun returns before the switch, so no button acts.
 */
using UnityEngine;
using System.Collections.Generic;

public class Onbtnclick : MonoBehaviour
{
    static Dictionary<string, int> bt;

    /// <summary>
    /// Holds the name captured in OnMouseDown until btnfun runs half a second later.
    /// </summary>
    string btn = string.Empty;
    // Use this for initialization
    void Start()
    {

    }

    void OnMouseDown()
    {

        btn = this.gameObject.name;
        // iTween sends "btnfun" to this object when the 0.5 s punch ends, so the action waits
        // until the feedback finishes.
        iTween.PunchScale(this.gameObject, iTween.Hash("x", -0.1, "y", -0.1, "time", 0.5, "islocal", true, "oncomplete", "btnfun", "OnCompleteTarget", this.gameObject));
        
    }


    void btnfun()
    {
        if (PromiseAdsManager.Instance && PromiseAdsManager.Instance.IsMoreGamesShowing)
        {
            return;
        }

        // Cases match GameObject names exactly. A button with any other name does nothing.
        switch(btn)
        {

            //For Menu scenes             
            case "sharebtn":
                IntegerMoreGames.Share();
                selectedBikeData.obj.unlockshare();
                break;

            case "homebtn":
                Application.LoadLevel("Menu");
                break;

            case "storebtn":
                Application.LoadLevel("Store");
                break;

            case "playbtn":
                Menu.goPlane = true;
                Menu.Instance.GoTit();
                // The delay matches GoTit's 0.5 s flight, so level select loads after the plane
                // leaves.
                Invoke("ForPlayBtn", 0.5f);
               
                break;

            case "settingsbtn":
                Application.LoadLevel("Settings");
                break;

            case "moregamesbtn":

                PromiseAdsManager.Instance.ShowMoreGamesNew();

                break;

            case "retrybtn":
                // Rebuilds the scene name from the current level, so level 3 gives "level3". Coins
                // and score are reset for the new attempt.
                Loading.levelName = "level" + MenuPage.currentLevel;
                Application.LoadLevel("Loading");
                MenuPage.lvlcoins = 0f;
                MenuPage.lvlscore = 0;
                break;

            case "nextbtn":
                // Relies on the completion screen having set its static obj in Start.
                Levelcomplete.obj.gonextlevel();
                break;

            // for select level                
            case "arrowleft":
                selectlevel.obj.leftMove();


                break;
            case "arrowright":
                selectlevel.obj.rightMove();
                break;
            // for selected scene                
            case "arrowlefttsel":
                selectedBikeData.obj.leftMove();

                break;
            case "arrowrighttsel":
                selectedBikeData.obj.rightMove();
                break;
                
                
               //InApps keys
            case "noadsbtn":
                // Indexes 0, 1 and 2 of the SKU list choose the product for each purchase button.
                GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[0]);
                break;

            case "unlockplanesbtn":
                GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[1]);
                break;

            case "unlockall2":
                GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[2]);
                break;
        }
    }

    void ForPlayBtn()
    {
        Application.LoadLevel("Selectlevel");
    }
}
