/*
 * Runs one play session of the boat scene. Start caches scene objects on GameManager.Instance,
 * hides every level root, camera and terrain piece, and then does one of two things: it opens the
 * mission briefing (mode 1), or it leaves free driving on (mode 2). A mission then runs in order:
 * briefing, DisableDialog starting a two-minute timer, a trigger hit on the current level's
 * collider, the cut-scene camera with DialogTimer, the level-complete dialog, and
 * ShowNewLevelInstructions advancing GameManager.i_CurrentLevel and showing the next briefing.
 * Dialogs slide in with iTween and freeze Time.timeScale in their oncomplete callback. Every
 * button handler that leaves a dialog restores it.
 */
using UnityEngine;
using System.Collections;

public class GameController : MonoBehaviour
{
    bool andHandBrake;

    float guiWidth;

    /// <summary>
    /// Overwritten in Start with this object's own Rigidbody, so any value assigned in the
    /// Inspector is replaced.
    /// </summary>
    public Rigidbody boatVelo;

    /// <summary>
    /// Replaced in Start by the scene object named MotorBoat. Its RCCCarControllerV2 and
    /// ArrowHandler are switched on and off to lock or release player control around dialogs.
    /// </summary>
    public GameObject cruiseShip;
    /// <summary>
    /// Terrain per level, indexed with level 5 skipped: levels 1 to 4 use entries 0 to 3, and
    /// levels 6 to 8 use entries 4 to 6, so at least seven entries are needed. Level_Terrain shows
    /// the current level's piece and ShowNewLevelInstructions hides it.
    /// </summary>
    public GameObject[] level_Terrain;
    /// <summary>
    /// One-shot guard so Update opens the game-over dialog at most once per scene, even if
    /// GameManager.b_IsGameOver is set again later.
    /// </summary>
    private bool ontime = true;
    /// <summary>
    /// One-shot guard for the game-over dialog raised in OnTriggerEnter by touching an object whose
    /// name contains Model.
    /// </summary>
    private bool isChecked = true;

    // Use this for initialization
    void Start()
    {
        // GameObject.Find only returns active objects, so MotorBoat must be active when the scene
        // starts.
        cruiseShip = GameObject.Find("MotorBoat");

        boatVelo = gameObject.GetComponent<Rigidbody>();

        // All terrain starts hidden; the current level's piece is shown later by Level_Terrain
        // once the briefing is closed or skipped.
        for (int i = 0; i < level_Terrain.Length; i++)
        {
            level_Terrain[i].SetActive(false);
        }
        // Mode 1 aims the follow camera at the boat and keeps the boat's controller off until
        // okbtn or DisableDialog turns it back on after the briefing.
        if (GameManager.Instance.i_GameMode == 1)
        {
            GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("RCCMainCamera").GetComponent<RCCCarCamera>().playerCar = cruiseShip.transform;
            GameObject.Find("RCCMainCamera").GetComponent<RCCCarCamera>().height = -0.15f;
            GameObject.Find("RCCMainCamera").GetComponent<RCCCarCamera>().distance = 3f;
            GameObject.Find("Camera").GetComponent<Camera>().enabled = false;
            cruiseShip.GetComponent<RCCCarControllerV2>().enabled = false;
        }
        // Mode 2, which FreeLevelUp sets before reloading, gives control straight away with no
        // briefing.
        if (GameManager.Instance.i_GameMode == 2)
        {
            GameObject.Find("Camera").GetComponent<Camera>().enabled = true;
            cruiseShip.GetComponent<RCCCarControllerV2>().enabled = true;
        }

        // Reset so a new session starts with no dialog open, gear and light flags off, zero
        // throttle, the timer stopped and no game over pending.
        GameManager.Instance.b_IsDialogOpened = false;
        GameManager.Instance.b_GearBoxFlag1 = false;
        GameManager.Instance.b_GearBoxFlag2 = false;
        GameManager.Instance.b_HeadLightStatus = false;
        GameManager.Instance.i_AcceleratorValue = 0;

        GameManager.Instance.b_IsDialogOpened = false;
        GameManager.Instance.b_IsTimeEnable = false;
        GameManager.Instance.b_IsGameOver = false;
        // GetLevels must run before SetLevels, OnStartLevel and the go_Timer use below, because
        // all of them read the references it caches. It also has to run while those objects are
        // still active, since GameObject.Find skips inactive ones and SetLevels deactivates them
        // right after.
        GetLevels();
        SetLevels();
        // 0.03 s per physics step gives about 33 fixed updates per second.
        Time.fixedDeltaTime = 0.03f;
        // The division is done on integers before conversion to float: a 1280-pixel-wide screen
        // gives 640 - 200 = 440.
        guiWidth = Screen.width / 2 - 200;

        // Only mode 1 shows a briefing; any other mode hides the guide arrow and the timer
        // background instead.
        if (GameManager.Instance.i_GameMode == 1)
        {
            OnStartLevel();
        }
        else
        {
            GameObject.Find("MyArrow").SetActive(false);
            GameManager.Instance.go_Timer.SetActive(false);
        }
    }

