/*
 * Shows the level select screen. Each lock overlay is hidden when that level's saved
 * LEVEL_n_LOCKED flag is false, the eight level cards slide into place, and an interstitial ad is
 * requested. Picking an unlocked level records it on GameManager and loads the next scene. Back
 * and Escape return to the previous scene.
 */
using UnityEngine;

public class SelectionScene : MonoBehaviour
{
	// Use this for initialization
	public GameObject[] locked;
	public GameObject loading; 
	void Start ()
	{
		// locked has no entry for level 1. Index k holds the overlay for level k+2, so locked[0]
		// is level 2 and locked[6] is level 8.
		if(!PlayerPrefsX.GetBool("LEVEL_2_LOCKED"))
		{
			locked[0].SetActive(false);
		}
		if(!PlayerPrefsX.GetBool("LEVEL_3_LOCKED"))
		{
			locked[1].SetActive(false);
		}
		if(!PlayerPrefsX.GetBool("LEVEL_4_LOCKED"))
		{
			locked[2].SetActive(false);
		}
		if(!PlayerPrefsX.GetBool("LEVEL_5_LOCKED"))
		{
			locked[3].SetActive(false);
		}
		if(!PlayerPrefsX.GetBool("LEVEL_6_LOCKED"))
		{
			locked[4].SetActive(false);
		}
		if(!PlayerPrefsX.GetBool("LEVEL_7_LOCKED"))
		{
			locked[5].SetActive(false);
		}
		if(!PlayerPrefsX.GetBool("LEVEL_8_LOCKED"))
		{
			locked[6].SetActive(false);
		}
		// Two rows of four cards at x = -2, -0.65, 0.65 and 2, sliding at a fixed 200/60 units a
		// second, whatever the frame rate.
		iTween.MoveTo(GameObject.Find("Level1"),iTween.Hash("x",-2f,"delay",0f,"speed",200/60f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("Level2"),iTween.Hash("x",-0.65f,"delay",0f,"speed",200/60f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("Level3"),iTween.Hash("x",0.65f,"delay",0f,"speed",200/60f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("Level4"),iTween.Hash("x",2f,"delay",0f,"speed",200/60f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("Level5"),iTween.Hash("x",-2f,"delay",0f,"speed",200/60f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("Level6"),iTween.Hash("x",-0.65f,"delay",0f,"speed",200/60f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("Level7"),iTween.Hash("x",0.65f,"delay",0f,"speed",200/60f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("Level8"),iTween.Hash("x",2f,"delay",0f,"speed",200/60f,"easetype",iTween.EaseType.linear));	
		// The interstitial is requested every time this scene starts.
		AdsHandler.Instance.ShowAdmobInterstitial();

	}      
	
	private void LoadNextlevel(int pNum)
	{
		// A locked level does nothing. For pNum 3, the key read is LEVEL_3_LOCKED.
		if(PlayerPrefsX.GetBool("LEVEL_"+pNum+"_LOCKED"))
		{
		}
		else
		{
			// The level is stored before the load, so the next scene in build order can read which
			// level was picked.
			GameManager.Instance.i_CurrentLevel=pNum;
			Application.LoadLevel(Application.loadedLevel+1);
			loading.SetActive(true);
		}
		
	}

	public void arrowmethod()
	{


	}

	void BackBtnUp()
	{	
		// Goes back one scene in build order, the same as Escape in Update.
		Application.LoadLevel(Application.loadedLevel-1);
	}
	// Update is called once per frame
	void Update ()
	{
		if(Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel(Application.loadedLevel-1);
		}
	}
}
