/*
 * Drives a digit-strip texture from the shared Game_control every frame. With wind_ind off, the
 * number field picks one decimal digit of range (1 is thousands, 4 is units), and the horizontal
 * texture offset moves in steps of 0.1 to show it. With wind_ind on, the vertical offset follows
 * Wind_speed instead. Update reads script_control, which Start looks up.
 */
using UnityEngine;
[System.Serializable]
public class Range_control : UnityEngine.MonoBehaviour
{
	public Game_control script_control;
	private float range;
	private float Distance;
	private Ray ray;
	private RaycastHit hit;
	public int number;
	public Vector2 offset;
	public bool wind_ind;
	public bool fl_mmo_game;
	public Range_control()
	{
		Distance = 5000;
	}

	public virtual void Start()
	{
		script_control = ((Game_control)GameObject.Find("ScriptControl").GetComponent("Game_control"));
		offset.y = 0;
		offset.x = 0;
	}

	public virtual void Update()
	{
		if (!wind_ind)
		{
			switch (number)
			{
			case 1:
				offset.x = (script_control.range - script_control.range % 1000) / 1000 * 0.1f;
				// Example: range 2345 gives (2345 − 345) / 1000 × 0.1 = 0.2. A zero thousands
				// digit hides the renderer, so no leading zero shows.
				if (offset.x == 0)
				{
					GetComponent<Renderer>().enabled = false;
				}
				else
				{
					GetComponent<Renderer>().enabled = true;
				}
				GetComponent<Renderer>().material.SetTextureOffset("_MainTex", offset);
				break;
			case 2:
				// Range 2345 gives (345 − 45) / 100 × 0.1 = 0.3. Cases 2–4 never hide the
				// renderer, so inner zeros still show.
				offset.x = (script_control.range % 1000 - script_control.range % 100) / 100 * 0.1f;
				GetComponent<Renderer>().material.SetTextureOffset("_MainTex", offset);
				break;
			case 3:
				offset.x = (script_control.range % 100 - script_control.range % 10) / 10 * 0.1f;
				GetComponent<Renderer>().material.SetTextureOffset("_MainTex", offset);
				break;
			case 4:
				// Subtracting range % 1 drops any fraction, so 2345.7 gives (5.7 − 0.7) × 0.1 =
				// 0.5.
				offset.x = (script_control.range % 10 - script_control.range % 1) / 1 * 0.1f;
				GetComponent<Renderer>().material.SetTextureOffset("_MainTex", offset);
				break;
			}
		}
		else
		{
			if (script_control.Wind_speed < 0)
			{
				// Each step is 0.142857 (one seventh). A speed of −3 gives 4/7 and −1 gives 6/7.
				offset.y = 0.142857f * (7 + script_control.Wind_speed);
			}
			else
			{
				if (script_control.Wind_speed == 0)
				{
					offset.y = 0;
				}
				else
				{
					if (script_control.Wind_speed > 0)
					{
						// A speed of 1 gives 3/7 and 3 gives 1/7. Together with 0 for calm, speeds
						// −3 to 3 land on distinct offsets.
						offset.y = -0.142857f * (script_control.Wind_speed - 4);
					}
				}
			}
			GetComponent<Renderer>().material.SetTextureOffset("_MainTex", offset);
		}
	}

	public virtual void Main()
	{
	}

}