    /// <summary>
    /// Looks each object up by its exact scene name and stores it on GameManager. A missing or
    /// inactive object leaves null there, and later SetActive calls on it would fail. Level 8 has a
    /// root object but no cut-scene camera.
    /// </summary>
    public void GetLevels()
    {
        GameManager.Instance.go_Level1 = GameObject.Find("Level1");
        GameManager.Instance.go_Level2 = GameObject.Find("Level2");
        GameManager.Instance.go_Level3 = GameObject.Find("Level3");
        GameManager.Instance.go_Level4 = GameObject.Find("Level4");
        GameManager.Instance.go_Level5 = GameObject.Find("Level5");
        GameManager.Instance.go_Level6 = GameObject.Find("Level6");
        GameManager.Instance.go_Level7 = GameObject.Find("Level7");
        GameManager.Instance.go_Level8 = GameObject.Find("Level8");
        GameManager.Instance.go_SpeedText = GameObject.Find("BusSpeed");
        GameManager.Instance.go_Mission = GameObject.Find("CurrentMission");
        GameManager.Instance.go_MissionImage = GameObject.Find("BgMission");
        GameManager.Instance.go_MainCamera = GameObject.Find("RCCMainCamera");
        GameManager.Instance.go_Level1Camera = GameObject.Find("CameraLevel1");
        GameManager.Instance.go_Level2Camera = GameObject.Find("CameraLevel2");
        GameManager.Instance.go_Level3Camera = GameObject.Find("CameraLevel3");
        GameManager.Instance.go_Level4Camera = GameObject.Find("CameraLevel4");
        GameManager.Instance.go_Level5Camera = GameObject.Find("CameraLevel5");
        GameManager.Instance.go_Level6Camera = GameObject.Find("CameraLevel6");
        GameManager.Instance.go_Level7Camera = GameObject.Find("CameraLevel7");
        GameManager.Instance.go_Tk2DCamera = GameObject.Find("tk2dCamera");
        GameManager.Instance.go_Timer = GameObject.Find("TimerBg");
    }

    /// <summary>
    /// Deactivates every level root and cut-scene camera, so that only the object later chosen by
    /// OnStartLevel or ShowNewLevelInstructions is live.
    /// </summary>
    public void SetLevels()
    {
        GameManager.Instance.go_Level1.SetActive(false);
        GameManager.Instance.go_Level2.SetActive(false);
        GameManager.Instance.go_Level3.SetActive(false);
        GameManager.Instance.go_Level4.SetActive(false);
        GameManager.Instance.go_Level5.SetActive(false);
        GameManager.Instance.go_Level6.SetActive(false);
        GameManager.Instance.go_Level7.SetActive(false);
        GameManager.Instance.go_Level8.SetActive(false);
        GameManager.Instance.go_Level1Camera.SetActive(false);
        GameManager.Instance.go_Level2Camera.SetActive(false);
        GameManager.Instance.go_Level3Camera.SetActive(false);
        GameManager.Instance.go_Level4Camera.SetActive(false);
        GameManager.Instance.go_Level5Camera.SetActive(false);
        GameManager.Instance.go_Level6Camera.SetActive(false);
        GameManager.Instance.go_Level7Camera.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Polls the shared game-over flag. Clearing the flag and ontime together keeps the dialog
        // from being reopened every frame.
        if (GameManager.Instance.b_IsGameOver && ontime)
        {
            ShowGameOverDialog();
            GameManager.Instance.b_IsGameOver = false;
            ontime = false;
        }
    }

