using UnityEngine;
using UnityEngine.UI;

public class LockInApps : MonoBehaviour
{
	void Start()
	{
		// SelectionScene reads these keys: false hides that level's lock overlay and lets
		// LoadNextlevel start it.
		// The flag is written once, on the first run, so later runs skip this block.
		if(!PlayerPrefsX.GetBool("first_time_lock_items",false))
		{
			PlayerPrefsX.SetBool("first_time_lock_items",true);

			//  Level 1 unlocked ,remaining levels locked
			PlayerPrefsX.SetBool("LEVEL_1_LOCKED",false);
			PlayerPrefsX.SetBool("LEVEL_2_LOCKED",true);
			PlayerPrefsX.SetBool("LEVEL_3_LOCKED",true);
			PlayerPrefsX.SetBool("LEVEL_4_LOCKED",true);
			PlayerPrefsX.SetBool("LEVEL_5_LOCKED",true);
			PlayerPrefsX.SetBool("LEVEL_6_LOCKED",true);
			PlayerPrefsX.SetBool("LEVEL_7_LOCKED",true);
			PlayerPrefsX.SetBool("LEVEL_8_LOCKED",true);
		}
	}
}
