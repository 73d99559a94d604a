/*
 * Shows or hides a piece of level GUI. For the button variant it also keeps the texture in step
 * with Game_control.fl_test_shot_act. With table true (the constructor default) the object is a
 * fixed sign, and only its visibility is decided here. With table false it is a button: it loads
 * English or Russian on/off textures according to the RU preference, and it is visible only in
 * arcade mode.
 */
using UnityEngine;
[System.Serializable]
public class Test_shot_control : UnityEngine.MonoBehaviour
{
	public Game_control script_control;
	private Texture textureTestShotButton;
	private Texture textureTestShotButtonAct;
	public bool table;
	public bool rus_table;
	public bool fl_mmo_game;
	public Test_shot_control()
	{
		table = true;
	}

	public virtual void Start()
	{
		script_control = ((Game_control)GameObject.Find("ScriptControl").GetComponent("Game_control"));
		// Only the button variant loads textures. A sign keeps whatever material texture it
		// already has.
		if (!(table))
		{
			if (PlayerPrefs.GetInt("RU") == 0)
			{
				GetComponent<Renderer>().material.mainTexture = Resources.Load("Textures/GUI_level/s_shot_off") as Texture;
				textureTestShotButtonAct = Resources.Load("Textures/GUI_level/s_shot_on") as Texture;
				textureTestShotButton = Resources.Load("Textures/GUI_level/s_shot_off") as Texture;
			}
			else
			{
				GetComponent<Renderer>().material.mainTexture = Resources.Load("Textures/GUI_level/ru_s_shot_off") as Texture;
				textureTestShotButtonAct = Resources.Load("Textures/GUI_level/ru_s_shot_on") as Texture;
				textureTestShotButton = Resources.Load("Textures/GUI_level/ru_s_shot_off") as Texture;
			}
		}
		if (table)
		{
			// && binds tighter than ||, so this reads ArcadeMod == 1 || (RU == 0 && rus_table). A
			// Russian sign therefore stays hidden while the English setting is active.
			if (PlayerPrefs.GetInt("ArcadeMod") == 1 || PlayerPrefs.GetInt("RU") == 0 && rus_table == true)
			{
				GetComponent<Renderer>().enabled = false;
			}
		}
		else
		{
			// PlayerPrefs.GetInt returns 0 for a missing key, so the button also stays hidden if
			// ArcadeMod was never saved.
			if (PlayerPrefs.GetInt("ArcadeMod") == 0)
			{
				GetComponent<Renderer>().enabled = false;
			}
		}
	}

	public virtual void Update()
	{
		if (!(table))
		{
			// The texture is reassigned every frame, so the button reflects a flag change on the
			// next frame.
			if (script_control.fl_test_shot_act == true)
			{
				GetComponent<Renderer>().material.mainTexture = textureTestShotButtonAct;
			}
			else
			{
				GetComponent<Renderer>().material.mainTexture = textureTestShotButton;
			}
		}
	}

	public virtual void Main()
	{
	}

}