    /// <summary>
    /// Blocks input and slides the pause dialog in. Time and audio are frozen only once the 0.5 s
    /// slide finishes, through iTween's oncomplete call to EnableTimeScale on this object.
    /// </summary>
    private void PauseBtnUp()
    {
        GameManager.Instance.b_IsDialogOpened = true;
        GameObject.Find("Camera").GetComponent<Camera>().enabled = false;
        GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = false;
        cruiseShip.GetComponent<RCCCarControllerV2>().enabled = false;
        iTween.MoveTo(GameObject.Find("PauseDialog"), iTween.Hash("x", 0.0f, "easeType", iTween.EaseType.easeInBack, "time", 0.5f, "isLocal", true, "oncomplete", "EnableTimeScale", "oncompletetarget", this.gameObject));
        AdsHandler.Instance.ShowAdmobInterstitial();
    }

    /// <summary>
    /// Named as an iTween oncomplete callback, so it is found by name and must keep this exact name
    /// and take no parameters. A timeScale of 0 stops physics and scaled-time waits.
    /// </summary>
    private void EnableTimeScale()
    {
        Time.timeScale = 0.0f;
        AudioListener.pause = true;
    }

    /// <summary>
    /// Restores normal speed and audio. Each path out of a dialog calls it, because Time.timeScale
    /// otherwise stays at 0.
    /// </summary>
    private void DisableTimeScale()
    {
        Time.timeScale = 1.0f;
        AudioListener.pause = false;
    }

    /// <summary>
    /// Reverses PauseBtnUp: the dialog slides back out to local x 10, and time is restored in the
    /// same call rather than after the tween.
    /// </summary>
    private void ResumeBtnUp()
    {
        GameManager.Instance.b_IsDialogOpened = false;
        GameObject.Find("Camera").GetComponent<Camera>().enabled = true;
        GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = true;
        cruiseShip.GetComponent<RCCCarControllerV2>().enabled = true;
        iTween.MoveTo(GameObject.Find("PauseDialog"), iTween.Hash("x", 10.0f, "easeType", iTween.EaseType.easeInBack, "time", 0.5f, "isLocal", true));
        DisableTimeScale();
    }

    /// <summary>
    /// Shows the current level's terrain, then slides the level-complete dialog out to x -8. When
    /// it arrives, NextBtnActive runs ShowNewLevelInstructions, which hides that terrain again and
    /// advances the level.
    /// </summary>
    private void NextLevelBtnUp()
    {
        Level_Terrain();
        AdsHandler.Instance.ShowUnityAd();
        iTween.MoveTo(GameObject.Find("LevelCompleteDialog"), iTween.Hash("x", -8.0f, "easeType", iTween.EaseType.easeInBack, "time", 0.5f, "isLocal", true, "oncomplete", "NextBtnActive", "oncompletetarget", this.gameObject));
        DisableTimeScale();
    }

    /// <summary>
    /// Reloads build scene 2 at the same level. Time.timeScale is global and outlives the load, so
    /// DisableTimeScale is still needed after LoadLevel.
    /// </summary>
    private void ReplayBtnUp()
    {
        cruiseShip.GetComponent<ArrowHandler>().enabled = true;
        GameObject.Find("Camera").GetComponent<Camera>().enabled = false;
        GameManager.Instance.b_IsDialogOpened = false;
        Application.LoadLevel(2);
        DisableTimeScale();
    }

