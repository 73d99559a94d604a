/*
 * Shows one digit of the targets-hit count or the score as a texture offset of digit*0.1, using
 * the same digit-strip method as the fire counter. When score_ind is false, number 1 and 2 show
 * the tens and units of count_simple_target+RPG_target. Otherwise number 1, 2 and 3 read the
 * score.
 */
using UnityEngine;
using System;
[System.Serializable]
public class Count_score_target_control : MonoBehaviour {
 public Game_control   script_control;
 public int number;
 public Vector2 offset; 
 public bool score_ind=false;
 public bool fl_mmo_game=false;
 public virtual void Start () 
  {
  script_control = (Game_control) GameObject.Find("ScriptControl").GetComponent("Game_control");
  offset.y=0; offset.x=0;
  }
 public virtual void  Update () {
 if (score_ind==false)
 {
 switch(number)
 {
 case 1:
  // The two target counts are added first: 12 simple and 3 RPG give 15, so the offset here is 0.1
  // and the units case gives 0.5.
  offset.x=(script_control.count_simple_target+script_control.RPG_target-((script_control.count_simple_target+script_control.RPG_target)%10))/10*0.1f;
  GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", offset);
  break;
 case 2:
  offset.x=((script_control.count_simple_target+script_control.RPG_target)%10)*0.1f;
  GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", offset);
  break;
  }
 }
else
 {
 switch(number)
 {
 case 1:
  // For a score of 256 this gives (256-56)/100 = 2, so 0.2.
  offset.x=((script_control.score-(script_control.score%100))/100)*0.1f;
  GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", offset);
  break;
 case 2:
  // This keeps the hundreds: a score of 256 gives (256-6)/10 = 25, so an offset of 2.5.
  offset.x=((script_control.score-(script_control.score%10))/10)*0.1f;
  GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", offset);
  break;
 case 3:
  offset.x=(script_control.score%10)*0.1f;
  GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", offset);
  break;
  } 
 }
 }
 public virtual void Main () {}
}
