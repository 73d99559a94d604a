/*
 * Turns the object toward the target in LateUpdate, after the other scripts have moved things that
 * frame. When type_optic is nonzero, it eases toward the look rotation at damping speed. First it
 * adds Game_control's Offset/2000 and Offset_grav/3000 straight onto the quaternion's y and x
 * components. Otherwise the rotation snaps at once.
 */
using UnityEngine;
 [System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
public class Camera_control : MonoBehaviour {
 public Game_control script_control;
 public Transform target;
 public float damping=10;
 public bool smooth=true;
 public Quaternion rotation;
 public bool fl_mmo_game=false;
 public virtual void LateUpdate () {
 if (target) 
     {
        if (script_control.type_optic!=0)
         { 
         rotation = Quaternion.LookRotation(target.position - transform.position);
         // For example, an Offset of 400 adds 0.2 to the raw y component.
         rotation.y = rotation.y + script_control.Offset/2000;
         rotation.x = rotation.x + script_control.Offset_grav/3000;
         transform.rotation=Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
         }
        else 
         {
         rotation = Quaternion.LookRotation(target.position - transform.position);
         // Slerp clamps t to 1, so 1000 gives the target rotation immediately.
         transform.rotation=Quaternion.Slerp(transform.rotation, rotation, 1000);
         }
      }
}
 public virtual void Start () 
{
// LateUpdate reads type_optic and the offsets from this reference whenever a target is set.
script_control = (Game_control) GameObject.Find("ScriptControl").GetComponent("Game_control");
	// Make the rigid body not change rotation 
	if (GetComponent<Rigidbody>())
		GetComponent<Rigidbody>().freezeRotation = true;
}
public virtual void Main () {}
}
