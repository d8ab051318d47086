/*
 * Drives the main menu. Start makes sure the PlayerPrefs keys levelLocked (highest unlocked level)
 * and Metrobuss (chosen vehicle) exist, with 1 as the default for both, and shows the level lock
 * overlays from levelLocked. Button handlers switch between the menu and level panels. The level
 * and vehicle buttons carry their number as their GameObject name, which is parsed to decide what
 * is stored.
 */
using UnityEngine;
using System.Collections;

public class MenuController : MonoBehaviour
{
    public GameObject levelPanel;
    public GameObject busselection_panel;
    public GameObject[] levellocked;
    public GameObject[] bus_Locked;
    public GameObject menupannel;

    public UISprite[] levels_Sprite;
    public UISprite[] busSprites;
    int currentScreen = 1;
	// Use this for initialization
	void Start ()
    {
        currentScreen = 1;

        // Writing an existing value back changes nothing; only a missing key is created, with the
        // value 1.
        if(PlayerPrefs.HasKey("levelLocked"))
        {
            PlayerPrefs.SetInt("levelLocked",PlayerPrefs.GetInt("levelLocked"));
        }else
        {
            PlayerPrefs.SetInt("levelLocked",1);
        }
        if(PlayerPrefs.HasKey("Metrobuss"))
        {
            PlayerPrefs.SetInt("Metrobuss",PlayerPrefs.GetInt("Metrobuss"));
        }else
        {
            PlayerPrefs.SetInt("Metrobuss",1);
        }
       
        // Overlay i stays shown while levelLocked is at most i + 1: with levelLocked 3, overlays 0
        // and 1 are hidden and 2 to 6 stay visible. The array needs seven entries.
        levellocked[0].SetActive(PlayerPrefs.GetInt("levelLocked") > 1 ? false : true);
        levellocked[1].SetActive(PlayerPrefs.GetInt("levelLocked") > 2 ? false : true);
        levellocked[2].SetActive(PlayerPrefs.GetInt("levelLocked") > 3 ? false : true);
        levellocked[3].SetActive(PlayerPrefs.GetInt("levelLocked") > 4 ? false : true);
        levellocked[4].SetActive(PlayerPrefs.GetInt("levelLocked") > 5 ? false : true);
        levellocked[5].SetActive(PlayerPrefs.GetInt("levelLocked") > 6 ? false : true);
        levellocked[6].SetActive(PlayerPrefs.GetInt("levelLocked") > 7 ? false : true);
    }
	
	// Update is called once per frame
	void Update ()
    {
	}
    public void palyMethod()
    {
        levelPanel.SetActive(true);
        menupannel.SetActive(false);
    }
   

    public void busselection_Method()
    {
        // int.Parse throws a FormatException if the pressed button's name is not a number, and
        // numbers other than 1 to 4 store and load nothing.
        int busnumber = int.Parse(UIButton.current.name);
        
        Debug.Log("Current Bus >>"+busnumber);

        if (busnumber==1)
        {
            PlayerPrefs.SetInt("Metrobuss", 1);
            Application.LoadLevel("Track");
        }
        if (busnumber==2)
        {
            PlayerPrefs.SetInt("Metrobuss", 2);
            Application.LoadLevel("Track");
        }
        if (busnumber==3)
        {
            PlayerPrefs.SetInt("Metrobuss", 3);
            Application.LoadLevel("Track");

        }
        if (busnumber==4)
        {
            PlayerPrefs.SetInt("Metrobuss", 4);
            Application.LoadLevel("Track");
        }
    }
    public void levelMethod()
    {
        // Accepted only up to the unlocked level: with levelLocked 3, pressing 5 leaves
        // Currentlevel unchanged. No scene is loaded here.
        int lvlnumber = int.Parse(UIButton.current.name);
        
        Debug.Log("Current level >>" + lvlnumber);
        if (lvlnumber<=PlayerPrefs.GetInt("levelLocked"))
        {
            PlayerPrefs.SetInt("Currentlevel", lvlnumber);
        }
    }


    public void quitYes()
    {
        Application.Quit();
    }
    public void quitNo()
    {
        menupannel.SetActive(true);
    }
    /// <summary>
    /// Yielding the AsyncOperation resumes the coroutine only after level1 has finished loading.
    /// </summary>
    IEnumerator Load()
    {
        AsyncOperation async = Application.LoadLevelAsync("level1");
        yield return async;
    }

    public void rateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.boatgame&hl=en");
    }
    public void moreGames()
    {
        Application.OpenURL("https://play.google.com/store/search?q=examplegames&hl=en");
    }
    public void backButton()
    {
        menupannel.SetActive(true);
    }
    public void backButton2()
    {
        levelPanel.SetActive(false);
    }
}
