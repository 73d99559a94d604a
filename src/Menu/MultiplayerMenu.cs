using UnityEngine;

[System.Serializable]
public class MultiplayerMenu : MonoBehaviour {

	public static string nick = "";
	public static string prev_nick = "";
	public static bool fl_auth_req;
	public static int MP_score;
	public static int wins;
	public static int rank;
}