    /// <summary>
    /// Parameterless oncomplete target for the slide-out started in NextLevelBtnUp.
    /// </summary>
    private void NextBtnActive()
    {
        ShowNewLevelInstructions();
    }

    /// <summary>
    /// Returns to build scene 0 after unfreezing time, since a frozen timeScale would carry over
    /// into the menu.
    /// </summary>
    private void MenuBtnUp()
    {
        GameManager.Instance.b_IsDialogOpened = false;
        DisableTimeScale();
        Application.LoadLevel(0);
    }

    /// <summary>
    /// Only a MissionCollider named for the current level counts: on level 2, touching Collider3
    /// just turns off the guide arrow. Levels 1 to 7 go through the cut-scene in ShowAnimation,
    /// while level 8 opens the completion dialog directly. Any trigger whose object name contains
    /// Model ends the game, once per scene.
    /// </summary>
    private void OnTriggerEnter(Collider collision)
    {
        Debug.Log("BEFORE CONDITIOn" + collision.name);

        GameManager.Instance.b_IsDialogOpened = false;
        if (collision.tag == "MissionCollider")
        {
            Debug.Log("Arrowhandler is false now>>");
            // The arrow is disabled on any mission collider, including ones for other levels; here
            // it comes back only through DisableDialog or ReplayBtnUp.
            cruiseShip.GetComponent<ArrowHandler>().enabled = false;

            if (collision.name == "Collider1" && GameManager.Instance.i_CurrentLevel == 1)
            {
                ShowAnimation();
                GameManager.Instance.go_Level1.SetActive(false);
            }
            else if (collision.name == "Collider2" && GameManager.Instance.i_CurrentLevel == 2)
            {
                ShowAnimation();
                GameManager.Instance.go_Level2.SetActive(false);
            }
            else if (collision.name == "Collider3" && GameManager.Instance.i_CurrentLevel == 3)
            {
                ShowAnimation();
                GameManager.Instance.go_Level3.SetActive(false);
            }
            else if (collision.name == "Collider4" && GameManager.Instance.i_CurrentLevel == 4)
            {
                ShowAnimation();
                GameManager.Instance.go_Level4.SetActive(false);
            }
            else if (collision.name == "Collider5" && GameManager.Instance.i_CurrentLevel == 5)
            {
                ShowAnimation();
                GameManager.Instance.go_Level5.SetActive(false);
            }
            else if (collision.name == "Collider6" && GameManager.Instance.i_CurrentLevel == 6)
            {
                ShowAnimation();
                GameManager.Instance.go_Level6.SetActive(false);
            }
            else if (collision.name == "Collider7" && GameManager.Instance.i_CurrentLevel == 7)
            {
                ShowAnimation();
                GameManager.Instance.go_Level7.SetActive(false);
            }
            else if (collision.name == "Collider8" && GameManager.Instance.i_CurrentLevel == 8)
            {
                ShowLevelCompleteDialog();
                GameManager.Instance.go_Level8.SetActive(false);
            }
        }
        if (collision.gameObject.name.Contains("Model") && isChecked)
        {
            ShowGameOverDialog();
            isChecked = false;
        }
    }

