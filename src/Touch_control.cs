/*
 * Turns touch and mouse input into aiming changes on the shared Game_control. Touch input is only
 * read while type_optic is 1. Touches drive a virtual joystick in the lower left that moves the
 * target transform within fixed bounds. New touches in bands along the right edge fire, spend a
 * tablet or bullet, or toggle the test-shot flag. A mouse press inside one of two screen regions
 * starts a drag that sets Offset (vertical drag) or Offset_grav (horizontal drag) up to three
 * steps away from the value at the press. OnGUI draws the joystick ring and knob from JoyCoord,
 * which Update stores in GUI coordinates.
 */
using UnityEngine;
[System.Serializable]
public class Touch_control : UnityEngine.MonoBehaviour
{
	public Game_control script_control;
	/// <summary>
	/// Set to 1 from press to release, so each mouse press is handled only once per hold.
	/// </summary>
	private int flag_mouse_down;
	private int flag_opt_control;
	/// <summary>
	/// Non-zero while a wind-offset drag is in progress; cleared on mouse release.
	/// </summary>
	private int flag_wind_offset;
	private int flag_grav_offset;
	/// <summary>
	/// Absolute drag distance in pixels along the axis of the active drag.
	/// </summary>
	private int bias;
	/// <summary>
	/// The offset value at the press, truncated to int. Each drag result is computed from it, not
	/// from the current value.
	/// </summary>
	private int start_offset;
	public Vector2 Coord;
	public Vector2 Coord_Camera;
	public Texture TextureJoyRound;
	public Texture TextureJoyTarget;
	public Rect JoyRoundRect;
	public Rect JoyTargetRect;
	/// <summary>
	/// Resting knob position. Whenever JoyCoord differs from it, the joystick counts as deflected
	/// and moves the target.
	/// </summary>
	public Vector2 JoyCoordStart;
	public Vector2 JoyCoord;
	/// <summary>
	/// Index of the touch that last moved the knob. Only the release of that index recentres it.
	/// </summary>
	public int NumberJoy;
	public Vector2 Coord2;
	public Transform target;
	/// <summary>
	/// Last offset value seen during a drag, used to raise fl_click when the value changes.
	/// </summary>
	public int prev_bias;
	public bool fl_mmo_game;
	public Touch_control()
	{
	}

	public virtual void Start()
	{
		script_control = ((Game_control)GameObject.Find("ScriptControl").GetComponent("Game_control"));
		// Sizes come from screen height, so the ring stays square. On a 1920×1080 screen the ring
		// is 324 px wide, centred at (384, 918) with y measured down from the top, and the knob is
		// 86.4 px.
		JoyRoundRect.width = Screen.height * 0.3f;
		JoyRoundRect.height = JoyRoundRect.width;
		JoyRoundRect.x = Screen.width * 0.2f - JoyRoundRect.width * 0.5f;
		JoyRoundRect.y = Screen.height * 0.85f - JoyRoundRect.height * 0.5f;
		JoyTargetRect.width = Screen.height * 0.08f;
		JoyTargetRect.height = JoyTargetRect.width;
		JoyCoordStart.x = Screen.width * 0.2f;
		JoyCoordStart.y = Screen.height * 0.85f;
		JoyCoord.x = JoyCoordStart.x;
		JoyCoord.y = JoyCoordStart.y;
		if (fl_mmo_game == true)
		{
			// In multiplayer the usable tablet count is the stored Tablet preference, capped at
			// six.
			script_control.pils_count_mmo = PlayerPrefs.GetInt("Tablet");
			if (script_control.pils_count_mmo > 6)
			{
				script_control.pils_count_mmo = 6;
			}
		}
	}

