/*
 * Picks the pulse-ring texture and the green zone for the weapon in the CurWeapon pref. The zone's
 * centre and half-width go into Green_zone_number and Green_zone_angle of the Game_control on the
 * ScriptControl object, which tests shot timing against them. Start sets them once and Update sets
 * them again every frame, so a change of weapon or of fl_tablet_act shows up on the next frame.
 */
using UnityEngine;

[System.Serializable]
public class Green_zone_control : MonoBehaviour {

	public Game_control script_control;
	public Texture	texturePulseGreenZone1;
	public Texture	texturePulseGreenZone2;
	public Texture	texturePulseGreenZone3;
	public Texture	texturePulseGreenZone4;
	public Texture	texturePulseGreenZone5;
	public bool fl_mmo_game;
	
	void Start () {
		script_control = ((Game_control) GameObject.Find("ScriptControl").GetComponent("Game_control"));
		int weapon = PlayerPrefs.GetInt ("CurWeapon");
		// Weapon ids not listed here leave the texture and zone values unchanged.
		switch(weapon){
		case 3:
			GetComponent<Renderer>().material.mainTexture = texturePulseGreenZone1;
			// Weapon 3 accepts indicator angles strictly between 30 and 60.
			script_control.Green_zone_number=45;
			script_control.Green_zone_angle=15;
			break;
		case 5:
			GetComponent<Renderer>().material.mainTexture = texturePulseGreenZone2;
			script_control.Green_zone_number=40;
			script_control.Green_zone_angle=17;
			break;
		case 1:
		case 2:
		case 4:
		case 6:
		case 8:
			GetComponent<Renderer>().material.mainTexture = texturePulseGreenZone3;
			script_control.Green_zone_number=42;
			script_control.Green_zone_angle=25;
			break;
		case 7:
			GetComponent<Renderer>().material.mainTexture = texturePulseGreenZone4;
			script_control.Green_zone_number=27;
			script_control.Green_zone_angle=32;
			break;
		case 9:
			GetComponent<Renderer>().material.mainTexture = texturePulseGreenZone5;
			script_control.Green_zone_number=0;
			// Centre 0 with half-width 360 covers the whole -180..180 range, so every timing
			// passes.
			script_control.Green_zone_angle=360;
			break;		
		}
	}

	// Update is called once per frame
	void Update () {
		// While fl_tablet_act is set the zone is the full circle. Game_control clears the flag
		// after each shot, so the weapon's own zone returns on the next frame.
		if (script_control.fl_tablet_act == true) {
			GetComponent<Renderer>().material.mainTexture = texturePulseGreenZone5;
			script_control.Green_zone_number=0;
			script_control.Green_zone_angle=360;
		}else{
			int weapon = PlayerPrefs.GetInt ("CurWeapon");
			switch(weapon){
			case 3:
				GetComponent<Renderer>().material.mainTexture = texturePulseGreenZone1;
				script_control.Green_zone_number=45;
				script_control.Green_zone_angle=15;
				break;
			case 5:
				GetComponent<Renderer>().material.mainTexture = texturePulseGreenZone2;
				script_control.Green_zone_number=40;
				script_control.Green_zone_angle=17;
				break;
			case 1:
			case 2:
			case 4:
			case 6:
			case 8:
				GetComponent<Renderer>().material.mainTexture = texturePulseGreenZone3;
				script_control.Green_zone_number=42;
				script_control.Green_zone_angle=25;
				break;
			case 7:
				GetComponent<Renderer>().material.mainTexture = texturePulseGreenZone4;
				script_control.Green_zone_number=27;
				script_control.Green_zone_angle=32;
				break;
			case 9:
				GetComponent<Renderer>().material.mainTexture = texturePulseGreenZone5;
				script_control.Green_zone_number=0;
				script_control.Green_zone_angle=360;
				break;		
			}
		}
	}

}
