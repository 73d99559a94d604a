/*
 * Asks the server for the player's online score, wins and rank whenever fl_auth_req is set, then
 * clears the flag. Update sends an auth line with the stored ids and the nick read in Start, and
 * takes the second to fourth words of the reply. The rank is also kept in prefs, and any failure
 * only logs.
 */
using UnityEngine;
using System.IO;
using System.Net.Sockets;

// авторизация на сервере из меню: ранг, победы и очки онлайн
[System.Serializable]
public class MultiplayerMenu : MonoBehaviour {

	public static string nick = "";
	public static string prev_nick = "";
	public static bool fl_auth_req;
	public static int MP_score;
	public static int wins;
	public static int rank;

	void Start () {
		nick = PlayerPrefs.GetString("Name");
		prev_nick = nick;
	}

	void Update () {
		if (!fl_auth_req) return;
		fl_auth_req = false;
		try {
			using (TcpClient client = Multiplayer.Connect()) {
				client.ReceiveTimeout = 2000;
				StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true };
				writer.WriteLine("auth " + PlayerPrefs.GetInt("IdMMO1") + " " + PlayerPrefs.GetInt("IdMMO2") + " " + nick);
				string[] answer = new StreamReader(client.GetStream()).ReadLine().Split(' ');
				MP_score = int.Parse(answer[1]);
				wins = int.Parse(answer[2]);
				rank = int.Parse(answer[3]);
				PlayerPrefs.SetInt("RankMMO", rank);
			}
		}
		catch (System.Exception e) {
			Debug.Log("MultiplayerMenu: server not reached (" + e.Message + ")");
		}
	}
}
