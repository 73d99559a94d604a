/*
 * Plays short sound effects through the attached AudioSource by polling request flags once per
 * frame. Start finds the Game_control on the ScriptControl object and preloads the fire clip for
 * the stored weapon. Update serves three requests: a local shot (fl_shot_audio), a click
 * (fl_click) and, in MMO mode, a remote shot (Multiplayer.fl_fire_mmo_audio). It plays the
 * matching clip and clears that request so each one sounds once. All of them share one
 * AudioSource, so a later request in the same frame replaces the clip and restarts playback.
 */
using UnityEngine;

[System.Serializable]
public class AudioControl : MonoBehaviour {
 public Game_control   script_control;
 public AudioClip      ac_click;
 AudioClip      ac_fire;
 public bool fl_mmo_game=false;
 public virtual void Start () {
// Find Game Control 
	script_control = (Game_control) GameObject.Find("ScriptControl").GetComponent("Game_control");
// Weapon AudioEffect 
    int current_weapon=PlayerPrefs.GetInt("CurWeapon");
    // Weapon-to-sound mapping: 2 uses power_1; 1 and 6 use power_2; 4 and 9 use power_3; 7 uses
    // power_4; 3, 5 and 8 use power_5. Any other number leaves ac_fire unchanged, which is null on
    // the first frame.
    if(current_weapon==2)  ac_fire = Resources.Load("Audio/power_1") as AudioClip;   
    else if(current_weapon==1||current_weapon==6) ac_fire = Resources.Load("Audio/power_2") as AudioClip; 
    else if(current_weapon==4||current_weapon==9) ac_fire = Resources.Load("Audio/power_3") as AudioClip; 
    else if(current_weapon==7)  ac_fire = Resources.Load("Audio/power_4") as AudioClip; 
    else if(current_weapon==3||current_weapon==5||current_weapon==8)  ac_fire = Resources.Load("Audio/power_5") as AudioClip; 
}
	
 public virtual void Update () {
// Add AudioEffect Shot 
  if(script_control.fl_shot_audio==true)
   {
// If new weapon add AudioEffect 
   int current_weapon=PlayerPrefs.GetInt("CurWeapon");
   // The weapon is read again on every shot, so a weapon change after Start still gets its own
   // sound.
   if(current_weapon==2)  ac_fire = Resources.Load("Audio/power_1") as AudioClip;
   else if(current_weapon==1||current_weapon==6) ac_fire = Resources.Load("Audio/power_2") as AudioClip; 
   else if(current_weapon==4||current_weapon==9) ac_fire = Resources.Load("Audio/power_3") as AudioClip; 
   else if(current_weapon==7)  ac_fire = Resources.Load("Audio/power_4") as AudioClip; 
   else if(current_weapon==3||current_weapon==5||current_weapon==8)  ac_fire = Resources.Load("Audio/power_5") as AudioClip; 

   GetComponent<AudioSource>().clip=ac_fire;
   GetComponent<AudioSource>().Play();
   // Clearing the flag makes the shot play once; left set, the clip would restart every frame.
   script_control.fl_shot_audio=false;
  }
// Audio Click 
  if(script_control.fl_click==true)
    {
     // A click requested in the same frame as a shot overrides the shot sound.
     GetComponent<AudioSource>().clip=ac_click;
     GetComponent<AudioSource>().Play();
     script_control.fl_click=false;
    }

// Only MMO 
// Add AudioEffect Shot MMO
  if(fl_mmo_game==true && Multiplayer.fl_fire_mmo_audio>0)
   {
// If new weapon add AudioEffect 
   int current_weapon_mmo=Multiplayer.fl_fire_mmo_audio;
   // Here the pending value is itself the remote weapon number, mapped the same way as above; 0
   // means no remote shot is waiting.
   if(current_weapon_mmo==2)  ac_fire = Resources.Load("Audio/power_1") as AudioClip;   
   else if(current_weapon_mmo==1||current_weapon_mmo==6) ac_fire = Resources.Load("Audio/power_2") as AudioClip; 
   else if(current_weapon_mmo==4||current_weapon_mmo==9) ac_fire = Resources.Load("Audio/power_3") as AudioClip; 
   else if(current_weapon_mmo==7)  ac_fire = Resources.Load("Audio/power_4") as AudioClip; 
   else if(current_weapon_mmo==3||current_weapon_mmo==5||current_weapon_mmo==8)  ac_fire = Resources.Load("Audio/power_5") as AudioClip; 

   GetComponent<AudioSource>().clip=ac_fire;
   GetComponent<AudioSource>().Play();
   // Resetting the shared static to 0 stops the remote shot sound from repeating next frame.
   Multiplayer.fl_fire_mmo_audio=0;
  }
}

 public virtual void Main () {}

}
