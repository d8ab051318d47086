/*
 * Holds game-wide state in one shared, lazily created object. The menu scenes write values here,
 * such as the game mode and the chosen level, before they load the next scene.
 */
using UnityEngine;
public class GameManager
{
	private static GameManager instance;
	public GameObject go_SpeedText;
	public GameObject go_Level1,go_Level2,go_Level3,go_Level4,go_Level5,go_Level6,go_Level7,go_Level8;
	public GameObject go_Mission,go_MissionImage;
	public GameObject go_MainCamera;
	public GameObject go_Timer,go_Level1Camera,go_Level2Camera,go_Level3Camera,go_Level4Camera,go_Level5Camera,go_Level6Camera,go_Level7Camera,go_Tk2DCamera;

	public bool b_IsFirstTime,b_HeadLightStatus;
	public bool b_GearBoxFlag1, b_GearBoxFlag2;
	public bool b_IsDialogOpened,b_IsMenuDialogOpened;
	public bool b_IsTimeEnable;
	public bool b_IsGameOver;
	public bool b_IsDialogEnabled;

	public int i_AcceleratorValue;
	public int i_CurrentLevel=1;
	public float f_Munites;
	public float f_Seconds;
	public float f_Miliseconds;
	public GameObject[] terrain_Level;
	public int i_GameMode=1;
	public int bus_Number;
	public int current_Color=1;
	public float f_Timer;

	/// <summary>
	/// The constructor is private, so Instance is the only way to get the object.
	/// </summary>
	private GameManager()
	{
	}

	public static GameManager Instance
	{
		get
		{ 
			// The first read creates the object. A static field is not a scene object, so it
			// survives scene loads and keeps values like i_CurrentLevel between scenes.
			if(instance==null)
			{
				instance=new GameManager();
			}
			return instance;
		}
	}
}
