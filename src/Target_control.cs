/*
 * Passes a hit on to the Target_hit_control on the parent object, with this object's add_score.
 * Hit relies on Start having found that parent component.
 */
using UnityEngine;
[System.Serializable]
public class Target_control : UnityEngine.MonoBehaviour
{
	public Game_control script_control;
	public Target_hit_control target_hit_control;
	public int add_score;
	public bool fl_mmo_game;
	public Target_control()
	{
	}

	public virtual void Start()
	{
		script_control = ((Game_control)GameObject.Find("ScriptControl").GetComponent("Game_control"));
		target_hit_control = ((Target_hit_control)transform.parent.GetComponent("Target_hit_control"));
	}

	public virtual void Hit()
	{
		target_hit_control.hit(add_score);
	}

	public virtual void Main()
	{
	}

}