    /// <summary>
    /// Hides the UI and main cameras, enables the level's cut-scene camera, plays the named scene
    /// animation and starts DialogTimer. DialogTimer restores the cameras later through
    /// ShowLevelCompleteDialog. Case order does not matter, and level 8 has no case, so nothing
    /// happens for it here.
    /// </summary>
    public void ShowAnimation()
    {
        GameManager.Instance.go_Tk2DCamera.SetActive(false);
        switch (GameManager.Instance.i_CurrentLevel)
        {
            case 1:
                GameManager.Instance.go_Level1Camera.SetActive(true);
                GameManager.Instance.go_MainCamera.SetActive(false);
                GameObject.Find("Human Group walk").GetComponent<Animation>().Play();
                StartCoroutine(DialogTimer());
                break;
            case 2:
                GameManager.Instance.go_Level2Camera.SetActive(true);
                GameManager.Instance.go_MainCamera.SetActive(false);
                GameObject.Find("walk (1)").GetComponent<Animation>().Play();
                StartCoroutine(DialogTimer());
                break;
            case 3:
                GameManager.Instance.go_Level3Camera.SetActive(true);
                GameManager.Instance.go_MainCamera.SetActive(false);
                GameObject.Find("walk").GetComponent<Animation>().Play();
                StartCoroutine(DialogTimer());
                break;
            case 4:
                GameManager.Instance.go_Level4Camera.SetActive(true);
                GameManager.Instance.go_MainCamera.SetActive(false);
                GameObject.Find("cargo Truck Animation").GetComponent<Animation>().Play();
                StartCoroutine(DialogTimer());
                break;
            case 5:
                Debug.Log("************************************");
                GameManager.Instance.go_Level5Camera.SetActive(true);
                GameManager.Instance.go_MainCamera.SetActive(false);
                GameObject.Find("cargo Truck Animation (1)").GetComponent<Animation>().Play();
                StartCoroutine(DialogTimer());
                break;
            case 7:
                GameManager.Instance.go_Level7Camera.SetActive(true);
                GameManager.Instance.go_MainCamera.SetActive(false);
                GameObject.Find("cargo Truck Animation (2)").GetComponent<Animation>().Play();
                StartCoroutine(DialogTimer());
                break;
            case 6:
                GameManager.Instance.go_Level6Camera.SetActive(true);
                GameManager.Instance.go_MainCamera.SetActive(false);
                GameObject.Find("Human Group walk (2)").GetComponent<Animation>().Play();
                StartCoroutine(DialogTimer());
                break;
        }
    }

    /// <summary>
    /// Waits for the cut-scene before the level-complete dialog: 3.3 s for levels 1, 2, 3 and 6,
    /// and 10.1 s for levels 4, 5 and 7. Level 8 has no case, so the coroutine ends at once without
    /// a dialog. WaitForSeconds uses scaled time, so it stalls while Time.timeScale is 0.
    /// </summary>
    public IEnumerator DialogTimer()
    {
        switch (GameManager.Instance.i_CurrentLevel)
        {
            case 2:
                yield return new WaitForSeconds(3.3f);
                ShowLevelCompleteDialog();
                break;
            case 3:
                yield return new WaitForSeconds(3.3f);
                ShowLevelCompleteDialog();
                break;
            case 4:
                yield return new WaitForSeconds(10.1f);
                ShowLevelCompleteDialog();
                break;
            case 5:
                yield return new WaitForSeconds(10.1f);
                ShowLevelCompleteDialog();
                break;
            case 6:
                yield return new WaitForSeconds(3.3f);
                ShowLevelCompleteDialog();
                break;
            case 7:
                yield return new WaitForSeconds(10.1f);
                ShowLevelCompleteDialog();
                break;
            case 1:
                yield return new WaitForSeconds(3.3f);
                ShowLevelCompleteDialog();
                break;
        }
    }

    /// <summary>
    /// Locks control and slides the game-over dialog in; time freezes on arrival through
    /// EnableTimeScale. Reached from Update's flag poll and from OnTriggerEnter.
    /// </summary>
    public void ShowGameOverDialog()
    {
        GameObject.Find("Camera").GetComponent<Camera>().enabled = false;
        cruiseShip.GetComponent<RCCCarControllerV2>().enabled = false;
        iTween.MoveTo(GameObject.Find("GameOverDialog"), iTween.Hash("x", 0, "easeType", iTween.EaseType.easeInBack, "time", 0.5f, "isLocal", true, "oncomplete", "EnableTimeScale", "oncompletetarget", this.gameObject));
        AdsHandler.Instance.ShowUnityAd();
    }

