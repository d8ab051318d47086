using UnityEngine;

/// <summary>
/// The level timer on "TimerBg". While b_IsTimeEnable is set it counts down the minutes, seconds
/// and milliseconds that DisableDialog resets, in scaled time, so a paused game does not count. At
/// 0:00 it turns itself off and raises b_IsGameOver, which GameController turns into the game-over
/// dialog.
/// </summary>
public class LevelTimer : MonoBehaviour
{
	void Update ()
	{
		if (!GameManager.Instance.b_IsTimeEnable)
		{
			return;
		}
		float f_Left = GameManager.Instance.f_Munites * 60 + GameManager.Instance.f_Seconds + GameManager.Instance.f_Miliseconds / 1000 - Time.deltaTime;
		if (f_Left <= 0)
		{
			f_Left = 0;
			enabled = false;
			GameManager.Instance.b_IsGameOver = true;
		}
		GameManager.Instance.f_Munites = (int)(f_Left / 60);
		GameManager.Instance.f_Seconds = (int)(f_Left % 60);
		GameManager.Instance.f_Miliseconds = f_Left % 1 * 1000;
	}
}
