/*
 * Shows one digit of a two-digit counter by moving this object's texture sideways: digit d sets
 * the x offset to d*0.1. The flags are checked in order, and the first true one picks the counter.
 * fire_simple_ind uses Game_control's count_fire. tablet_ind uses the stored "Tablet" count, or
 * pils_count_mmo in MMO mode. super_bullet_ind uses the stored "Bullet" count. number 1 shows the
 * tens digit and 2 the units digit. Any other number leaves the texture as it is.
 */
using UnityEngine;
using System;
[System.Serializable]
public class Count_fire_tablet_control : MonoBehaviour {
 public Game_control   script_control;
 public int number;
 public Vector2 offset; 
 public bool fire_simple_ind=false;        
 public bool tablet_ind=false;
 public bool super_bullet_ind=false;
 public bool fl_mmo_game=false;
 public virtual void Start () 
  {
  script_control = (Game_control) GameObject.Find("ScriptControl").GetComponent("Game_control");
  // y stays 0, so only the horizontal position of the texture changes.
  offset.y=0; offset.x=0;
  }
	
 public virtual void  Update () {

 if(fire_simple_ind==true)
 {
 switch(number)
 {
 case 1:
  // Integer maths runs before the scale: a count_fire of 37 gives (37-7)/10 = 3, so 0.3. The units
  // case gives 7, so 0.7.
  offset.x=(script_control.count_fire-(script_control.count_fire%10))/10*0.1f;
  GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", offset);
  break;
 case 2:
  offset.x=(script_control.count_fire%10)*0.1f;
  GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", offset);
  break;
  }
 }

 else if (tablet_ind==true)
 {
 switch(number)
 {
 case 1:
  // In MMO mode the count comes from the live Game_control value rather than from PlayerPrefs.
  if(fl_mmo_game==false) offset.x=((PlayerPrefs.GetInt("Tablet")-(PlayerPrefs.GetInt("Tablet")%10))/10*0.1f);
  else offset.x=((script_control.pils_count_mmo-(script_control.pils_count_mmo%10))/10*0.1f);
  GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", offset);
  break;
 case 2:
  if(fl_mmo_game==false) offset.x=(PlayerPrefs.GetInt("Tablet")%10)*0.1f;
  else offset.x=(script_control.pils_count_mmo%10)*0.1f;
  GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", offset);
  break;
  }
 }
  else if (super_bullet_ind==true)
 {
 switch(number)
 {
 case 1:
  offset.x=((PlayerPrefs.GetInt("Bullet")-(PlayerPrefs.GetInt("Bullet")%10))/10*0.1f);
  GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", offset);
  break;
 case 2:
  offset.x=(PlayerPrefs.GetInt("Bullet")%10)*0.1f;
  GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", offset);
  break;
  } 
 }
 }
 public virtual void Main () {}
}
