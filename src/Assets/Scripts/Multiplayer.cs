/*
 * Runs the client side of a two-player match, one text line per message over TCP. Start resets the
 * public static match state, connects, starts a background thread that queues each received line,
 * and sends a join line. Update then drains that queue on the main thread into the static fields.
 * Only while status_mmo is 1 does it turn the public flags fl_mmo_fire, Target_destroy,
 * fl_bullet_out, fl_end_game_mmo and fl_rpg_fail into messages. Connect is shared with the menu's
 * rank request.
 */
using UnityEngine;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Sockets;
using System.Threading;

// связь с сервером в быстрой игре: одна строка текста на сообщение
[System.Serializable]
public class Multiplayer : MonoBehaviour {

	// адрес сервера (по умолчанию эта машина)
	public static string server = "localhost:7777";

	/// <summary>
	/// 0 until the server sends start, 1 during the match, 2 after end.
	/// </summary>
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

	TcpClient client;
	StreamWriter writer;
	/// <summary>
	/// Concurrent because the receiving thread fills it while Update empties it.
	/// </summary>
	ConcurrentQueue<string> received = new ConcurrentQueue<string>();
	bool fl_out_sent;

	public static TcpClient Connect () {
		string[] address = server.Split(':');
		TcpClient tcp = new TcpClient();
		try {
			// The address must be host:port. No connection within two seconds raises IOException,
			// and on any failure the client is closed before the error goes on to the caller.
			if (!tcp.ConnectAsync(address[0], int.Parse(address[1])).Wait(2000)) throw new IOException("no answer from " + server);
		}
		catch { tcp.Close(); throw; }
		return tcp;
	}

	void Start () {
		status_mmo = 0; taim_connect = 0; taim_no_start_game = 0; map_number = 0; name_player2 = "";
		fl_server_busy = false; fl_disconnect = false; fl_mmo_fire = false; fl_fire_mmo_audio = 0; Target_destroy = false;
		T_number = new int[10]; fl_bullet_out = 0; fl_end_game_mmo = 0; fl_rpg_fail = 0; rpg_fail_p1 = 0; rpg_fail_p2 = 0;
		p1_score = 0; p1_tar = 0; p2_score = 0; p2_tar = 0;
		try {
			client = Connect();
			writer = new StreamWriter(client.GetStream()) { AutoFlush = true };
			StreamReader reader = new StreamReader(client.GetStream());
			new Thread(() => Receive(reader)) { IsBackground = true }.Start();
			Send("join " + PlayerPrefs.GetInt("IdMMO1") + " " + PlayerPrefs.GetInt("IdMMO2") + " " + PlayerPrefs.GetString("Name"));
		}
		catch (System.Exception e) {
			Debug.Log("Multiplayer: " + e.Message);
			fl_disconnect = true;
		}
	}

	void Receive (StreamReader reader) {
		try {
			string line;
			while ((line = reader.ReadLine()) != null) received.Enqueue(line);
		}
		catch (System.Exception) { }
		// Queued after the stream ends or fails, so Update learns of the loss on the main thread.
		received.Enqueue("lost");
	}

	void Send (string line) {
		try { writer.WriteLine(line); }
		catch (System.Exception) { fl_disconnect = status_mmo != 2; }
	}

	void Update () {
		taim_connect += Time.deltaTime;
		if (status_mmo == 0) taim_no_start_game = taim_connect;
		// After 60 seconds with no start the wait ends, unless the server has answered busy.
		if (status_mmo == 0 && taim_no_start_game >= 60 && !fl_disconnect && !fl_server_busy) {
			// соперник не пришёл
			fl_disconnect = true;
			client?.Close();
		}

		string line;
		while (received.TryDequeue(out line)) {
			// At most three parts, so a name with spaces stays whole: start 4 Red Fox gives map 4
			// and name Red Fox.
			string[] m = line.Split(' ', 3);
			switch (m[0]) {
			case "busy": fl_server_busy = true; break;
			case "start":
				map_number = int.Parse(m[1]);
				name_player2 = m.Length > 2 ? m[2] : "";
				status_mmo = 1;
				break;
			case "fire": fl_fire_mmo_audio = int.Parse(m[1]); break;
			case "hit":
				T_number[int.Parse(m[1])] = 1;
				p2_score += int.Parse(m[2]);
				p2_tar++;
				break;
			case "rpg": rpg_fail_p2 = 1; break;
			case "end": status_mmo = 2; break;
			case "lost": if (status_mmo != 2 && !fl_server_busy) fl_disconnect = true; break;
			}
		}
		if (status_mmo != 1) return;

		if (fl_mmo_fire) {
			fl_mmo_fire = false;
			Send("fire " + PlayerPrefs.GetInt("CurWeapon"));
		}
		if (Target_destroy) {
			Target_destroy = false;
			p1_score += Target_score;
			p1_tar++;
			Send("hit " + Target_number + " " + Target_score);
		}
		// fl_bullet_out is never cleared here, so fl_out_sent keeps out to one message.
		if (fl_bullet_out == 1 && !fl_out_sent) {
			fl_out_sent = true;
			Send("out");
		}
		if (fl_end_game_mmo == 1) {
			fl_end_game_mmo = 0;
			Send("end");
		}
		if (fl_rpg_fail == 1 && rpg_fail_p1 == 0) {
			rpg_fail_p1 = 1;
			Send("rpg");
		}
	}

	void OnDestroy () {
		client?.Close();
	}
}
