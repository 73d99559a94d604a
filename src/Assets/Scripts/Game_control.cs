/*
 * Runs one shooting level frame by frame. Update keeps the main and GUI cameras set for the
 * current optic and refills Pulse. When another script sets fl_fire and rounds remain, it casts a
 * ray from the main camera, bends it by wind, gravity, distance spread and the pulse-indicator
 * timing, spawns hit effects and calls Target_control.Hit on a struck target. Afterwards the same
 * Update compares count_fire, count_simple_target, RPG_target and their start values to detect
 * victory, running out of rounds or an RPG fault, then pays Money, stores stars and sends
 * Analytics events. fl_first_end_game makes each single-player ending run once, and with
 * fl_mmo_game set the endings follow the shared Multiplayer state instead.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Analytics;

[System.Serializable]
public class Game_control : MonoBehaviour {

	public Target_control target_control;
	public GUI_game gui_control;
	public int type_optic;
	public int fl_fire;
	public Transform HitPrefab;
	public Transform SparkPrefab;
	public Vector3 Start_coord;
	public Vector3 Start_vector;
	public Transform target;

	public Transform AdMob;

	Ray ray;
	RaycastHit hit;
	public Vector3 hit_point;
	public float Wind_speed;
	public float Gravity;
	public Vector2 Linear_offset;
	public Vector2 Angular_offset;
	public float angular_spread;
	public float Pulse;

	public float Green_zone_number;
	public float Green_zone_angle;

	public bool fl_pulse_shot;

	public float Dist;
	public float Offset;
	public float Offset_grav;

	public int score = 123;

	public float  range;



	public int count_fire;
	public int start_count_fire;
	public int count_simple_target;
	public int RPG_target;
	public int start_RPG_target;
	public int start_simple_target;
	public int all_start_target;
	public float complexity;

	public float temp;
	public Transform pulse_ind;
	public bool fl_end_game;
	public bool fl_victory;
	public bool fl_RPG_fault;
	public bool fl_first_end_game = true;

	public bool fl_tablet_act = false;
	public bool fl_bullet_act = false;
	public bool fl_test_shot_act=false;
	public bool fl_shot_audio;
	public bool fl_click;
	public bool fl_mmo_game;

	public int pils_count_mmo;


	void Start () {
		Application.targetFrameRate=30;
		Pulse = 1.3f;
		Angular_offset.x=0;
		Angular_offset.y=0;
		// At the two 4:3 resolutions, 1024x768 and 2048x1536, the GUI cameras get a larger
		// orthographic size and a shorter viewport.
		if (Screen.height == 768 && Screen.width == 1024 || Screen.height == 1536 && Screen.width == 2048) {
			GameObject.Find ("GUICamera_ring").GetComponent<Camera>().orthographicSize = 210;
			GameObject.Find ("GUICamera2").GetComponent<Camera>().orthographicSize = 210;
			GameObject.Find ("GUICamera").GetComponent<Camera>().rect = new Rect(0,0.057f,1,0.85f);
		}

		Dictionary<string, object> parametrs = new Dictionary<string, object> ();
		parametrs.Add ("Weapon", PlayerPrefs.GetInt ("CurWeapon"));
		// The event name joins the mode and the level, e.g. arcade level 3 sends StartLevelArc3.
		if (PlayerPrefs.GetInt ("ArcadeMod") == 1)
			Analytics.CustomEvent ("StartLevelArc"+PlayerPrefs.GetInt("NextLevel"), parametrs);
		else
			Analytics.CustomEvent ("StartLevelSim"+PlayerPrefs.GetInt("NextLevel"), parametrs);
	}
	
	void OnDestroy(){
	}

	void Update(){
		// Optic 0 uses a wide field of view and shows only GUICamera2. Any other value uses a
		// narrow field of view, lowers the viewport by 0.22 and shows GUICamera and
		// GUICamera_ring.
		if (type_optic == 0) {
			Camera.main.fov = 21;

			// The size eases a tenth of the remaining gap each frame, e.g. from 40 toward 150 it
			// goes 51, 60.9 and so on.
			Camera.main.orthographicSize+=((150-Camera.main.orthographicSize)/10.0f);

			Rect cam_rect = Camera.main.rect;
			cam_rect.y = 0;
			cam_rect.height = 1;
			Camera.main.rect = cam_rect;
			
			GameObject.Find ("GUICamera").GetComponent<Camera>().enabled=false;
			GameObject.Find ("GUICamera2").GetComponent<Camera>().enabled=true;
			GameObject.Find ("GUICamera_ring").GetComponent<Camera>().enabled=false;
		
		} else {
			Camera.main.fov = 5;
					
			Camera.main.orthographicSize+=((40-Camera.main.orthographicSize)/10.0f);
			
			Rect cam_rect = Camera.main.rect;
			cam_rect.y=-0.22f;
			cam_rect.height=1;
			Camera.main.rect = cam_rect;
			
			GameObject.Find ("GUICamera").GetComponent<Camera>().enabled=true;
			GameObject.Find ("GUICamera2").GetComponent<Camera>().enabled=false;
			GameObject.Find ("GUICamera_ring").GetComponent<Camera>().enabled=true;
		}
	

		//Zapolnenie pulse 
		if (Pulse < 1.3f) {
			// A shot drops Pulse to 0.8, and at deltaTime/20 per frame it takes about 10 seconds
			// to climb back to 1.3. The last step can overshoot 1.3 slightly.
			Pulse += Time.deltaTime / 20;
		}

		// Once an online match is past its start delay with no rounds left, the out-of-ammo flag
		// is raised on every such frame.
		if (fl_mmo_game == true && count_fire == 0 && Multiplayer.status_mmo > 0 && Multiplayer.taim_connect > Multiplayer.taim_no_start_game+7) {
			Debug.Log("No bullet");
			Multiplayer.fl_bullet_out=1;
		}


		// fl_fire is set elsewhere and is consumed only when a round remains, so while count_fire
		// is 0 it stays at 1.
		if (fl_fire == 1 && count_fire > 0) {
			fl_fire = 0;
			PlayerPrefs.SetInt("FireCount",PlayerPrefs.GetInt("FireCount")+1);

			if(fl_mmo_game==true){
				Multiplayer.fl_fire_mmo_audio=PlayerPrefs.GetInt("CurWeapon");
				Multiplayer.fl_mmo_fire=true;
			}
			Pulse = 0.8f;
			fl_pulse_shot = true;
			fl_shot_audio = true;
			Start_coord = Camera.main.transform.position;
			Start_vector = Camera.main.transform.forward;
			ray = new Ray(Start_coord, Start_vector);


			//Raschet parametrov angulyarnoe nesovpadenie
			if (Physics.Raycast (ray, out hit)) {
				Dist = hit.distance;
				Dist -=500;
			}
			// The spread grows with the cube of Dist: Dist 1000 with angular_spread 1 gives
			// 1e9/1e10 = 0.1 on each axis.
			Angular_offset.x = 0+(Dist * Dist * (Dist / angular_spread)/10000000000);
			Angular_offset.y = 0+(Dist * Dist * (Dist / angular_spread)/10000000000);

			// Unless fl_bullet_act is set, x shifts by a wind drift and y by a gravity drop, both
			// scaled by (1.006 * Dist)/1000. Both also get the fixed Offset and Offset_grav
			// corrections and a random spread scaled by Dist/500. For example, Dist 300 gives a
			// scale of 0.3018 before the wind and gravity factors.
			if(fl_bullet_act==false){
				Start_vector.x = (Start_vector.x - ((0.006f * Dist + Dist ) * 1 / 1000 * ((Gravity / 3) * Wind_speed * 1.5f/300)) - Offset / 1000 + (Dist / 500) * Random.Range(-Angular_offset.x, Angular_offset.x));
				Start_vector.y = (Start_vector.y - ((0.006f * Dist + Dist ) * 1 / 1000 * (Gravity / 300)) + Offset_grav / 1500 + (Dist / 500) * Random.Range(-Angular_offset.y, Angular_offset.y));
			}
			//Смещение линейное при невходе в ЗС
			temp=pulse_ind.transform.eulerAngles.z;
			// The indicator's z angle is mapped from 0..360 to -180..180, e.g. 350 becomes -10, so
			// it can be compared with the zone that Green_zone_control writes.
			if(temp>180) temp=(360-temp)*-1;
			// The timing is good when fl_tablet_act is set or the angle lies strictly inside
			// Green_zone_number ± Green_zone_angle, e.g. 30 to 60 for weapon 3. A good shot shows
			// the green ring for 0.5 and keeps only the Linear_offset jitter. Otherwise each
			// coordinate also gets Random.Range(-4, 4), which with int arguments returns -4 to 3.
			if (fl_tablet_act == true || temp > Green_zone_number - Green_zone_angle && temp < Green_zone_number + Green_zone_angle) {
				//попали
				gui_control.green_ring.GetComponent<Renderer>().enabled=true;
				gui_control.taim_green_ring=0.5f;
				Start_coord.x = Start_coord.x + (Random.Range(-Linear_offset.x, Linear_offset.x) );
				Start_coord.y = Start_coord.y + (Random.Range(-Linear_offset.y, Linear_offset.y) );
			} else {
				//не попали
				Start_coord.x = Start_coord.x + (Random.Range(-Linear_offset.x, Linear_offset.x) + Random.Range(-4, 4 ));
				Start_coord.y = Start_coord.y + (Random.Range(-Linear_offset.y, Linear_offset.y) + Random.Range(-4, 4 ));
			}

			// The second ray starts from the jittered origin along the corrected direction, and
			// only this ray decides what is hit.
			ray = new Ray(Start_coord, Start_vector);

			if (Physics.Raycast (ray, out hit)) {
				Debug.DrawLine(ray.origin, hit.point, Color.red,20f, false);
				// Only Mountain, Target and Hit colliders get sparks and a randomly rotated decal,
				// placed 1 unit lower in z than the hit point.
				if (hit.collider.tag == "Mountain" || hit.collider.tag == "Target" || hit.collider.tag == "Hit") {
					hit_point = hit.point;
					hit_point.z = hit_point.z - 1;
					Instantiate (HitPrefab, hit_point, Quaternion.AngleAxis (Random.Range (0, 360), Vector3.back));
					Instantiate (SparkPrefab, hit.point, transform.rotation); 
					// Target_control.Hit is skipped while fl_test_shot_act is set.
					if (hit.collider.tag == "Target" && fl_test_shot_act==false) {
						target_control = (Target_control)hit.collider.GetComponent ("Target_control");
						if (target_control)
							target_control.Hit ();
					}
		
				}
			}

			// Each shot raises the target transform by 10 units in y.
			target.transform.position = new Vector3(target.transform.position.x,target.transform.position.y+10.0f,target.transform.position.z);
			count_fire--;
			fl_tablet_act=false;
			fl_bullet_act=false;
			// In arcade mode the flag is set after the shot, and this line clears it only in
			// simulation mode.
			if(PlayerPrefs.GetInt("ArcadeMod")==1 && fl_test_shot_act==false) fl_test_shot_act=true;
			else if(PlayerPrefs.GetInt("ArcadeMod")==0)	fl_test_shot_act=false;

		}


		// Begin End Game
		if(fl_mmo_game==false){
		// Victory means no simple or RPG targets remain. Each ending clears fl_first_end_game, so
		// only the first ending that matches in a level runs.
		if (count_simple_target+RPG_target == 0 && fl_first_end_game == true) {
			if (PlayerPrefs.GetInt ("Bonus_donate_score") == 0)
				AdMobEnable ();
			fl_end_game = true;
			fl_victory = true;
			fl_first_end_game = false;
			float temp_score;
			// The reward is score*10*complexity, times 1.2 with the bonus. For example, score 5
			// and complexity 1.5 give 75, or 90 with the bonus, truncated when added to Money.
			temp_score = score * 10 * complexity;
			if (PlayerPrefs.GetInt ("Bonus_donate_score") == 1)
				temp_score *= 1.2f;
			if (PlayerPrefs.GetInt ("ArcadeMod") == 1)
				temp_score *= 1.0f;
			PlayerPrefs.SetInt ("Money", (int)(PlayerPrefs.GetInt ("Money") + temp_score));
			int stars = 0;
			// Stars are stored per level under three keys, (NextLevel-1)*3+1 to +3, e.g. level 2
			// uses Star4 to Star6, or StarSim in simulation mode. The thresholds are
			// all_start_target, 8x+2 and 10x, which with 3 targets are 3, 26 and 30. Each higher
			// tier sets the lower keys again.
			if (score >= all_start_target) {
				stars = 1;
				if (PlayerPrefs.GetInt ("ArcadeMod") == 1)
					PlayerPrefs.SetInt ("Star" + ((PlayerPrefs.GetInt ("NextLevel") - 1) * 3 + 1), 1);
				else
					PlayerPrefs.SetInt ("StarSim" + ((PlayerPrefs.GetInt ("NextLevel") - 1) * 3 + 1), 1);
				}
			if (score >= all_start_target*8+2) {
				stars = 2;
				if (PlayerPrefs.GetInt ("ArcadeMod") == 1) {	
					PlayerPrefs.SetInt ("Star" + ((PlayerPrefs.GetInt ("NextLevel") - 1) * 3 + 1), 1);
					PlayerPrefs.SetInt ("Star" + ((PlayerPrefs.GetInt ("NextLevel") - 1) * 3 + 2), 1);
				}else{
					PlayerPrefs.SetInt ("StarSim" + ((PlayerPrefs.GetInt ("NextLevel") - 1) * 3 + 1), 1);
					PlayerPrefs.SetInt ("StarSim" + ((PlayerPrefs.GetInt ("NextLevel") - 1) * 3 + 2), 1);
				}
			}
			if (score >= all_start_target*10) {
				stars = 3;
				if (PlayerPrefs.GetInt ("ArcadeMod") == 1) {
					PlayerPrefs.SetInt ("Star" + ((PlayerPrefs.GetInt ("NextLevel") - 1) * 3 + 1), 1);
					PlayerPrefs.SetInt ("Star" + ((PlayerPrefs.GetInt ("NextLevel") - 1) * 3 + 2), 1);
					PlayerPrefs.SetInt ("Star" + ((PlayerPrefs.GetInt ("NextLevel") - 1) * 3 + 3), 1);
				}else{
					PlayerPrefs.SetInt ("StarSim" + ((PlayerPrefs.GetInt ("NextLevel") - 1) * 3 + 1), 1);
					PlayerPrefs.SetInt ("StarSim" + ((PlayerPrefs.GetInt ("NextLevel") - 1) * 3 + 2), 1);
					PlayerPrefs.SetInt ("StarSim" + ((PlayerPrefs.GetInt ("NextLevel") - 1) * 3 + 3), 1);
				}

			}

			
			
			Dictionary<string, object> parametrs = new Dictionary<string, object> ();
			parametrs.Add ("Stars", stars);
			parametrs.Add ("Weapon", PlayerPrefs.GetInt ("CurWeapon"));
			if (PlayerPrefs.GetInt ("ArcadeMod") == 1)
				Analytics.CustomEvent ("EndLevelArcVictory"+PlayerPrefs.GetInt("NextLevel"), parametrs);
			else
				Analytics.CustomEvent ("EndLevelSimVictory"+PlayerPrefs.GetInt("NextLevel"), parametrs);
				

		}
		// Running out of rounds with targets left is a loss. complexity is reset to 1 first, so
		// the payout is score*10, times 1.2 with the bonus.
		if (count_fire == 0 && count_simple_target+RPG_target != 0 && fl_first_end_game == true) {
			if (PlayerPrefs.GetInt ("Bonus_donate_score") == 0)
				AdMobEnable ();
			fl_end_game = true;
			fl_victory = false;
			fl_first_end_game = false;
			complexity = 1;
			float temp_score;
			temp_score = score * 10 * complexity;
			if (PlayerPrefs.GetInt ("Bonus_donate_score") == 1)
				temp_score *= 1.2f;
			if (PlayerPrefs.GetInt ("ArcadeMod") == 1)
				temp_score *= 1.0f;
			temp_score *= 1.0f;
			PlayerPrefs.SetInt ("Money", (int)(PlayerPrefs.GetInt ("Money") + temp_score));
			
			Dictionary<string, object> parametrs = new Dictionary<string, object> ();
			parametrs.Add ("Weapon", PlayerPrefs.GetInt ("CurWeapon"));
			if (PlayerPrefs.GetInt ("ArcadeMod") == 1)
				Analytics.CustomEvent ("EndLevelArcFailEmpty"+PlayerPrefs.GetInt("NextLevel"), parametrs);
			else
				Analytics.CustomEvent ("EndLevelSimFailEmpty"+PlayerPrefs.GetInt("NextLevel"), parametrs);
		}

		//Конец игры попали не по 
		if (((start_count_fire-count_fire) != (start_RPG_target - RPG_target) && RPG_target != 0 && PlayerPrefs.GetInt ("ArcadeMod") == 0 || RPG_target != 0 && count_simple_target!=start_simple_target && PlayerPrefs.GetInt ("ArcadeMod") == 1) && fl_first_end_game == true) {
			if (PlayerPrefs.GetInt ("Bonus_donate_score") == 0)
				AdMobEnable ();
			fl_end_game = true;
			fl_victory = false;
			fl_first_end_game = false;
			fl_RPG_fault = true;
			complexity = 1;
			float temp_score;
			temp_score = score * 10 * complexity;
			if (PlayerPrefs.GetInt ("Bonus_donate_score") == 1)
				temp_score *= 1.2f;
			if (PlayerPrefs.GetInt ("ArcadeMod") == 1)
				temp_score *= 1.0f;
			temp_score *= 1.0f;
			PlayerPrefs.SetInt ("Money", (int)(PlayerPrefs.GetInt ("Money") + temp_score));
			
			Dictionary<string, object> parametrs = new Dictionary<string, object> ();
			parametrs.Add ("Weapon", PlayerPrefs.GetInt ("CurWeapon"));
			if (PlayerPrefs.GetInt ("ArcadeMod") == 1)
				Analytics.CustomEvent ("EndLevelArcFailRPG"+PlayerPrefs.GetInt("NextLevel"), parametrs);
			else
				Analytics.CustomEvent ("EndLevelSimFailRPG"+PlayerPrefs.GetInt("NextLevel"), parametrs);
		}
	}//endif mmo
		//Begin END GAME MMO
		else if(Multiplayer.status_mmo>0 && Multiplayer.taim_connect > Multiplayer.taim_no_start_game+7){
			// Online endings need the match to be started and past its delay. A status_mmo of 2
			// ends the game here without setting any Multiplayer flag.
			if(Multiplayer.status_mmo==2 && fl_first_end_game==true){
				if (PlayerPrefs.GetInt ("Bonus_donate_score") == 0)
					AdMobEnable ();
				fl_end_game=true;
				fl_first_end_game=false;
			}
			// Clearing every target also reports the end to Multiplayer through fl_end_game_mmo.
			if(count_simple_target+RPG_target == 0 && fl_first_end_game==true && Multiplayer.status_mmo>0 && Multiplayer.taim_connect > 7){
				if (PlayerPrefs.GetInt ("Bonus_donate_score") == 0)
					AdMobEnable ();
				fl_end_game=true;
				fl_first_end_game=false;
				Multiplayer.fl_end_game_mmo=1;
			}
			// Unlike the other online checks, this one does not test fl_first_end_game, so it
			// repeats on every frame its condition holds.
			if ((start_count_fire-count_fire) != (start_RPG_target - RPG_target) && RPG_target != 0) {
				if (PlayerPrefs.GetInt ("Bonus_donate_score") == 0)
					AdMobEnable ();
				fl_end_game = true;
				fl_first_end_game = false;
				fl_RPG_fault = true;
				Multiplayer.fl_rpg_fail = 1;
			}
		}

	}//Update

	/// <summary>
	/// Moves the AdMob transform to (1, 0, 0). Each ending calls it unless the Bonus_donate_score
	/// pref is 1.
	/// </summary>
	public void AdMobEnable(){
		Vector3 AdMob_vec = Vector3.zero;
		AdMob_vec.x=1;
		AdMob.position = AdMob_vec;

	} 
}