    /// <summary>
    /// Turns off the level's cut-scene camera, turns the main and UI cameras back on, and slides in
    /// a dialog. Level 8 gets the game-complete dialog. Other levels get the level-complete dialog
    /// and clear the next level's lock key: finishing level 3 stores LEVEL_4_LOCKED = false through
    /// PlayerPrefsX.
    /// </summary>
    public void ShowLevelCompleteDialog()
    {
        GameObject.Find("Camera").GetComponent<Camera>().enabled = false;
        cruiseShip.GetComponent<RCCCarControllerV2>().enabled = false;
        switch (GameManager.Instance.i_CurrentLevel)
        {
            case 1:
                GameManager.Instance.go_Level1Camera.SetActive(false);
                GameManager.Instance.go_MainCamera.SetActive(true);
                break;
            case 2:
                GameManager.Instance.go_Level2Camera.SetActive(false);
                GameManager.Instance.go_MainCamera.SetActive(true);
                break;
            case 3:
                GameManager.Instance.go_Level3Camera.SetActive(false);
                GameManager.Instance.go_MainCamera.SetActive(true);
                break;
            case 4:
                GameManager.Instance.go_Level4Camera.SetActive(false);
                GameManager.Instance.go_MainCamera.SetActive(true);
                break;
            case 5:
                GameManager.Instance.go_Level5Camera.SetActive(false);
                GameManager.Instance.go_MainCamera.SetActive(true);
                break;
            case 6:
                GameManager.Instance.go_Level6Camera.SetActive(false);
                GameManager.Instance.go_MainCamera.SetActive(true);
                break;
            case 7:
                GameManager.Instance.go_Level7Camera.SetActive(false);
                GameManager.Instance.go_MainCamera.SetActive(true);
                break;
        }

        GameManager.Instance.go_Tk2DCamera.SetActive(true);
        if (GameManager.Instance.i_CurrentLevel == 8)
        {
            iTween.MoveTo(GameObject.Find("GameCompleteDialog"), iTween.Hash("x", 0.0f, "easeType", iTween.EaseType.easeInBack, "time", 0.5f, "isLocal", true, "oncomplete", "EnableTimeScale", "oncompletetarget", this.gameObject));
        }
        else
        {
            iTween.MoveTo(GameObject.Find("LevelCompleteDialog"), iTween.Hash("x", 0.0f, "easeType", iTween.EaseType.easeInBack, "time", 0.5f, "isLocal", true, "oncomplete", "EnableTimeScale", "oncompletetarget", this.gameObject));
            PlayerPrefsX.SetBool("LEVEL_" + (GameManager.Instance.i_CurrentLevel + 1) + "_LOCKED", false);
        }
        AdsHandler.Instance.ShowChartboost();
    }

    /// <summary>
    /// Switches to mode 2 and reloads scene 2, so the next Start enables control without a
    /// briefing.
    /// </summary>
    private void FreeLevelUp()
    {
        GameManager.Instance.i_GameMode = 2;
        Application.LoadLevel(2);
        DisableTimeScale();
    }

