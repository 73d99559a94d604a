/*
 * Each frame sets this object's texture to show whether a power-up is active, using the flags of
 * the Game_control found at start. The tablet field chooses the pair: fl_tablet_act selects
 * textureTabletAct or textureTablet, and otherwise fl_bullet_act selects textureBulletAct or
 * textureBullet.
 */
using UnityEngine;

[System.Serializable]
public class Bullet_tablet_active_control : MonoBehaviour {
 public Game_control   script_control;
 public Texture        textureTablet;
 public Texture        textureTabletAct;
 public Texture        textureBullet;
 public Texture        textureBulletAct;
 public bool tablet=true;
 public bool fl_mmo_game=false;

 public virtual void Start () {
 // Update uses this reference unchecked, so an object named ScriptControl with a Game_control must
 // exist when Start runs.
 script_control = (Game_control) GameObject.Find("ScriptControl").GetComponent("Game_control");
 }	

 public virtual void  Update () {

  if(tablet)
  {
  if(script_control.fl_tablet_act==true) GetComponent<Renderer>().material.mainTexture = textureTabletAct;
  else GetComponent<Renderer>().material.mainTexture = textureTablet;
  }
  else
  {
  if(script_control.fl_bullet_act==true) GetComponent<Renderer>().material.mainTexture = textureBulletAct;
  else GetComponent<Renderer>().material.mainTexture = textureBullet;
  }
 }
 public virtual void Main () {}
}
