using UnityEngine;

[System.Serializable]
public class Multiplayer : MonoBehaviour {

	public static int status_mmo;
	public static float taim_connect;
	public static float taim_no_start_game;
	public static int map_number;
	public static string name_player2 = "";
	public static bool fl_server_busy;
	public static bool fl_disconnect;

	public static bool fl_mmo_fire;
	public static int fl_fire_mmo_audio;
	public static bool Target_destroy;
	public static int Target_number;
	public static int Target_score;
	public static int[] T_number = new int[10];
	public static int fl_bullet_out;
	public static int fl_end_game_mmo;
	public static int fl_rpg_fail;
	public static int rpg_fail_p1;
	public static int rpg_fail_p2;

	public static int p1_score;
	public static int p1_tar;
	public static int p2_score;
	public static int p2_tar;
}