    /// <summary>
    /// Hides the finished level's terrain and root, shows the next root, increments
    /// GameManager.i_CurrentLevel and slides in the next briefing. From level 3: terrain entry 2
    /// and Level3 are hidden, Level4 is shown, the level becomes 4 and sprite Lvl4 is picked. Level
    /// 5 has no terrain to hide, and level 8 activates nothing and leaves the counter at 9.
    /// </summary>
    public void ShowNewLevelInstructions()
    {
        switch (GameManager.Instance.i_CurrentLevel)
        {
            case 1:
                level_Terrain[0].SetActive(false);
                GameManager.Instance.go_Level1.SetActive(false);
                GameManager.Instance.go_Level2.SetActive(true);
                break;
            case 2:
                level_Terrain[1].SetActive(false);
                GameManager.Instance.go_Level2.SetActive(false);
                GameManager.Instance.go_Level3.SetActive(true);
                break;
            case 3:
                level_Terrain[2].SetActive(false);
                GameManager.Instance.go_Level3.SetActive(false);
                GameManager.Instance.go_Level4.SetActive(true);
                break;
            case 4:
                level_Terrain[3].SetActive(false);
                GameManager.Instance.go_Level4.SetActive(false);
                GameManager.Instance.go_Level5.SetActive(true);
                break;
            case 5:
                GameManager.Instance.go_Level5.SetActive(false);
                GameManager.Instance.go_Level6.SetActive(true);
                break;
            case 6:
                level_Terrain[4].SetActive(false);
                GameManager.Instance.go_Level6.SetActive(false);
                GameManager.Instance.go_Level7.SetActive(true);
                break;
            case 7:
                level_Terrain[5].SetActive(false);
                GameManager.Instance.go_Level7.SetActive(false);
                GameManager.Instance.go_Level8.SetActive(true);
                break;
            case 8:
                level_Terrain[6].SetActive(false);
                GameManager.Instance.go_Level8.SetActive(false);
                break;
        }
        GameManager.Instance.i_CurrentLevel++;
        // Runs after the increment so the briefing image matches the new level; a sprite named Lvl
        // plus that number has to exist in the tk2d collection.
        GameManager.Instance.go_MissionImage.GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.go_MissionImage.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Lvl" + GameManager.Instance.i_CurrentLevel));

        // Slides the briefing in at local z 99.7, not the 38.97 used by OnStartLevel. No delayed
        // slide-out is queued here, so it waits for okbtn.
        iTween.MoveTo(GameManager.Instance.go_Mission, iTween.Hash("position", new Vector3(0, 0, 99.7f), "easeType", iTween.EaseType.easeInBack, "time", 0.5f, "islocal", true));

        Debug.Log("Here We Go");
    }

    /// <summary>
    /// Called when the player dismisses the briefing: control and terrain come back at once, and
    /// DisableDialog starts the timer when the 0.5 s slide-out ends.
    /// </summary>
    public void okbtn()
    {
        GameObject.Find("Camera").GetComponent<Camera>().enabled = true;
        GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = true;
        Level_Terrain();
        cruiseShip.GetComponent<RCCCarControllerV2>().enabled = true;

        iTween.MoveTo(GameManager.Instance.go_Mission, iTween.Hash("position", new Vector3(-15, 0, 38.97f), "easeType",
                iTween.EaseType.easeInBack, "time", 0.5f, "islocal", true, "oncomplete", "DisableDialog", "oncompletetarget", this.gameObject));
    }

    /// <summary>
    /// Reached from okbtn or from the delayed slide-out queued by OnStartLevel. It restores the
    /// arrow, camera, pause button and boat control, then sets the timer to 2 minutes 0 seconds for
    /// levels 1 to 8. Any other level value leaves the timer fields untouched, yet the timer is
    /// still enabled.
    /// </summary>
    public void DisableDialog()
    {
        cruiseShip.GetComponent<ArrowHandler>().enabled = true;
        GameObject.Find("Camera").GetComponent<Camera>().enabled = true;
        GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = true;
        cruiseShip.GetComponent<RCCCarControllerV2>().enabled = true;
        // The briefing's own 15 s slide-out ends here without okbtn, so the terrain is shown here too.
        Level_Terrain();

        Debug.Log("Disable Dialog");
        switch (GameManager.Instance.i_CurrentLevel)
        {
            case 1:
                GameManager.Instance.f_Seconds = 0f;
                GameManager.Instance.f_Miliseconds = 0f;
                GameManager.Instance.f_Munites = 2f;
                break;
            case 2:
                GameManager.Instance.f_Seconds = 0f;
                GameManager.Instance.f_Miliseconds = 0f;
                GameManager.Instance.f_Munites = 2f;
                break;
            case 3:
                GameManager.Instance.f_Seconds = 0f;
                GameManager.Instance.f_Miliseconds = 0f;
                GameManager.Instance.f_Munites = 2f;
                break;
            case 4:
                GameManager.Instance.f_Seconds = 0f;
                GameManager.Instance.f_Miliseconds = 0f;
                GameManager.Instance.f_Munites = 2f;
                break;
            case 5:
                GameManager.Instance.f_Seconds = 0f;
                GameManager.Instance.f_Miliseconds = 0f;
                GameManager.Instance.f_Munites = 2f;
                break;
            case 6:
                GameManager.Instance.f_Seconds = 0f;
                GameManager.Instance.f_Miliseconds = 0f;
                GameManager.Instance.f_Munites = 2f;
                break;
            case 7:
                GameManager.Instance.f_Seconds = 0f;
                GameManager.Instance.f_Miliseconds = 0f;
                GameManager.Instance.f_Munites = 2f;
                break;
            case 8:
                GameManager.Instance.f_Seconds = 0f;
                GameManager.Instance.f_Miliseconds = 0f;
                GameManager.Instance.f_Munites = 2f;
                break;
        }
        GameManager.Instance.b_IsTimeEnable = true;
        GameManager.Instance.b_IsDialogOpened = false;
        andHandBrake = false;
    }

