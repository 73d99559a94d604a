/*
 * Shows one decimal digit of an online player's score by sliding this object's texture in steps of
 * 0.1 per digit. Which player and which digit are set by fire_player1 and number.
 */
using UnityEngine;

[System.Serializable]
public class MMO_count_score : MonoBehaviour {
	public Game_control script_control;
	public int number;
	public Vector2 offset;

	public bool fire_player1=true;
	public bool fl_mmo_game;
	
	void Start () {
		script_control = ((Game_control) GameObject.Find("ScriptControl").GetComponent("Game_control"));
		offset.y=0;
		offset.x=0;
	
	}

	// Update is called once per frame
	void Update () {
		// fire_player1 picks p1_score or p2_score. Number 1 shows the tens digit and number 2 the
		// units, e.g. a score of 47 gives offsets 0.4 and 0.7.
		if (fire_player1 == true) {
			switch(number)
			{
			case 1:
				// Subtracting the remainder before dividing leaves the whole count of tens.
				offset.x=(((Multiplayer.p1_score-((Multiplayer.p1_score)%10))/10.0f) * 0.1f);
				GetComponent<Renderer>().material.SetTextureOffset("_MainTex",offset);
				break;
			case 2:
				offset.x=(((Multiplayer.p1_score%10) * 0.1f));
				GetComponent<Renderer>().material.SetTextureOffset("_MainTex",offset);
				break;
			}
		} else {
			switch(number)
			{
			case 1:
				offset.x=(((Multiplayer.p2_score-((Multiplayer.p2_score)%10))/10.0f) * 0.1f);
				GetComponent<Renderer>().material.SetTextureOffset("_MainTex",offset);
				break;
			case 2:
				offset.x=(((Multiplayer.p2_score%10) * 0.1f));
				GetComponent<Renderer>().material.SetTextureOffset("_MainTex",offset);
				break;
			}
		}
	}
}
