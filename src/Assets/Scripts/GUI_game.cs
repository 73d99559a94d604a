/*
 * Drives the in-level heads-up display for single-player and multiplayer matches: a help screen
 * until the first click, multiplayer status screens, the optic switch and menu buttons, an
 * animated pulse indicator, and the end-of-level score sheet. Start finds the shared Game_control
 * component and picks localized textures. FixedUpdate advances the pulse animation and the
 * post-game countdown. OnGUI draws whichever screen the shared flags call for, reading
 * Game_control and the static fields on Multiplayer, and writing back the optic type and, on a
 * loss, the complexity. Numbers are drawn one glyph at a time by sliding a one-tenth-wide UV
 * window across TextureFont.
 */
using System;

[Serializable]
public class GUI_game : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUIStyle ButtonSkin;
	/// <summary>
	/// Start replaces any inspector value with the Game_control found on the scene object named
	/// ScriptControl. FixedUpdate and OnGUI dereference it on every call, so it must resolve before
	/// either one runs.
	/// </summary>
	public Game_control script_control;
	/// <summary>
	/// Starts true and turns false on the first left click that OnGUI sees. While it is true, the
	/// help screen hides every other screen.
	/// </summary>
	public bool fl_download_window = true;
	/// <summary>
	/// Help images; OnGUI picks one by the ArcadeMod preference. Start always loads both, replacing
	/// any inspector values.
	/// </summary>
	public UnityEngine.Texture TextureDownloadArc;
	public UnityEngine.Texture TextureDownloadSim;
	/// <summary>
	/// Drawn beneath the help image. Only the Russian branch of Start loads it; otherwise the
	/// inspector value stays.
	/// </summary>
	public UnityEngine.Texture TextureDownloadComplete;
	/// <summary>
	/// Start loads this and the server-busy texture only when fl_mmo_game is true.
	/// </summary>
	public UnityEngine.Texture TextureWaitPlayer;
	public UnityEngine.Texture TextureDisconnect;
	public UnityEngine.Texture TextureServerBusy;
	public UnityEngine.Texture BlackTexture;
	/// <summary>
	/// Rect for the empty-label button on the disconnect and server-busy screens, resized from the
	/// screen height on every draw.
	/// </summary>
	public UnityEngine.Rect MMO_Button;
	/// <summary>
	/// Moved when the optic is switched: x and y are zeroed for type 0 and restored from
	/// start_optic_position for type 1.
	/// </summary>
	public UnityEngine.Transform target;
	/// <summary>
	/// Score-sheet background. Start loads a multiplayer or single-player version by fl_mmo_game,
	/// except English single-player, which keeps the inspector value.
	/// </summary>
	public UnityEngine.Texture TextureEndGame;
	/// <summary>
	/// Digit strip read ten glyphs across, so digit d starts near u = d * 0.1. The drawing code
	/// subtracts a small amount from that start before sampling a 0.1-wide window.
	/// </summary>
	public UnityEngine.Texture TextureFont;
	public UnityEngine.Texture TextureStars;
	public UnityEngine.Texture TextureFail;
	public UnityEngine.Texture TextureRPGFail;
	/// <summary>
	/// Loaded by Start whatever the language setting.
	/// </summary>
	public UnityEngine.Texture TextureRPGFailMMO;
	public UnityEngine.Texture TextureMMOWIN;
	public UnityEngine.Texture TextureBino;
	public UnityEngine.Texture TextureScope;
	public UnityEngine.Texture TextureMenu;
	/// <summary>
	/// Where target sat before it was last centred. Start captures it, and each switch to optic
	/// type 0 refreshes it, so switching back returns target there.
	/// </summary>
	public UnityEngine.Vector3 start_optic_position;
	/// <summary>
	/// Seconds into the current pulse cycle; reset to 0 once it exceeds script_control.Pulse.
	/// </summary>
	public float taim_pulse = 0;
	public UnityEngine.Transform pulse_ring_1;
	public UnityEngine.Transform pulse_ring_2;
	public UnityEngine.Transform pulse_ind;
	public UnityEngine.Transform green_zone;
	public UnityEngine.Transform green_ring;
	/// <summary>
	/// Remaining seconds for green_ring. It only counts down while that renderer is enabled, and
	/// this class only ever hides the ring.
	/// </summary>
	public float taim_green_ring = 0;
	/// <summary>
	/// Z angle in degrees for pulse_ind. The pulse windows force it to -50 and -59; otherwise it
	/// ramps up to a cap of 58.
	/// </summary>
	public int pulse_target = 0;
	public UnityEngine.Quaternion rotation;
	/// <summary>
	/// Rate factor for easing pulse_ind, chosen by the current pulse phase.
	/// </summary>
	public float speed_lerp = 0;
	/// <summary>
	/// Seconds before the end screen's Menu button works. Start sets it to 7 or 0, and FixedUpdate
	/// counts it down only after the game ends.
	/// </summary>
	public float taim_after_end = 7;
	/// <summary>
	/// Length of the waiting count. Subtracting Multiplayer.taim_no_start_game from it gives the
	/// whole seconds already waited.
	/// </summary>
	public int taim_wait_connect = 60;
	public UnityEngine.Rect rect_offset;
	public UnityEngine.Rect OffsetRect;
	public float temp = 0;
	public int j = 0;
	/// <summary>
	/// Read by Start when choosing textures and by OnGUI when choosing screens, so it has to be set
	/// before Start runs.
	/// </summary>
	public bool fl_mmo_game = false;
	/// <summary>
	/// Tens and ones digit cells of the waiting-screen counter.
	/// </summary>
	public UnityEngine.Rect MenuScore1Rect;
	public UnityEngine.Rect MenuScore2Rect;
	public UnityEngine.Rect EndGameRect;
	/// <summary>
	/// Reused for every digit cell, star and banner on both end sheets; each block sets all four
	/// fields it needs before drawing.
	/// </summary>
	public UnityEngine.Rect NumberRect;
	/// <summary>
	/// Scratch for digit drawing. number_output holds the value, n_symbol the decimal place, and
	/// number first the power of ten and then the UV offset.
	/// </summary>
	public int n_symbol = 0;
	public float number_output = 0;
	public float number = 0;
	/// <summary>
	/// Set to 1 when the matching player wins on the multiplayer sheet. Nothing in this class
	/// clears them, so a value set once carries into later frames.
	/// </summary>
	public int p1_win = 0;
	public int p2_win = 0;
	
	
	public virtual void  Start()
	{
		// If no object named ScriptControl exists, Find returns null and this line throws.
		script_control = (Game_control) UnityEngine.GameObject.Find("ScriptControl").GetComponent("Game_control");
		// Seeds the restore point, so a switch to optic type 1 before any switch to type 0 leaves
		// target where it started.
		start_optic_position = target.transform.position;
		TextureRPGFailMMO = (UnityEngine.Texture) UnityEngine.Resources.Load("Textures/GUI_level/rpg");
		// A stored value of 1 selects the Russian texture paths; any other value, including a
		// missing key, uses the English branch.
		if (UnityEngine.PlayerPrefs.GetInt("RU") == 1)
		{
			TextureFail = (UnityEngine.Texture) UnityEngine.Resources.Load("Textures/GUI_level/ru_target_lost");
			TextureRPGFail = (UnityEngine.Texture) UnityEngine.Resources.Load("Textures/GUI_level/ru_RPG_lost");
			TextureDownloadArc = (UnityEngine.Texture) UnityEngine.Resources.Load("Textures/GUI_level/ru_help_screen_1");
			TextureDownloadSim = (UnityEngine.Texture) UnityEngine.Resources.Load("Textures/GUI_level/ru_help_screen_2");
			TextureDownloadComplete = (UnityEngine.Texture) UnityEngine.Resources.Load("Textures/GUI_level/ru_ready_screen");
			// fl_mmo_game is read here, so an inspector or scene value must already be in place
			// when Start runs.
			if (fl_mmo_game)
			{
				TextureWaitPlayer = (UnityEngine.Texture) UnityEngine.Resources.Load("Textures/GUI_level/ru_opponent_wait");
				TextureDisconnect = (UnityEngine.Texture) UnityEngine.Resources.Load("Textures/GUI_level/ru_lost");
				TextureServerBusy = (UnityEngine.Texture) UnityEngine.Resources.Load("Textures/GUI_level/ru_server");
				TextureEndGame = (UnityEngine.Texture) UnityEngine.Resources.Load("Textures/GUI_level/ru_mp_score");
				TextureMMOWIN = (UnityEngine.Texture) UnityEngine.Resources.Load("Textures/GUI_level/ru_winner");
			}
			else
			{
				TextureEndGame = (UnityEngine.Texture) UnityEngine.Resources.Load("Textures/GUI_level/ru_score");
			}
		}
		else
		{
			// The English branch loads only the help images and the multiplayer set. TextureFail,
			// TextureRPGFail, TextureDownloadComplete and the single-player TextureEndGame keep
			// their inspector values.
			TextureDownloadArc = (UnityEngine.Texture) UnityEngine.Resources.Load("Textures/GUI_level/help_screen_1");
			TextureDownloadSim = (UnityEngine.Texture) UnityEngine.Resources.Load("Textures/GUI_level/help_screen_2");
			if (fl_mmo_game)
			{
				TextureWaitPlayer = (UnityEngine.Texture) UnityEngine.Resources.Load("Textures/GUI_level/opponent_wait");
				TextureDisconnect = (UnityEngine.Texture) UnityEngine.Resources.Load("Textures/GUI_level/lost");
				TextureServerBusy = (UnityEngine.Texture) UnityEngine.Resources.Load("Textures/GUI_level/server");
				TextureEndGame = (UnityEngine.Texture) UnityEngine.Resources.Load("Textures/GUI_level/mp_score");
				TextureMMOWIN = (UnityEngine.Texture) UnityEngine.Resources.Load("Textures/GUI_level/winner");
			}
		}
		// With the bonus preference at 0, the player waits 7 seconds after the game ends before
		// Menu works; any other value enables Menu at once. OnGUI applies the 1.2 score factor
		// only when the value is exactly 1.
		if (UnityEngine.PlayerPrefs.GetInt("Bonus_donate_score") == 0)
		{
			taim_after_end = 7;
		}
		else
		{
			taim_after_end = 0;
		}
	}
	
	
	public virtual void  FixedUpdate()
	{
		// Counts down only after fl_end_game is set and stops once it reaches zero or below. For
		// example, with a 0.02 fixed step, 7 seconds takes 350 steps.
		if (!(taim_after_end <= 0))
		{
			if (script_control.fl_end_game == true)
			{
				taim_after_end -= UnityEngine.Time.fixedDeltaTime;
			}
		}
		taim_pulse += UnityEngine.Time.fixedDeltaTime;
		// Ramps from the previous value by adding taim_pulse * 4, then truncates toward zero. For
		// example, from -59 at taim_pulse 0.52 it gives -56.92, which becomes -56; at 0.54 it
		// gives -53.84, which becomes -53. The next lines cap it at 58.
		pulse_target = (int) (pulse_target + taim_pulse * 4);
		if (pulse_target > 58)
		{
			pulse_target = 58;
		}
		// The green zone's Z angle follows Green_zone_number on every step.
		green_zone.transform.rotation = UnityEngine.Quaternion.Euler(0.0f, 180.0f, script_control.Green_zone_number);
		// Phase one, 0 < t < 0.2: overrides the ramp with -50, shows ring 1 and eases quickly.
		if (!(taim_pulse <= 0) && !(taim_pulse >= 0.2f))
		{
			speed_lerp = 6.0f;
			pulse_target = - 50;
			pulse_ring_1.GetComponent<UnityEngine.Renderer>().enabled = true;
		}
		else
		{
			pulse_ring_1.GetComponent<UnityEngine.Renderer>().enabled = false;
		}
		// Phase two, 0.25 < t < 0.5: -59, ring 2 and rate 10. Between 0.2 and 0.25 no value is
		// forced, so the ramp runs and the rate stays at 6.
		if (!(taim_pulse <= 0.25f) && !(taim_pulse >= 0.5f))
		{
			speed_lerp = 10.0f;
			pulse_target = - 59;
			pulse_ring_2.GetComponent<UnityEngine.Renderer>().enabled = true;
		}
		else
		{
			pulse_ring_2.GetComponent<UnityEngine.Renderer>().enabled = false;
			// Past 0.5 the indicator snaps rather than eases, so this rate is used only in the
			// step where taim_pulse has just been reset to zero.
			if (!(taim_pulse <= 0.5f))
			{
				speed_lerp = 2.5f;
			}
		}
		// Hides green_ring once its timer drops below zero; nothing here shows it again or sets
		// the timer.
		if (green_ring.GetComponent<UnityEngine.Renderer>().enabled == true)
		{
			taim_green_ring -= UnityEngine.Time.fixedDeltaTime;
			if ((taim_green_ring < 0))
			{
				green_ring.GetComponent<UnityEngine.Renderer>().enabled = false;
			}
		}
		// The reset comes after the phase checks, so the step that passes Pulse still uses the old
		// time for those checks.
		if (taim_pulse > script_control.Pulse)
		{
			taim_pulse = 0;
		}
		// Escape loads the Menu scene from any state, including the help screen and end screens.
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			UnityEngine.Application.LoadLevel("Menu");
		}
		// For the first half second the indicator closes fixedDeltaTime * speed_lerp of the
		// remaining angle each step, for example 0.02 * 6 = 0.12. After that it jumps straight to
		// pulse_target, so it tracks the ramp exactly.
		rotation = UnityEngine.Quaternion.Euler(0.0f, 180.0f, pulse_target);
		if (!(taim_pulse > 0.5f))
		{
			pulse_ind.transform.rotation = UnityEngine.Quaternion.Lerp(pulse_ind.transform.rotation, rotation, UnityEngine.Time.fixedDeltaTime * speed_lerp);
		}
		else
		{
			pulse_ind.transform.rotation = rotation;
		}
	}
	
	
	public virtual void  OnGUI()
	{
		// Any left click dismisses the help screen, wherever it lands. Because this check comes
		// before drawing, the help screen is not drawn in the frame of the click.
		if (UnityEngine.Input.GetMouseButtonDown(0) && fl_download_window == true)
		{
			fl_download_window = false;
		}
		if (fl_download_window == true)
		{
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), BlackTexture);
			if (UnityEngine.PlayerPrefs.GetInt("ArcadeMod") == 1)
			{
				// The image is 1.1 screen widths wide and shifted left by 0.05 widths, so it
				// overhangs both sides equally. It is width * 0.6024097 tall and centred
				// vertically. On a 1000x600 screen that is (-50, -1.2, 1100, 602.4).
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(- UnityEngine.Screen.width * 0.05f, ((float) UnityEngine.Screen.height) / 2 - UnityEngine.Screen.width / (1.0f / 0.6024097f) / 2, UnityEngine.Screen.width * 1.1f, UnityEngine.Screen.width / (1.0f / 0.6024097f)), TextureDownloadArc);
			}
			else
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(- UnityEngine.Screen.width * 0.05f, ((float) UnityEngine.Screen.height) / 2 - UnityEngine.Screen.width / (1.0f / 0.6024097f) / 2, UnityEngine.Screen.width * 1.1f, UnityEngine.Screen.width / (1.0f / 0.6024097f)), TextureDownloadSim);
			}
			// A strip half the screen wide and a quarter as tall as it is wide, centred
			// horizontally, with its bottom on the help image's bottom edge. On 1000x600 that is
			// 500x125 at (250, 476.2).
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(((float) UnityEngine.Screen.width) / 2 - UnityEngine.Screen.width * 0.5f / 2, ((float) UnityEngine.Screen.height) / 2 + UnityEngine.Screen.width / (1.0f / 0.6024097f) / 2 - UnityEngine.Screen.width * 0.5f / 4, UnityEngine.Screen.width * 0.5f, UnityEngine.Screen.width * 0.5f / 4), TextureDownloadComplete);
		}
		else
		{
			// Screens are chosen in this order: disconnect, server busy, waiting for opponent,
			// then the play HUD. The first three appear only when fl_mmo_game is true.
			if (Multiplayer.fl_disconnect == true && fl_mmo_game == true)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), BlackTexture);
				// A square panel half the screen width on each side, centred on the screen.
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(((float) UnityEngine.Screen.width) / 2 - ((float) UnityEngine.Screen.width) / 4, ((float) UnityEngine.Screen.height) / 2 - ((float) UnityEngine.Screen.width) / 4, ((float) UnityEngine.Screen.width) / 2, ((float) UnityEngine.Screen.width) / 2), TextureDisconnect);
				// The button is sized from the screen height and placed 0.13 screen widths below
				// the centre line. Its label is empty, so the panel art carries the text.
				MMO_Button.width = UnityEngine.Screen.height * 0.27f;
				MMO_Button.height = UnityEngine.Screen.height * 0.09f;
				MMO_Button.x = UnityEngine.Screen.width * 0.5f - MMO_Button.width * 0.5f;
				MMO_Button.y = ((float) UnityEngine.Screen.height) / 2 + UnityEngine.Screen.width * 0.13f;
				if (UnityEngine.GUI.Button(MMO_Button, string.Empty))
				{
					UnityEngine.Application.LoadLevel("Menu");
				}
			}
			else
			{
				// Same layout and Menu button as the disconnect screen, with the server-busy
				// panel.
				if (Multiplayer.fl_server_busy == true && fl_mmo_game == true)
				{
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), BlackTexture);
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(((float) UnityEngine.Screen.width) / 2 - ((float) UnityEngine.Screen.width) / 4, ((float) UnityEngine.Screen.height) / 2 - ((float) UnityEngine.Screen.width) / 4, ((float) UnityEngine.Screen.width) / 2, ((float) UnityEngine.Screen.width) / 2), TextureServerBusy);
					MMO_Button.width = UnityEngine.Screen.height * 0.27f;
					MMO_Button.height = UnityEngine.Screen.height * 0.09f;
					MMO_Button.x = UnityEngine.Screen.width * 0.5f - MMO_Button.width * 0.5f;
					MMO_Button.y = ((float) UnityEngine.Screen.height) / 2 + UnityEngine.Screen.width * 0.13f;
					if (UnityEngine.GUI.Button(MMO_Button, string.Empty))
					{
						UnityEngine.Application.LoadLevel("Menu");
					}
				}
				else
				{
					UnityEngine.Rect UV_number;
					// While status_mmo is 0 in multiplayer, shows the waiting panel with a
					// two-digit count of seconds waited.
					if (Multiplayer.status_mmo == 0 && fl_mmo_game == true)
					{
						UV_number = new UnityEngine.Rect();
						float temp = 0;
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), BlackTexture);
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(((float) UnityEngine.Screen.width) / 2 - ((float) UnityEngine.Screen.width) / 4, ((float) UnityEngine.Screen.height) / 2 - ((float) UnityEngine.Screen.width) / 4, ((float) UnityEngine.Screen.width) / 2, ((float) UnityEngine.Screen.width) / 2), TextureWaitPlayer);
						MenuScore1Rect.width = UnityEngine.Screen.width * 0.05f;
						MenuScore1Rect.height = MenuScore1Rect.width * 1.3f;
						MenuScore1Rect.x = UnityEngine.Screen.width * 0.44f;
						MenuScore1Rect.y = ((float) UnityEngine.Screen.height) / 2 + UnityEngine.Screen.width * 0.045f;
						MenuScore2Rect.width = UnityEngine.Screen.width * 0.05f;
						MenuScore2Rect.height = MenuScore2Rect.width * 1.3f;
						MenuScore2Rect.x = UnityEngine.Screen.width * 0.51f;
						MenuScore2Rect.y = ((float) UnityEngine.Screen.height) / 2 + UnityEngine.Screen.width * 0.045f;
						// The count is drawn only while taim_no_start_game is above zero.
						if (!(Multiplayer.taim_no_start_game <= 0))
						{
							// Elapsed seconds are taim_wait_connect minus the whole seconds left;
							// the integer division keeps the tens digit. For example, 60 and 47.3
							// give 13, so tens = 1, giving u = 0.095. There is no wrap step here,
							// so only elapsed values from 0 to 99 land on the strip.
							temp = ((taim_wait_connect - (int) Multiplayer.taim_no_start_game) - (taim_wait_connect - (int) Multiplayer.taim_no_start_game) % 10) / 10 * 0.1f - 0.005f;
							UV_number = new UnityEngine.Rect(temp, 0, 0.1f, 1);
							UnityEngine.GUI.DrawTextureWithTexCoords(MenuScore1Rect, TextureFont, UV_number, true);
							// The ones digit of the same count, for example 3 from 13, giving u =
							// 0.297.
							temp = ((taim_wait_connect - (int) Multiplayer.taim_no_start_game) % 10) * 0.1f - 0.003f;
							UV_number = new UnityEngine.Rect(temp, 0, 0.1f, 1);
							UnityEngine.GUI.DrawTextureWithTexCoords(MenuScore2Rect, TextureFont, UV_number, true);
						}
					}
					else
					{
						// Play HUD: sizes come from the screen height, the menu button sits at the
						// top left and the optic button at the top centre.
						UnityEngine.Rect menu_rect = new UnityEngine.Rect();
						menu_rect.width = UnityEngine.Screen.height * 0.25f;
						menu_rect.height = UnityEngine.Screen.height * 0.075f;
						menu_rect.x = menu_rect.width * 0.005f;
						menu_rect.y = UnityEngine.Screen.height * 0.05f - menu_rect.height * 0.5f;
						// The operands short-circuit, so with optic type 1 GUI.Button is never
						// called and no menu button appears.
						if (script_control.type_optic == 0 && UnityEngine.GUI.Button(menu_rect, TextureMenu, ButtonSkin))
						{
							UnityEngine.Application.LoadLevel("Menu");
						}
						UnityEngine.Rect rect_offset = new UnityEngine.Rect();
						rect_offset.width = UnityEngine.Screen.height * 0.25f;
						rect_offset.height = UnityEngine.Screen.height * 0.075f;
						rect_offset.x = ((float) UnityEngine.Screen.width) / 2 - rect_offset.width * 0.5f;
						rect_offset.y = UnityEngine.Screen.height * 0.05f - rect_offset.height * 0.5f;
						UnityEngine.Texture NextButtonIcon = null;
						// Optic type 1 shows TextureBino on the switch button; any other type
						// shows TextureScope.
						if (script_control.type_optic == 1)
						{
							if (UnityEngine.PlayerPrefs.GetInt("RU") == 0)
							{
								NextButtonIcon = TextureBino;
							}
							else
							{
								NextButtonIcon = TextureBino;
							}
						}
						else
						{
							if (UnityEngine.PlayerPrefs.GetInt("RU") == 0)
							{
								NextButtonIcon = TextureScope;
							}
							else
							{
								NextButtonIcon = TextureScope;
							}
						}
						// GUI.Button is evaluated first, so the switch is still drawn after the
						// game ends, but clicks are ignored then.
						if (UnityEngine.GUI.Button(rect_offset, NextButtonIcon, ButtonSkin) && script_control.fl_end_game == false)
						{
							// Going from type 1 to type 0 saves target's position, then zeroes x
							// and y while keeping z. Going back restores the saved position.
							if (script_control.type_optic == 1)
							{
								start_optic_position = target.transform.position;
								// Transform.position returns a Vector3 struct, so each axis edit
								// copies it, changes the copy and assigns it back.
								UnityEngine.Vector3 optic_position = target.transform.position;optic_position.x = 0;target.transform.position = optic_position;
								optic_position = target.transform.position;optic_position.y = 0;target.transform.position = optic_position;
								script_control.type_optic = 0;
							}
							else
							{
								target.transform.position = start_optic_position;
								script_control.type_optic = 1;
							}
						}
						// Single-player end sheet, drawn on top of the HUD. The background is one
						// screen height tall and centred horizontally.
						if (script_control.fl_end_game == true && fl_mmo_game == false)
						{
							EndGameRect.width = UnityEngine.Screen.height * 1.7777f;
							EndGameRect.height = UnityEngine.Screen.height;
							EndGameRect.x = ((float) UnityEngine.Screen.width) / 2 - EndGameRect.width / 2;
							EndGameRect.y = 0;
							UnityEngine.GUI.DrawTexture(EndGameRect, TextureEndGame);
							// Digit cells are 0.04 screen heights wide and 1.3 times as tall. Each
							// loop pass moves right one cell before drawing, so the first digit
							// sits one cell right of the starting x.
							NumberRect.width = UnityEngine.Screen.height * 0.04f;
							NumberRect.height = NumberRect.width * 1.3f;
							NumberRect.x = ((float) UnityEngine.Screen.width) / 2 - UnityEngine.Screen.height * 0.02f;
							NumberRect.y = UnityEngine.Screen.height * 0.164f;
							// First row, left value: all_start_target minus the sum of
							// count_simple_target and RPG_target.
							number_output = script_control.all_start_target - (script_control.count_simple_target + script_control.RPG_target);
							// Two digits, n_symbol 1 then 0, that is tens then ones; only the last
							// two digits of the value appear.
							for (int j = 1; j < 3; j++)
							{
								NumberRect.x = NumberRect.x + UnityEngine.Screen.height * 0.04f;
								n_symbol = 2 - j;
								number = UnityEngine.Mathf.Pow(10, n_symbol);
								if (7 - j != 0)
								{
									// floor(value / 10^n) * 0.1 - 0.005, then % 1 drops the higher
									// digits. For 37, tens gives 0.295 (glyph 3) and ones gives
									// 3.695, which becomes 0.695 (glyph 7).
									number = (number_output - number_output % number) / number * 0.1f - 0.005f;
									number = number % 1;
									// Above 0.9 only when a zero follows higher digits. For 30,
									// ones gives 2.995, then 0.995, which is reset to 0, the zero
									// glyph.
									if (number <= 0.9f)
									{
									}
									else
									{
										number = 0;
									}
								}
								else
								{
									number = number_output % 10 * 0.1f - 0.003f;
								}
								UV_number = new UnityEngine.Rect(number, 0, 0.1f, 1);
								UnityEngine.GUI.DrawTextureWithTexCoords(NumberRect, TextureFont, UV_number, true);
							}
							NumberRect.x = ((float) UnityEngine.Screen.width) / 2 + UnityEngine.Screen.height * 0.11f;
							NumberRect.y = UnityEngine.Screen.height * 0.164f;
							// First row, right value: all_start_target.
							number_output = script_control.all_start_target;
							for (int j = 1; j < 3; j++)
							{
								NumberRect.x = NumberRect.x + UnityEngine.Screen.height * 0.04f;
								n_symbol = 2 - j;
								number = UnityEngine.Mathf.Pow(10, n_symbol);
								if (7 - j != 0)
								{
									number = (number_output - number_output % number) / number * 0.1f - 0.005f;
									number = number % 1;
									if (number <= 0.9f)
									{
									}
									else
									{
										number = 0;
									}
								}
								else
								{
									number = number_output % 10 * 0.1f - 0.003f;
								}
								UV_number = new UnityEngine.Rect(number, 0, 0.1f, 1);
								UnityEngine.GUI.DrawTextureWithTexCoords(NumberRect, TextureFont, UV_number, true);
							}
							NumberRect.x = ((float) UnityEngine.Screen.width) / 2 - UnityEngine.Screen.height * 0.02f;
							NumberRect.y = UnityEngine.Screen.height * 0.25f;
							// Second row: score on the left and all_start_target * 10 on the
							// right.
							number_output = script_control.score;
							for (int j = 1; j < 3; j++)
							{
								NumberRect.x = NumberRect.x + UnityEngine.Screen.height * 0.04f;
								n_symbol = 2 - j;
								number = UnityEngine.Mathf.Pow(10, n_symbol);
								if (7 - j != 0)
								{
									number = (number_output - number_output % number) / number * 0.1f - 0.005f;
									number = number % 1;
									if (number <= 0.9f)
									{
									}
									else
									{
										number = 0;
									}
								}
								else
								{
									number = number_output % 10 * 0.1f - 0.003f;
								}
								UV_number = new UnityEngine.Rect(number, 0, 0.1f, 1);
								UnityEngine.GUI.DrawTextureWithTexCoords(NumberRect, TextureFont, UV_number, true);
							}
							NumberRect.x = ((float) UnityEngine.Screen.width) / 2 + UnityEngine.Screen.height * 0.11f;
							NumberRect.y = UnityEngine.Screen.height * 0.25f;
							number_output = script_control.all_start_target * 10;
							for (int j = 1; j < 3; j++)
							{
								NumberRect.x = NumberRect.x + UnityEngine.Screen.height * 0.04f;
								n_symbol = 2 - j;
								number = UnityEngine.Mathf.Pow(10, n_symbol);
								if (7 - j != 0)
								{
									number = (number_output - number_output % number) / number * 0.1f - 0.005f;
									number = number % 1;
									if (number <= 0.9f)
									{
									}
									else
									{
										number = 0;
									}
								}
								else
								{
									number = number_output % 10 * 0.1f - 0.003f;
								}
								UV_number = new UnityEngine.Rect(number, 0, 0.1f, 1);
								UnityEngine.GUI.DrawTextureWithTexCoords(NumberRect, TextureFont, UV_number, true);
							}
							// Three threshold rows. The left column shows all_start_target,
							// all_start_target * 8 + 2 and all_start_target * 10, the same
							// thresholds the star checks use; the right column shows
							// all_start_target * 10. With 5 targets the left column reads 05, 42,
							// 50. With 12 targets, 120 shows as 20.
							NumberRect.x = ((float) UnityEngine.Screen.width) / 2 - UnityEngine.Screen.height * 0.305f;
							NumberRect.y = UnityEngine.Screen.height * 0.355f;
							number_output = script_control.all_start_target;
							for (int j = 1; j < 3; j++)
							{
								NumberRect.x = NumberRect.x + UnityEngine.Screen.height * 0.04f;
								n_symbol = 2 - j;
								number = UnityEngine.Mathf.Pow(10, n_symbol);
								if (7 - j != 0)
								{
									number = (number_output - number_output % number) / number * 0.1f - 0.005f;
									number = number % 1;
									if (number <= 0.9f)
									{
									}
									else
									{
										number = 0;
									}
								}
								else
								{
									number = number_output % 10 * 0.1f - 0.003f;
								}
								UV_number = new UnityEngine.Rect(number, 0, 0.1f, 1);
								UnityEngine.GUI.DrawTextureWithTexCoords(NumberRect, TextureFont, UV_number, true);
							}
							NumberRect.x = ((float) UnityEngine.Screen.width) / 2 - UnityEngine.Screen.height * 0.17f;
							NumberRect.y = UnityEngine.Screen.height * 0.355f;
							number_output = script_control.all_start_target * 10;
							for (int j = 1; j < 3; j++)
							{
								NumberRect.x = NumberRect.x + UnityEngine.Screen.height * 0.04f;
								n_symbol = 2 - j;
								number = UnityEngine.Mathf.Pow(10, n_symbol);
								if (7 - j != 0)
								{
									number = (number_output - number_output % number) / number * 0.1f - 0.005f;
									number = number % 1;
									if (number <= 0.9f)
									{
									}
									else
									{
										number = 0;
									}
								}
								else
								{
									number = number_output % 10 * 0.1f - 0.003f;
								}
								UV_number = new UnityEngine.Rect(number, 0, 0.1f, 1);
								UnityEngine.GUI.DrawTextureWithTexCoords(NumberRect, TextureFont, UV_number, true);
							}
							NumberRect.x = ((float) UnityEngine.Screen.width) / 2 - UnityEngine.Screen.height * 0.305f;
							NumberRect.y = UnityEngine.Screen.height * 0.465f;
							number_output = script_control.all_start_target * 8 + 2;
							for (int j = 1; j < 3; j++)
							{
								NumberRect.x = NumberRect.x + UnityEngine.Screen.height * 0.04f;
								n_symbol = 2 - j;
								number = UnityEngine.Mathf.Pow(10, n_symbol);
								if (7 - j != 0)
								{
									number = (number_output - number_output % number) / number * 0.1f - 0.005f;
									number = number % 1;
									if (number <= 0.9f)
									{
									}
									else
									{
										number = 0;
									}
								}
								else
								{
									number = number_output % 10 * 0.1f - 0.003f;
								}
								UV_number = new UnityEngine.Rect(number, 0, 0.1f, 1);
								UnityEngine.GUI.DrawTextureWithTexCoords(NumberRect, TextureFont, UV_number, true);
							}
							NumberRect.x = ((float) UnityEngine.Screen.width) / 2 - UnityEngine.Screen.height * 0.17f;
							NumberRect.y = UnityEngine.Screen.height * 0.465f;
							number_output = script_control.all_start_target * 10;
							for (int j = 1; j < 3; j++)
							{
								NumberRect.x = NumberRect.x + UnityEngine.Screen.height * 0.04f;
								n_symbol = 2 - j;
								number = UnityEngine.Mathf.Pow(10, n_symbol);
								if (7 - j != 0)
								{
									number = (number_output - number_output % number) / number * 0.1f - 0.005f;
									number = number % 1;
									if (number <= 0.9f)
									{
									}
									else
									{
										number = 0;
									}
								}
								else
								{
									number = number_output % 10 * 0.1f - 0.003f;
								}
								UV_number = new UnityEngine.Rect(number, 0, 0.1f, 1);
								UnityEngine.GUI.DrawTextureWithTexCoords(NumberRect, TextureFont, UV_number, true);
							}
							NumberRect.x = ((float) UnityEngine.Screen.width) / 2 - UnityEngine.Screen.height * 0.305f;
							NumberRect.y = UnityEngine.Screen.height * 0.571f;
							number_output = script_control.all_start_target * 10;
							for (int j = 1; j < 3; j++)
							{
								NumberRect.x = NumberRect.x + UnityEngine.Screen.height * 0.04f;
								n_symbol = 2 - j;
								number = UnityEngine.Mathf.Pow(10, n_symbol);
								if (7 - j != 0)
								{
									number = (number_output - number_output % number) / number * 0.1f - 0.005f;
									number = number % 1;
									if (number <= 0.9f)
									{
									}
									else
									{
										number = 0;
									}
								}
								else
								{
									number = number_output % 10 * 0.1f - 0.003f;
								}
								UV_number = new UnityEngine.Rect(number, 0, 0.1f, 1);
								UnityEngine.GUI.DrawTextureWithTexCoords(NumberRect, TextureFont, UV_number, true);
							}
							NumberRect.x = ((float) UnityEngine.Screen.width) / 2 - UnityEngine.Screen.height * 0.17f;
							NumberRect.y = UnityEngine.Screen.height * 0.571f;
							number_output = script_control.all_start_target * 10;
							for (int j = 1; j < 3; j++)
							{
								NumberRect.x = NumberRect.x + UnityEngine.Screen.height * 0.04f;
								n_symbol = 2 - j;
								number = UnityEngine.Mathf.Pow(10, n_symbol);
								if (7 - j != 0)
								{
									number = (number_output - number_output % number) / number * 0.1f - 0.005f;
									number = number % 1;
									if (number <= 0.9f)
									{
									}
									else
									{
										number = 0;
									}
								}
								else
								{
									number = number_output % 10 * 0.1f - 0.003f;
								}
								UV_number = new UnityEngine.Rect(number, 0, 0.1f, 1);
								UnityEngine.GUI.DrawTextureWithTexCoords(NumberRect, TextureFont, UV_number, true);
							}
							NumberRect.x = ((float) UnityEngine.Screen.width) / 2 + UnityEngine.Screen.height * 0.01f;
							NumberRect.y = UnityEngine.Screen.height * 0.674f;
							// On a loss, complexity is written back into the shared Game_control
							// as 1 before use, so anything reading it later also sees 1.
							if (!script_control.fl_victory)
							{
								script_control.complexity = 1;
							}
							// For example, score 37 with complexity 2 and the bonus preference at
							// 1 gives 37 * 10 * 2 = 740, times 1.2 = 888, drawn as 0888.
							number_output = script_control.score * 10 * script_control.complexity;
							if (UnityEngine.PlayerPrefs.GetInt("Bonus_donate_score") == 1)
							{
								number_output = number_output * 1.2f;
							}
							if (UnityEngine.PlayerPrefs.GetInt("ArcadeMod") == 1)
							{
								number_output = number_output * 1;
							}
							// Four digits, thousands down to ones. A leading zero gives -0.005,
							// which passes the check and samples the zero glyph offset slightly
							// left.
							for (int j = 1; j < 5; j++)
							{
								NumberRect.x = NumberRect.x + UnityEngine.Screen.height * 0.04f;
								n_symbol = 4 - j;
								number = UnityEngine.Mathf.Pow(10, n_symbol);
								if (7 - j != 0)
								{
									number = (number_output - number_output % number) / number * 0.1f - 0.005f;
									number = number % 1;
									if (number <= 0.9f)
									{
									}
									else
									{
										number = 0;
									}
								}
								else
								{
									number = number_output % 10 * 0.1f - 0.003f;
								}
								UV_number = new UnityEngine.Rect(number, 0, 0.1f, 1);
								UnityEngine.GUI.DrawTextureWithTexCoords(NumberRect, TextureFont, UV_number, true);
							}
							// Stars appear only on a win. Each met threshold fills one row, with
							// one, two or three stars. For example, 5 targets and a score of 45
							// meet 5 and 42 but not 50.
							if (script_control.fl_victory == true)
							{
								NumberRect.width = UnityEngine.Screen.height * 0.11f;
								NumberRect.height = NumberRect.width;
								if (script_control.score >= script_control.all_start_target)
								{
									NumberRect.x = ((float) UnityEngine.Screen.width) / 2 + UnityEngine.Screen.height * 0.042f;
									NumberRect.y = UnityEngine.Screen.height * 0.323f;
									UnityEngine.GUI.DrawTexture(NumberRect, TextureStars);
								}
								if (script_control.score >= script_control.all_start_target * 8 + 2)
								{
									NumberRect.x = ((float) UnityEngine.Screen.width) / 2 + UnityEngine.Screen.height * 0.042f;
									NumberRect.y = UnityEngine.Screen.height * 0.43f;
									UnityEngine.GUI.DrawTexture(NumberRect, TextureStars);
									NumberRect.x = ((float) UnityEngine.Screen.width) / 2 + UnityEngine.Screen.height * 0.161f;
									NumberRect.y = UnityEngine.Screen.height * 0.43f;
									UnityEngine.GUI.DrawTexture(NumberRect, TextureStars);
								}
								if (script_control.score >= script_control.all_start_target * 10)
								{
									NumberRect.x = ((float) UnityEngine.Screen.width) / 2 + UnityEngine.Screen.height * 0.042f;
									NumberRect.y = UnityEngine.Screen.height * 0.535f;
									UnityEngine.GUI.DrawTexture(NumberRect, TextureStars);
									NumberRect.x = ((float) UnityEngine.Screen.width) / 2 + UnityEngine.Screen.height * 0.161f;
									NumberRect.y = UnityEngine.Screen.height * 0.535f;
									UnityEngine.GUI.DrawTexture(NumberRect, TextureStars);
									NumberRect.x = ((float) UnityEngine.Screen.width) / 2 + UnityEngine.Screen.height * 0.28f;
									NumberRect.y = UnityEngine.Screen.height * 0.535f;
									UnityEngine.GUI.DrawTexture(NumberRect, TextureStars);
								}
							}
							// On a loss, shows the rocket-failure banner when fl_RPG_fault is set,
							// otherwise the target-lost banner.
							if (script_control.fl_victory == false)
							{
								NumberRect.height = UnityEngine.Screen.height * 0.14f;
								NumberRect.width = NumberRect.height * 5.22f;
								NumberRect.x = ((float) UnityEngine.Screen.width) / 2 - NumberRect.width / 1.8f;
								NumberRect.y = UnityEngine.Screen.height * 0.01f;
								if (script_control.fl_RPG_fault == false)
								{
									UnityEngine.GUI.DrawTexture(NumberRect, TextureFail);
								}
								else
								{
									UnityEngine.GUI.DrawTexture(NumberRect, TextureRPGFail);
								}
							}
							OffsetRect.width = UnityEngine.Screen.height * 0.26f;
							OffsetRect.height = UnityEngine.Screen.height * 0.15f;
							OffsetRect.x = OffsetRect.width * 0.1f;
							OffsetRect.y = UnityEngine.Screen.height * 0.01f;
							// Until the countdown reaches zero, the button reads "Wait..." plus
							// the rounded seconds left, for example "Wait...6" at 6.4, and a click
							// does nothing.
							if (taim_after_end <= 0)
							{
								if (UnityEngine.GUI.Button(OffsetRect, "Menu"))
								{
									UnityEngine.Application.LoadLevel("Menu");
								}
							}
							else
							{
								if (UnityEngine.GUI.Button(OffsetRect, "Wait..." + UnityEngine.Mathf.Round(taim_after_end)))
								{
								}
							}
						}
						// Multiplayer end sheet: player names, two value rows per side, the win
						// banner and reward totals.
						if (script_control.fl_end_game == true && fl_mmo_game == true)
						{
							EndGameRect.width = UnityEngine.Screen.height * 1.7777f;
							EndGameRect.height = UnityEngine.Screen.height;
							EndGameRect.x = ((float) UnityEngine.Screen.width) / 2 - EndGameRect.width / 2;
							EndGameRect.y = 0;
							UnityEngine.GUI.DrawTexture(EndGameRect, TextureEndGame);
							NumberRect.height = UnityEngine.Screen.height * 0.14f;
							NumberRect.width = NumberRect.height * 5.22f;
							NumberRect.x = ((float) UnityEngine.Screen.width) / 2 - UnityEngine.Screen.width * 0.28f;
							NumberRect.y = UnityEngine.Screen.height * 0.07f;
							// Shows the local player's name and rank from PlayerPrefs; the
							// opponent's name comes from Multiplayer.
							UnityEngine.GUI.Label(NumberRect, "" + UnityEngine.PlayerPrefs.GetString("Name") + " (" + UnityEngine.PlayerPrefs.GetInt("RankMMO") + ")");
							NumberRect.height = UnityEngine.Screen.height * 0.14f;
							NumberRect.width = NumberRect.height * 5.22f;
							NumberRect.x = ((float) UnityEngine.Screen.width) / 2 + UnityEngine.Screen.width * 0.24f;
							NumberRect.y = UnityEngine.Screen.height * 0.07f;
							UnityEngine.GUI.Label(NumberRect, "" + Multiplayer.name_player2);
							NumberRect.width = UnityEngine.Screen.height * 0.04f;
							NumberRect.height = NumberRect.width * 1.3f;
							NumberRect.x = ((float) UnityEngine.Screen.width) / 2 - UnityEngine.Screen.height * 0.4f;
							NumberRect.y = UnityEngine.Screen.height * 0.214f;
							// Player one's p1_tar, then player two's p2_tar, and below them
							// p1_score and p2_score, each in two digits.
							number_output = Multiplayer.p1_tar;
							for (int j = 1; j < 3; j++)
							{
								NumberRect.x = NumberRect.x + UnityEngine.Screen.height * 0.04f;
								n_symbol = 2 - j;
								number = UnityEngine.Mathf.Pow(10, n_symbol);
								if (7 - j != 0)
								{
									number = (number_output - number_output % number) / number * 0.1f - 0.005f;
									number = number % 1;
									if (number <= 0.9f)
									{
									}
									else
									{
										number = 0;
									}
								}
								else
								{
									number = number_output % 10 * 0.1f - 0.003f;
								}
								UV_number = new UnityEngine.Rect(number, 0, 0.1f, 1);
								UnityEngine.GUI.DrawTextureWithTexCoords(NumberRect, TextureFont, UV_number, true);
							}
							NumberRect.x = ((float) UnityEngine.Screen.width) / 2 + UnityEngine.Screen.height * 0.27f;
							NumberRect.y = UnityEngine.Screen.height * 0.214f;
							number_output = Multiplayer.p2_tar;
							for (int j = 1; j < 3; j++)
							{
								NumberRect.x = NumberRect.x + UnityEngine.Screen.height * 0.04f;
								n_symbol = 2 - j;
								number = UnityEngine.Mathf.Pow(10, n_symbol);
								if (7 - j != 0)
								{
									number = (number_output - number_output % number) / number * 0.1f - 0.005f;
									number = number % 1;
									if (number <= 0.9f)
									{
									}
									else
									{
										number = 0;
									}
								}
								else
								{
									number = number_output % 10 * 0.1f - 0.003f;
								}
								UV_number = new UnityEngine.Rect(number, 0, 0.1f, 1);
								UnityEngine.GUI.DrawTextureWithTexCoords(NumberRect, TextureFont, UV_number, true);
							}
							NumberRect.x = ((float) UnityEngine.Screen.width) / 2 - UnityEngine.Screen.height * 0.4f;
							NumberRect.y = UnityEngine.Screen.height * 0.3087f;
							number_output = Multiplayer.p1_score;
							for (int j = 1; j < 3; j++)
							{
								NumberRect.x = NumberRect.x + UnityEngine.Screen.height * 0.04f;
								n_symbol = 2 - j;
								number = UnityEngine.Mathf.Pow(10, n_symbol);
								if (7 - j != 0)
								{
									number = (number_output - number_output % number) / number * 0.1f - 0.005f;
									number = number % 1;
									if (number <= 0.9f)
									{
									}
									else
									{
										number = 0;
									}
								}
								else
								{
									number = number_output % 10 * 0.1f - 0.003f;
								}
								UV_number = new UnityEngine.Rect(number, 0, 0.1f, 1);
								UnityEngine.GUI.DrawTextureWithTexCoords(NumberRect, TextureFont, UV_number, true);
							}
							NumberRect.x = ((float) UnityEngine.Screen.width) / 2 + UnityEngine.Screen.height * 0.27f;
							NumberRect.y = UnityEngine.Screen.height * 0.3087f;
							number_output = Multiplayer.p2_score;
							for (int j = 1; j < 3; j++)
							{
								NumberRect.x = NumberRect.x + UnityEngine.Screen.height * 0.04f;
								n_symbol = 2 - j;
								number = UnityEngine.Mathf.Pow(10, n_symbol);
								if (7 - j != 0)
								{
									number = (number_output - number_output % number) / number * 0.1f - 0.005f;
									number = number % 1;
									if (number <= 0.9f)
									{
									}
									else
									{
										number = 0;
									}
								}
								else
								{
									number = number_output % 10 * 0.1f - 0.003f;
								}
								UV_number = new UnityEngine.Rect(number, 0, 0.1f, 1);
								UnityEngine.GUI.DrawTextureWithTexCoords(NumberRect, TextureFont, UV_number, true);
							}
							// A rocket failure decides the result before score does. Player one's
							// flag is checked first, so if both flags are 1, player one is shown
							// as the one who failed.
							if (Multiplayer.rpg_fail_p1 == 1 || Multiplayer.rpg_fail_p2 == 1)
							{
								NumberRect.height = UnityEngine.Screen.height * 0.14f;
								NumberRect.width = NumberRect.height * 5.22f;
								if (Multiplayer.rpg_fail_p1 == 1)
								{
									p2_win = 1;
									NumberRect.x = ((float) UnityEngine.Screen.width) / 2 - UnityEngine.Screen.width * 0.53f;
									NumberRect.y = UnityEngine.Screen.height * 0.5f;
									// The left half of the screen shows player one's failure and
									// the right half the win banner.
									UnityEngine.GUI.DrawTexture(NumberRect, TextureRPGFailMMO);
									NumberRect.x = ((float) UnityEngine.Screen.width) / 2 + UnityEngine.Screen.width * 0;
									NumberRect.y = UnityEngine.Screen.height * 0.5f;
									UnityEngine.GUI.DrawTexture(NumberRect, TextureMMOWIN);
								}
								else
								{
									p1_win = 1;
									NumberRect.x = ((float) UnityEngine.Screen.width) / 2 - UnityEngine.Screen.width * 0.53f;
									NumberRect.y = UnityEngine.Screen.height * 0.5f;
									UnityEngine.GUI.DrawTexture(NumberRect, TextureMMOWIN);
									NumberRect.x = ((float) UnityEngine.Screen.width) / 2 + UnityEngine.Screen.width * 0;
									NumberRect.y = UnityEngine.Screen.height * 0.5f;
									UnityEngine.GUI.DrawTexture(NumberRect, TextureRPGFailMMO);
								}
							}
							else
							{
								NumberRect.height = UnityEngine.Screen.height * 0.14f;
								NumberRect.width = NumberRect.height * 5.22f;
								// Scores decide the winner, and a tie goes to player one. The win
								// banner covers the winner's half of the screen.
								if (Multiplayer.p1_score >= Multiplayer.p2_score)
								{
									p1_win = 1;
									NumberRect.x = ((float) UnityEngine.Screen.width) / 2 - UnityEngine.Screen.width * 0.53f;
									NumberRect.y = UnityEngine.Screen.height * 0.5f;
								}
								else
								{
									p2_win = 1;
									NumberRect.x = ((float) UnityEngine.Screen.width) / 2 + UnityEngine.Screen.width * 0;
									NumberRect.y = UnityEngine.Screen.height * 0.5f;
								}
								UnityEngine.GUI.DrawTexture(NumberRect, TextureMMOWIN);
							}
							NumberRect.width = UnityEngine.Screen.height * 0.04f;
							NumberRect.height = NumberRect.width * 1.3f;
							NumberRect.x = ((float) UnityEngine.Screen.width) / 2 - UnityEngine.Screen.height * 0.43f;
							NumberRect.y = UnityEngine.Screen.height * 0.419f;
							// The winner gets score * 20 + 100, the other player score * 10. For
							// example, a winning score of 7 shows 0240 and a losing score of 5
							// shows 0050.
							if (p1_win == 1)
							{
								number_output = Multiplayer.p1_score * 20 + 100;
							}
							else
							{
								number_output = Multiplayer.p1_score * 10;
							}
							for (int j = 1; j < 5; j++)
							{
								NumberRect.x = NumberRect.x + UnityEngine.Screen.height * 0.04f;
								n_symbol = 4 - j;
								number = UnityEngine.Mathf.Pow(10, n_symbol);
								if (7 - j != 0)
								{
									number = (number_output - number_output % number) / number * 0.1f - 0.005f;
									number = number % 1;
									if (number <= 0.9f)
									{
									}
									else
									{
										number = 0;
									}
								}
								else
								{
									number = number_output % 10 * 0.1f - 0.003f;
								}
								UV_number = new UnityEngine.Rect(number, 0, 0.1f, 1);
								UnityEngine.GUI.DrawTextureWithTexCoords(NumberRect, TextureFont, UV_number, true);
							}
							NumberRect.x = ((float) UnityEngine.Screen.width) / 2 + UnityEngine.Screen.height * 0.22f;
							NumberRect.y = UnityEngine.Screen.height * 0.419f;
							// Same reward rule for player two, drawn in four digits on the right
							// side.
							if (p2_win == 1)
							{
								number_output = Multiplayer.p2_score * 20 + 100;
							}
							else
							{
								number_output = Multiplayer.p2_score * 10;
							}
							for (int j = 1; j < 5; j++)
							{
								NumberRect.x = NumberRect.x + UnityEngine.Screen.height * 0.04f;
								n_symbol = 4 - j;
								number = UnityEngine.Mathf.Pow(10, n_symbol);
								if (7 - j != 0)
								{
									number = (number_output - number_output % number) / number * 0.1f - 0.005f;
									number = number % 1;
									if (number <= 0.9f)
									{
									}
									else
									{
										number = 0;
									}
								}
								else
								{
									number = number_output % 10 * 0.1f - 0.003f;
								}
								UV_number = new UnityEngine.Rect(number, 0, 0.1f, 1);
								UnityEngine.GUI.DrawTextureWithTexCoords(NumberRect, TextureFont, UV_number, true);
							}
							// Same countdown-gated Menu button as on the single-player sheet.
							OffsetRect.width = UnityEngine.Screen.height * 0.26f;
							OffsetRect.height = UnityEngine.Screen.height * 0.15f;
							OffsetRect.x = OffsetRect.width * 0.1f;
							OffsetRect.y = UnityEngine.Screen.height * 0.01f;
							if (taim_after_end <= 0)
							{
								if (UnityEngine.GUI.Button(OffsetRect, "Menu"))
								{
									UnityEngine.Application.LoadLevel("Menu");
								}
							}
							else
							{
								if (UnityEngine.GUI.Button(OffsetRect, "Wait..." + UnityEngine.Mathf.Round(taim_after_end)))
								{
								}
							}
						}
					}
				}
			}
		}
	}
	
	public virtual void  Main()
	{
	}
}