	public virtual void Update()
	{
		if (script_control.type_optic == 1)
		{
			int i = 0;
			while (i < Input.touchCount)
			{
				// Touch positions have their origin at the bottom left, so this is the
				// bottom-right corner (y under 20%, x over 82%). Only a touch that has just begun
				// fires.
				if (Input.GetTouch(i).phase == TouchPhase.Began && Input.GetTouch(i).position.y > Screen.height * 0 && Input.GetTouch(i).position.y < Screen.height * 0.2f && Input.GetTouch(i).position.x > Screen.width * 0.82f && Input.GetTouch(i).position.x < Screen.width * 1)
				{
					script_control.fl_fire = 1;
				}
				// A moving or held touch in the lower 40% of the left half steers the joystick.
				// Its y is flipped to top-left GUI space to match JoyCoordStart and the OnGUI
				// rectangles.
				if ((Input.GetTouch(i).phase == TouchPhase.Moved || Input.GetTouch(i).phase == TouchPhase.Stationary) && Input.GetTouch(i).position.y > Screen.height * 0 && Input.GetTouch(i).position.y < Screen.height * 0.4f && Input.GetTouch(i).position.x > Screen.width * 0 && Input.GetTouch(i).position.x < Screen.width * 0.5f)
				{
					NumberJoy = i;
					JoyCoord.x = Input.GetTouch(i).position.x;
					JoyCoord.y = Screen.height - Input.GetTouch(i).position.y;
				}
				if (Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled)
				{
					// Releasing any other touch leaves the knob where it is.
					if (i == NumberJoy)
					{
						JoyCoord.x = JoyCoordStart.x;
						JoyCoord.y = JoyCoordStart.y;
					}
				}
				// The band at 41–57% height on the right edge spends a tablet. Single player draws
				// from the stored Tablet count; multiplayer draws from pils_count_mmo and also
				// lowers the stored count. While fl_tablet_act is true, further taps do nothing.
				if (Input.GetTouch(i).phase == TouchPhase.Began && Input.GetTouch(i).position.y > Screen.height * 0.41f && Input.GetTouch(i).position.y < Screen.height * 0.57f && Input.GetTouch(i).position.x > Screen.width * 0.85f && Input.GetTouch(i).position.x < Screen.width * 1)
				{
					if (!(fl_mmo_game))
					{
						if (PlayerPrefs.GetInt("Tablet") > 0 && script_control.fl_tablet_act == false)
						{
							PlayerPrefs.SetInt("Tablet", PlayerPrefs.GetInt("Tablet") - 1);
							script_control.fl_tablet_act = true;
						}
					}
					else
					{
						if (script_control.pils_count_mmo > 0 && script_control.fl_tablet_act == false)
						{
							PlayerPrefs.SetInt("Tablet", PlayerPrefs.GetInt("Tablet") - 1);
							script_control.pils_count_mmo = script_control.pils_count_mmo - 1;
							script_control.fl_tablet_act = true;
						}
					}
				}
				if (Input.GetTouch(i).phase == TouchPhase.Began && Input.GetTouch(i).position.y > Screen.height * 0.28f && Input.GetTouch(i).position.y < Screen.height * 0.41f && Input.GetTouch(i).position.x > Screen.width * 0.85f && Input.GetTouch(i).position.x < Screen.width * 1)
				{
					// The bullet band at 28–41% height works only outside multiplayer.
					if (!(fl_mmo_game) && PlayerPrefs.GetInt("Bullet") > 0 && script_control.fl_bullet_act == false)
					{
						PlayerPrefs.SetInt("Bullet", PlayerPrefs.GetInt("Bullet") - 1);
						script_control.fl_bullet_act = true;
					}
				}
				// Each new touch in the band at 59–80% height flips fl_test_shot_act.
				if (Input.GetTouch(i).phase == TouchPhase.Began && Input.GetTouch(i).position.y > Screen.height * 0.59f && Input.GetTouch(i).position.y < Screen.height * 0.8f && Input.GetTouch(i).position.x > Screen.width * 0.82f && Input.GetTouch(i).position.x < Screen.width * 1)
				{
					if (script_control.fl_test_shot_act == true)
					{
						script_control.fl_test_shot_act = false;
					}
					else
					{
						script_control.fl_test_shot_act = true;
					}
				}
				i = i + 1;
			}
			// Movement grows with the cube of the knob's deflection and keeps its sign, so small
			// deflections creep and large ones race. Example: with the knob 100 px left of rest, x
			// changes by −100³ × 0.000017 = −17 units per second, while 50 px gives about −2.1. A
			// knob above rest, with a smaller GUI y, raises y.
			if (JoyCoord != JoyCoordStart)
			{
				Vector3 targetPosition = target.transform.position;
				targetPosition.x = target.transform.position.x - (JoyCoordStart.x - JoyCoord.x) * (JoyCoordStart.x - JoyCoord.x) * (JoyCoordStart.x - JoyCoord.x) * Time.deltaTime * 0.000017f;
				target.transform.position = targetPosition;
				targetPosition = target.transform.position;
				targetPosition.y = target.transform.position.y + (JoyCoordStart.y - JoyCoord.y) * (JoyCoordStart.y - JoyCoord.y) * (JoyCoordStart.y - JoyCoord.y) * Time.deltaTime * 0.000017f;
				target.transform.position = targetPosition;
				// Clamps the target to x in [−64, 70] and y in [−35, 41] after each move.
				if (target.transform.position.x < -64)
				{
					targetPosition = target.transform.position;
					targetPosition.x = -64;
					target.transform.position = targetPosition;
				}
				if (target.transform.position.x > 70)
				{
					targetPosition = target.transform.position;
					targetPosition.x = 70;
					target.transform.position = targetPosition;
				}
				if (target.transform.position.y < -35)
				{
					targetPosition = target.transform.position;
					targetPosition.y = -35;
					target.transform.position = targetPosition;
				}
				if (target.transform.position.y > 41)
				{
					targetPosition = target.transform.position;
					targetPosition.y = 41;
					target.transform.position = targetPosition;
				}
			}
		}
		// A new press is only accepted with type_optic 1, but a drag already under way keeps
		// updating afterwards.
		if (Input.GetMouseButtonDown(0) && flag_mouse_down == 0 && script_control.type_optic == 1)
		{
			Coord.y = Input.mousePosition.y;
			Coord.x = Input.mousePosition.x;
			Coord_Camera.y = target.transform.position.y;
			Coord_Camera.x = target.transform.position.x;
			// The wind region (right side) and the gravity region (top centre) do not overlap, so
			// at most one drag starts per press.
			if (Input.mousePosition.y > Screen.height * 0.23f && Input.mousePosition.y < Screen.height * 0.55f && Input.mousePosition.x > Screen.width * 0.7f && Input.mousePosition.x < Screen.width * 0.92f)
			{
				flag_wind_offset = 1;
				start_offset = (int)script_control.Offset;
				prev_bias = start_offset;
			}
			if (Input.mousePosition.y > Screen.height * 0.69f && Input.mousePosition.y < Screen.height * 0.9f && Input.mousePosition.x > Screen.width * 0.38f && Input.mousePosition.x < Screen.width * 0.64f)
			{
				flag_grav_offset = 1;
				start_offset = (int)script_control.Offset_grav;
				prev_bias = start_offset;
			}
			flag_mouse_down = 1;
		}
		// Release clears both drag modes, whichever region the press started in.
		if (Input.GetMouseButtonUp(0) && flag_mouse_down == 1)
		{
			flag_mouse_down = 0;
			flag_opt_control = 0;
			flag_wind_offset = 0;
			flag_grav_offset = 0;
		}
		if (flag_wind_offset != 0)
		{
			// This runs before this frame's new Offset is written, so a change is signalled on the
			// frame after it happens.
			if (prev_bias != script_control.Offset)
			{
				script_control.fl_click = true;
				prev_bias = (int)script_control.Offset;
			}
			if (Input.mousePosition.y > Coord.y)
			{
				bias = (int)(Input.mousePosition.y - Coord.y);
			}
			else
			{
				bias = (int)(Coord.y - Input.mousePosition.y);
			}
			// The step depends on the distance thresholds 5%, 10% and 15% of screen height. On a
			// 1080-px screen, a 120 px upward drag passes 54 and 108 but not 162, giving start +
			// 2. Dragging back under 54 px does not reset Offset; it keeps the last value set.
			if (Input.mousePosition.y > Coord.y)
			{
				if (bias > Screen.height * 0.15f)
				{
					script_control.Offset = start_offset + 3;
				}
				else
				{
					if (bias > Screen.height * 0.1f)
					{
						script_control.Offset = start_offset + 2;
					}
					else
					{
						if (bias > Screen.height * 0.05f)
						{
							script_control.Offset = start_offset + 1;
						}
					}
				}
				// Only the limit on the side being dragged is enforced: at most 18 upward, at
				// least −18 downward.
				if (script_control.Offset > 18)
				{
					script_control.Offset = 18;
				}
			}
			else
			{
				if (bias > Screen.height * 0.15f)
				{
					script_control.Offset = start_offset - 3;
				}
				else
				{
					if (bias > Screen.height * 0.1f)
					{
						script_control.Offset = start_offset - 2;
					}
					else
					{
						if (bias > Screen.height * 0.05f)
						{
							script_control.Offset = start_offset - 1;
						}
					}
				}
				if (script_control.Offset < -18)
				{
					script_control.Offset = -18;
				}
			}
		}
		if (flag_grav_offset != 0)
		{
			if (prev_bias != script_control.Offset_grav)
			{
				script_control.fl_click = true;
				prev_bias = (int)script_control.Offset_grav;
			}
			if (Input.mousePosition.x > Coord.x)
			{
				bias = (int)(Input.mousePosition.x - Coord.x);
			}
			else
			{
				bias = (int)(Coord.x - Input.mousePosition.x);
			}
			// The horizontal thresholds use screen width. On a 1920-px screen they are 96, 192 and
			// 288 px.
			if (Input.mousePosition.x > Coord.x)
			{
				if (bias > Screen.width * 0.15f)
				{
					script_control.Offset_grav = start_offset + 3;
				}
				else
				{
					if (bias > Screen.width * 0.1f)
					{
						script_control.Offset_grav = start_offset + 2;
					}
					else
					{
						if (bias > Screen.width * 0.05f)
						{
							script_control.Offset_grav = start_offset + 1;
						}
					}
				}
				// Offset_grav is held within 0–20.
				if (script_control.Offset_grav > 20)
				{
					script_control.Offset_grav = 20;
				}
			}
			else
			{
				if (bias > Screen.width * 0.15f)
				{
					script_control.Offset_grav = start_offset - 3;
				}
				else
				{
					if (bias > Screen.width * 0.1f)
					{
						script_control.Offset_grav = start_offset - 2;
					}
					else
					{
						if (bias > Screen.width * 0.05f)
						{
							script_control.Offset_grav = start_offset - 1;
						}
					}
				}
				if (script_control.Offset_grav < 0)
				{
					script_control.Offset_grav = 0;
				}
			}
		}
	}

	public virtual void OnGUI()
	{
		// Nothing is drawn once the game has ended. The knob rectangle is re-centred on JoyCoord
		// every frame.
		if (script_control.type_optic == 1 && !(script_control.fl_end_game))
		{
			GUI.DrawTexture(JoyRoundRect, TextureJoyRound);
			JoyTargetRect.x = JoyCoord.x - JoyTargetRect.width * 0.5f;
			JoyTargetRect.y = JoyCoord.y - JoyTargetRect.height * 0.5f;
			GUI.DrawTexture(JoyTargetRect, TextureJoyTarget);
		}
	}

	public virtual void Main()
	{
	}

}
