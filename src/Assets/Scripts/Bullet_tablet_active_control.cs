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
 script_control = (Game_control) GameObject.Find("ScriptControl").GetComponent("Game_control");
 }	

 public virtual void  Update () {

  bool state=true;
  if(tablet)
  {
  if(script_control.fl_tablet_act==state) GetComponent<Renderer>().material.mainTexture = (Texture) textureTabletAct;
  else GetComponent<Renderer>().material.mainTexture = (Texture) textureTablet;
  }
  else
  {
  if(script_control.fl_bullet_act==state) GetComponent<Renderer>().material.mainTexture = (Texture) textureBulletAct;
  else GetComponent<Renderer>().material.mainTexture = (Texture) textureBullet;
  }
 }
 public virtual void Main () {}
}
