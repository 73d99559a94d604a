/*
 * Sets Game_control.Wind_speed and varies it by level, read from the NextLevel preference. Start
 * picks an integer from −3 to 3 and records in naprav whether it is positive. Each frame, levels
 * 2–4 force calm. Level 8 steps the speed by one at random intervals, staying on its starting
 * side. Level 9 redraws it at random every 0.5–3 seconds. Other levels keep the starting value.
 */
using UnityEngine;
[System.Serializable]
public class Wind_control : UnityEngine.MonoBehaviour
{
	public Game_control script_control;
	public float taim_to_change;
	public float taim_change;
	public int naprav;
	public bool fl_mmo_game;
	public Wind_control()
	{
	}

	public virtual void Start()
	{
		script_control = ((Game_control)GameObject.Find("ScriptControl").GetComponent("Game_control"));
		// The integer Random.Range excludes its maximum, so this gives −3 to 3. Zero counts as
		// naprav 0.
		script_control.Wind_speed = Random.Range(-3, 4);
		if (script_control.Wind_speed > 0)
		{
			naprav = 1;
		}
		else
		{
			naprav = 0;
		}
	}

	public virtual void Update()
	{
		// The timer runs on every level, but only levels 8 and 9 reset it. The first change waits
		// for the initial taim_change.
		taim_to_change = taim_to_change + Time.deltaTime;
		switch (PlayerPrefs.GetInt("NextLevel"))
		{
		case 2:
		case 3:
		case 4:
			script_control.Wind_speed = 0;
			break;
		case 8:
			if (taim_to_change > taim_change)
			{
				// Each change is ±1 with equal odds. naprav 0 keeps the speed within −3 to 0, and
				// naprav 1 keeps it within 0 to 3.
				if (naprav == 0)
				{
					if (Random.Range(0, 2) == 0)
					{
						script_control.Wind_speed = script_control.Wind_speed - 1;
						if (script_control.Wind_speed < -3)
						{
							script_control.Wind_speed = -3;
						}
					}
					else
					{
						script_control.Wind_speed = script_control.Wind_speed + 1;
						if (script_control.Wind_speed > 0)
						{
							script_control.Wind_speed = 0;
						}
					}
				}
				else
				{
					if (Random.Range(0, 2) == 0)
					{
						script_control.Wind_speed = script_control.Wind_speed + 1;
						if (script_control.Wind_speed > 3)
						{
							script_control.Wind_speed = 3;
						}
					}
					else
					{
						script_control.Wind_speed = script_control.Wind_speed - 1;
						if (script_control.Wind_speed < 0)
						{
							script_control.Wind_speed = 0;
						}
					}
				}
				taim_to_change = 0;
				// The integer overload gives whole seconds, 4 to 9.
				taim_change = Random.Range(4, 10);
			}
			break;
		case 9:
			if (taim_to_change > taim_change)
			{
				if (naprav == 1)
				{
					// Draws 0–3 when naprav is 1.
					script_control.Wind_speed = Random.Range(0, 4);
				}
				else
				{
					script_control.Wind_speed = Random.Range(0, -4);
				}
				taim_to_change = 0;
				taim_change = Random.Range(0.5f, 3);
				if (script_control.Wind_speed == 0)
				{
					// A calm pick lasts 2.5–5 seconds instead of 0.5–3.
					taim_change = taim_change + 2;
				}
			}
			break;
		}
	}

	public virtual void Main()
	{
	}

}