    /// <summary>
    /// Shows the current level's terrain. Level 5 has none, so levels 6 to 8 map to entries 4 to 6.
    /// Activating a piece that is already active has no effect, so it can run from both okbtn and
    /// DisableDialog.
    /// </summary>
    private void Level_Terrain()
    {
        switch (GameManager.Instance.i_CurrentLevel)
        {
            case 1:
                level_Terrain[0].SetActive(true);
                break;
            case 2:
                level_Terrain[1].SetActive(true);
                break;
            case 3:
                level_Terrain[2].SetActive(true);
                break;
            case 4:
                level_Terrain[3].SetActive(true);
                break;
            case 5:
                break;
            case 6:
                level_Terrain[4].SetActive(true);
                break;
            case 7:
                level_Terrain[5].SetActive(true);
                break;
            case 8:
                level_Terrain[6].SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Picks the Lvl sprite for the current level and slides go_Mission in. It then queues a second
    /// tween with a 15 s delay that slides it out to x -15 and calls DisableDialog. Only the
    /// current level's root is activated, since SetLevels has already hidden the rest.
    /// </summary>
    private void OnStartLevel()
    {
        Debug.Log("Start Level Setting");
        GameManager.Instance.go_MissionImage.GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.go_MissionImage.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Lvl" + GameManager.Instance.i_CurrentLevel));

        iTween.MoveTo(GameManager.Instance.go_Mission, iTween.Hash("position", new Vector3(0, 0, 38.97f), "easeType", iTween.EaseType.easeInBack, "time", 0.5f, "islocal", true));

        iTween.MoveTo(GameManager.Instance.go_Mission, iTween.Hash("position", new Vector3(-15, 0, 38.97f), "easeType", iTween.EaseType.easeInBack, "time", 0.5f, "delay", 15.0f, "islocal", true, "oncomplete", "DisableDialog", "oncompletetarget", this.gameObject));

        switch (GameManager.Instance.i_CurrentLevel)
        {
            case 1:
                GameManager.Instance.go_Level1.SetActive(true);
                break;
            case 2:
                GameManager.Instance.go_Level2.SetActive(true);
                break;
            case 3:
                GameManager.Instance.go_Level3.SetActive(true);
                break;
            case 4:
                GameManager.Instance.go_Level4.SetActive(true);
                break;
            case 5:
                GameManager.Instance.go_Level5.SetActive(true);
                break;
            case 6:
                GameManager.Instance.go_Level6.SetActive(true);
                break;
            case 7:
                GameManager.Instance.go_Level7.SetActive(true);
                break;
            case 8:
                GameManager.Instance.go_Level8.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Opens a store page through the system URL handler.
    /// </summary>
    private void rateus()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=com.example.boatgame");
    }
}
