/*
 * Runs the main menu. On start it sets up ads once per run, layers the sprites and slides the
 * three buttons in one after another. The button handlers open store pages in the browser, start
 * career mode or page a four-entry carousel. Escape brings up a quit panel, which quit_No hides
 * again.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{
	/// <summary>
	/// Carousel position from 1 to 4; rightArrow and leftArrow keep it in that range.
	/// </summary>
	public int truck_num;
	/// <summary>
	/// Escape opens the quit panel only while this is 1, and nothing in this class changes it from
	/// 1.
	/// </summary>
	public int current_Screen;
	public GameObject[] levelpanel; 
	public GameObject[] menuPanel; 
	public GameObject[] bgs; 
	private float tween_Speed;
	public GameObject[] quit_Panel;
	// Use this for initialization
	void Start ()
	{              
		truck_num=1;
		current_Screen=1;
		tween_Speed=150;
		// The game starts on this menu, so the ads start here, once a run.
		if(!AdsHandler.Instance.FirstTimeFlag)
		{
			AdsHandler.Instance.FirstTimeFlag=true;
			AdsHandler.Instance.InitializeAds();
		}

		// The background draws at 0 and the menu panels over it at 1. The quit panel sprites draw
		// at 3, so the quit dialog covers the menu.
		bgs[0].GetComponent<tk2dSprite>().SortingOrder=0;
		menuPanel[0].GetComponent<tk2dSprite>().SortingOrder=1;
		menuPanel[1].GetComponent<tk2dSprite>().SortingOrder=1;
		menuPanel[2].GetComponent<tk2dSprite>().SortingOrder=1;
		quit_Panel[1].GetComponent<tk2dSprite>().SortingOrder=3;
		quit_Panel[2].GetComponent<tk2dSprite>().SortingOrder=3;
		quit_Panel[3].GetComponent<tk2dSprite>().SortingOrder=3;

		// Each button slides to x = 2.25 after a delay of 0.25, 0.5 or 0.75 seconds, so they
		// arrive staggered.
		iTween.MoveTo(GameObject.Find("BtnPlay"),iTween.Hash("x",2.25f,"speed",tween_Speed*Time.deltaTime,"delay",0.25f,"easetype",iTween.EaseType.easeOutQuad));
		iTween.MoveTo(GameObject.Find("BtnFun"),iTween.Hash("x",2.25f,"speed",tween_Speed*Time.deltaTime,"delay",0.5f,"easetype",iTween.EaseType.easeOutQuad));
		iTween.MoveTo(GameObject.Find("BtnRate"),iTween.Hash("x",2.25f,"speed",tween_Speed*Time.deltaTime,"delay",0.75f,"easetype",iTween.EaseType.easeOutQuad));
	
	}		      
	
	
	void RateBtnUp()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=com.renbebex.motor.boat.simulator");		
	}

	void FunBtnUp()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=RenbeBex&hl=en");
	}

	void CareerModeUp()
	{
		// Mode 1 is stored on the shared GameManager before scene 1 loads, so the next scene can
		// read it.
		GameManager.Instance.i_GameMode=1;
		Application.LoadLevel(1);
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKey(KeyCode.Escape))
		{
	
			if(current_Screen==1)
			{
				// Scaling Quitpanel up to 1 shows it, and the three menu panels are turned off;
				// quit_No undoes both.
				iTween.ScaleTo(GameObject.Find("Quitpanel"),iTween.Hash("x",1,"y",1,"speed",100*Time.deltaTime,"delay",0.1f,"easetype",iTween.EaseType.linear));
				menuPanel[0].SetActive(false);
				menuPanel[1].SetActive(false);
				menuPanel[2].SetActive(false);
			}
			
		}
		
	}
	
	void rightArrow()
	{
		// Example: at 4 a press gives 5, which fails the check, so the value is set back to 4 and
		// nothing moves. From 1 to 2, the strip moves 14 units left.
		truck_num=truck_num+1;
		if(truck_num<=4)
		{

			iTween.MoveTo(GameObject.Find("Experiment"),iTween.Hash("x",GameObject.Find("Experiment").transform.position.x-14,"time",0.2f,"easetype",iTween.EaseType.easeOutElastic));
		}
		else
		{
			truck_num=4;
		}
	}
	
	void leftArrow()
	{
		// This mirrors rightArrow: the strip moves 14 units right, and a press at 1 leaves the
		// value at 1.
		truck_num=truck_num-1;
		if(truck_num>=1)
		{

			iTween.MoveTo(GameObject.Find("Experiment"),iTween.Hash("x",GameObject.Find("Experiment").transform.position.x+14,"time",0.2f,"easetype",iTween.EaseType.easeOutElastic));
		}
		else
		{
			truck_num=1;
		}
	}
	
	private void quit_Yes()
	{
		Application.Quit();
	}
	
	void quit_No()
	{
		Debug.Log("Scale to 0 >>");
		// Scaling to 0 hides the quit panel again, and the menu panels come back on.
		iTween.ScaleTo(GameObject.Find("Quitpanel"),iTween.Hash("x",0,"y",0,"speed",100*Time.deltaTime,"delay",0.1f,"easetype",iTween.EaseType.linear));
		menuPanel[0].SetActive(true);
		menuPanel[1].SetActive(true);
		menuPanel[2].SetActive(true);
	}
}
