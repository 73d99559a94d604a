/*
 * Counts the hits a target still needs. When the count reaches zero, it credits the score, lowers
 * the matching remaining-target counter on Game_control, shows the score popup and destroys the
 * object. In a multiplayer game it also reports the kill through static Multiplayer fields. It
 * removes itself when Multiplayer.T_number marks its number_MMO slot with 1.
 */
using UnityEngine;
[System.Serializable]
public class Target_hit_control : UnityEngine.MonoBehaviour
{
	public Game_control script_control;
	public New_Score score_visual;
	public int hit_target;
	public bool Target_RPG;
	public bool fl_mmo_game;
	public int number_MMO;
	public Target_hit_control()
	{
	}

	public virtual void Start()
	{
		script_control = ((Game_control)GameObject.Find("ScriptControl").GetComponent("Game_control"));
		score_visual = ((New_Score)GameObject.Find("NewScore").GetComponent("New_Score"));
		// Both branches set 1, so a target dies on its first hit whatever ArcadeMod holds.
		if (PlayerPrefs.GetInt("ArcadeMod") == 1)
		{
			hit_target = 1;
		}
		else
		{
			hit_target = 1;
		}
	}

	public virtual void Update()
	{
		if (fl_mmo_game)
		{
			if (Multiplayer.T_number[number_MMO] == 1)
			{
				if (Target_RPG)
				{
					script_control.RPG_target = script_control.RPG_target - 1;
				}
				else
				{
					script_control.count_simple_target = script_control.count_simple_target - 1;
				}
				Object.Destroy(gameObject);
			}
		}
	}

	public virtual void hit(int score)
	{
		hit_target--;
		// The test is equality, not ≤ 0, so extra hits arriving before Destroy takes effect push
		// the count negative and score nothing.
		if (hit_target == 0)
		{
			script_control.score = script_control.score + score;
			if (Target_RPG)
			{
				script_control.RPG_target = script_control.RPG_target - 1;
			}
			else
			{
				script_control.count_simple_target = script_control.count_simple_target - 1;
			}
			score_visual.Score(score, 0.5f);
			if (fl_mmo_game)
			{
				Multiplayer.Target_number = number_MMO;
				Multiplayer.Target_score = score;
				Multiplayer.Target_destroy = true;
			}
			Object.Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}

}
