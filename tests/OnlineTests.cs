using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

// The online menu and MMO_quick_game against the server stand-in, started here on a
// free loopback port; the second player is a connection that the test drives with the server's lines.
public class OnlineTests : IDisposable
{
	/// <summary>
	/// Input script lines for Game.Run and Player.Run. Online also runs one frame so the menu has
	/// drawn before the next click.
	/// </summary>
	const string Online = "click 300 590\nframes 1", QuickGame = "click 500 128", Nickname = "click 500 420";
	const string CloseHelp = "touch 640 400", Optic = "touch 640 36", Fire = "touch 1160 650", Tablet = "touch 1180 370";
	/// <summary>
	/// xUnit builds a new instance for each test, so each test gets its own server and Dispose
	/// stops it afterwards.
	/// </summary>
	readonly Server server;

	public OnlineTests()
	{
		server = new Server(0, 10, new[] { 2 });
		// Multiplayer.server is static, so this sets the address the game connects to and holds it
		// until a test overrides it.
		Multiplayer.server = "localhost:" + server.Port;
	}

	public void Dispose() { server.Stop(); }

	// another player: a plain connection speaking the server's lines
	class Opponent : IDisposable
	{
		readonly TcpClient tcp = new TcpClient();
		readonly StreamReader reader;
		readonly StreamWriter writer;

		public Opponent(Server server, string line)
		{
			tcp.Connect("localhost", server.Port);
			// Without a timeout, a missing line would block ReadLine forever. With it, ReadLine
			// throws after 5 seconds of silence and fails the test.
			tcp.ReceiveTimeout = 5000;
			reader = new StreamReader(tcp.GetStream());
			// AutoFlush sends each line as soon as it is written, so the server sees it before the
			// test waits on the game.
			writer = new StreamWriter(tcp.GetStream()) { AutoFlush = true };
			Send(line);
		}

		public void Send(string line) { writer.WriteLine(line); }

		/// <summary>
		/// Skips every line that does not begin with start and returns the first one that does. It
		/// returns null if the connection closes first.
		/// </summary>
		public string Expect(string start)
		{
			string line;
			while ((line = reader.ReadLine()) != null) if (line.StartsWith(start)) return line;
			return null;
		}

		public void Dispose() { tcp.Close(); }
	}

	/// <summary>
	/// Looked up on every access, so it finds the object in whichever scene is loaded at that
	/// moment.
	/// </summary>
	static Game_control Control { get { return GameObject.Find("ScriptControl").GetComponent<Game_control>(); } }

	// runs frames until the game shows what the test waits for
	static void Until(Func<bool> done)
	{
		// Runs at most 300 frames with a 2 ms pause before each, which gives the socket and server
		// threads time to deliver lines.
		for (int i = 0; i < 300 && !done(); i++) { System.Threading.Thread.Sleep(2); Player.Run("frames 1"); }
		// Checks once more after the loop, so a condition still false after 300 frames fails here.
		Assert.True(done());
	}

	static Game Profile(params string[] prefs)
	{
		// Ten stars of 1 unlock the quick game. The nine-star test shows that one fewer keeps it
		// locked. The extra prefs come last, so Profile("Tablet 9") ends with "Tablet 9".
		return new Game(Game.played.Concat(Enumerable.Range(1, 10).Select(i => "Star" + i + " 1")).Concat(new[] { "IdMMO2 6", "string Name Ann" }).Concat(prefs).ToArray());
	}

	// from the menu into a game against an opponent that joins after the player
	Game Paired(out Opponent other, params string[] prefs)
	{
		Game g = Profile(prefs).Run(Online, QuickGame);
		Assert.Equal("MMO_quick_game", Host.loadedScene);
		g.Run(CloseHelp);
		// Waits until the player is already connecting, so the opponent joins second. Test 1
		// covers the reverse order.
		Until(() => Multiplayer.taim_connect > 0.1f);
		other = new Opponent(server, "join 7 8 Bob");
		// The 2 matches the map the constructor's server was given, and Ann is the profile's name.
		Assert.StartsWith("start 2 Ann", other.Expect("start"));
		// Waiting for count_fire > 0 makes sure the level has set up its bullets before Optic is
		// touched.
		Until(() => Multiplayer.status_mmo == 1 && Control.count_fire > 0);
		g.Run(Optic);
		return g;
	}

	[Fact]
	public void Online_menu_authenticates_saves_the_nickname_and_opens_a_quick_game_past_9_stars()
	{
		// Ann's earlier match against Cid gives the server a history for the same name as the
		// profile, which the menu then reports.
		using (Opponent a = new Opponent(server, "join 5 6 Ann"), b = new Opponent(server, "join 9 9 Cid"))
		{
			a.Expect("start");
			a.Send("hit 0 10");
			a.Send("end");
			a.Expect("end");
		}
		// This run of Online reads the totals the server kept from the match above.
		Game g = Profile().Run(Online);
		Assert.Equal(300, MultiplayerMenu.MP_score);
		Assert.Equal(1, MultiplayerMenu.wins);
		Assert.Equal(1, MultiplayerMenu.rank);
		Assert.Equal(1, Game.Pref("RankMMO"));
		Assert.True(Game.Shows("Textures/GUI_level/online"));
		Assert.True(Game.Shows("\"Ann\""));
		g.Run(Nickname, "type Dan", "frames 1");
		Assert.Equal("Dan", PlayerPrefs.GetString("Name"));
		// Eve is already waiting when the quick game opens, so pairing happens without a
		// countdown.
		using (Opponent c = new Opponent(server, "join 1 1 Eve"))
		{
			g.Run(QuickGame);
			Assert.Equal("MMO_quick_game", Host.loadedScene);
			Until(() => Multiplayer.status_mmo == 1);
			Assert.Equal("Eve", Multiplayer.name_player2);
		}
	}

	[Fact]
	public void Nine_stars_keep_the_quick_game_locked()
	{
		new Game(Game.played.Concat(Enumerable.Range(1, 9).Select(i => "Star" + i + " 1")).ToArray()).Run(Online, QuickGame);
		Assert.True(Game.Shows("Textures/GUI_level/online_lock"));
		Assert.Equal("Menu", Host.loadedScene);
	}

	[Fact]
	public void An_unreachable_server_leaves_the_menu_usable()
	{
		server.Stop();
		// MP_score is static. Setting it first shows that a failed fetch leaves the previous value
		// in place.
		MultiplayerMenu.MP_score = 42;
		Game g = Profile().Run(Online);
		Assert.Equal(42, MultiplayerMenu.MP_score);
		Assert.Contains(g.log, l => l.StartsWith("MultiplayerMenu: server not reached"));
		g.Run(Game.Back);
		Assert.True(Game.Shows("TextureBgIndexMenuRect"));
	}

	[Fact]
	public void Quick_game_waits_for_an_opponent_with_a_countdown_then_the_map_starts()
	{
		Game g = Profile().Run(Online, QuickGame, CloseHelp, "frames 60");
		Assert.Equal(0, Multiplayer.status_mmo);
		Assert.True(Game.Shows("Textures/GUI_level/opponent_wait"));
		Assert.Contains(GUI.drawn, d => d.StartsWith("texture TextureFont") && d.EndsWith("uv 0.797"));
		using (Opponent other = new Opponent(server, "join 7 8 Bob"))
		{
			Until(() => Multiplayer.status_mmo == 1);
			Assert.Equal(2, Multiplayer.map_number);
			Assert.Equal("Bob", Multiplayer.name_player2);
			float waited = Multiplayer.taim_no_start_game;
			g.Run("frames 30");
			// The wait timer stops changing once the match has started.
			Assert.Equal(waited, Multiplayer.taim_no_start_game);
			Assert.False(Game.Shows("Textures/GUI_level/opponent_wait"));
		}
	}

	[Fact]
	public void A_wait_of_60_seconds_ends_as_lost_and_Menu_goes_back()
	{
		// The timeout falls between 1760 and 1820 frames: no disconnect before, disconnect after.
		Game g = Profile().Run(Online, QuickGame, CloseHelp, "frames 1760");
		Assert.False(Multiplayer.fl_disconnect);
		g.Run("frames 60");
		Assert.True(Multiplayer.fl_disconnect);
		Assert.True(Game.Shows("Textures/GUI_level/lost"));
		g.Run("click 640 563");
		Assert.Equal("Menu", Host.loadedScene);
	}

	[Fact]
	public void A_full_server_answers_busy()
	{
		server.Stop();
		// The only differences from the default server are the 0 second argument and the map list,
		// and this test relies on that to get a busy answer.
		Server full = new Server(0, 0, new[] { 1 });
		Multiplayer.server = "localhost:" + full.Port;
		Game g = Profile().Run(Online, QuickGame, CloseHelp);
		Until(() => Multiplayer.fl_server_busy);
		Assert.True(Game.Shows("Textures/GUI_level/server"));
		g.Run("click 640 563");
		Assert.Equal("Menu", Host.loadedScene);
		full.Stop();
	}

	[Fact]
	public void An_opponent_that_leaves_is_a_lost_connection()
	{
		Paired(out Opponent other);
		// Closing the socket is the only signal the game gets. No message is sent.
		other.Dispose();
		Until(() => Multiplayer.fl_disconnect);
		Assert.True(Game.Shows("Textures/GUI_level/lost"));
	}

	[Fact]
	public void The_map_the_server_picks_sets_up_level_weapon_and_music()
	{
		Paired(out Opponent other, "CurWeapon 3");
		Game_control c = Control;
		Assert.Equal(2, Game.Pref("NextLevel"));
		Assert.Equal(8, c.count_simple_target);
		Assert.Equal(8, c.count_fire);
		Assert.Equal(1f, c.Gravity);
		Assert.Equal("scope/3_scope", GameObject.Find("Aim").GetComponent<Renderer>().material.mainTexture.name);
		Assert.Equal(8, GameObject.Find("Level2").transform.Cast<Transform>().Count());
		Assert.Contains("Level1", AudioSource.played);
		other.Dispose();
	}

	[Fact]
	public void Both_players_shoot_the_same_targets_and_see_both_scores()
	{
		Game g = Paired(out Opponent other, "Tablet 9");
		Assert.Equal(6, Control.pils_count_mmo);
		// Firing uses one Tablet, so the pref goes from 9 to 8 and pils_count_mmo from 6 to 5.
		g.Run(Tablet, Fire);
		Assert.Equal("fire 2", other.Expect("fire"));
		Assert.Equal("hit 0 7", other.Expect("hit"));
		Until(() => Multiplayer.p1_score == 7);
		Assert.Equal(5, Control.pils_count_mmo);
		Assert.Equal(8, Game.Pref("Tablet"));
		// A score of 7 appears as an offset of 0.7, and later 8 as 0.8.
		Assert.Equal(0.7f, GameObject.Find("p1_score2").GetComponent<Renderer>().material.mainTextureOffset.x, 3);
		// Clearing the list means the audio assertion below sees only sounds played after the
		// opponent's shot.
		AudioSource.played.Clear();
		other.Send("fire 3");
		other.Send("hit 1 8");
		Until(() => Multiplayer.p2_score == 8);
		g.Run("frames 2");
		Assert.Contains("Audio/power_5", AudioSource.played);
		// Target 0 fell to the player and target 1 to the opponent, leaving 6 of 8.
		Assert.Equal(6, Control.count_simple_target);
		Assert.Equal(6, GameObject.Find("Level2").transform.Cast<Transform>().Count());
		Assert.Equal(0.8f, GameObject.Find("p2_score2").GetComponent<Renderer>().material.mainTextureOffset.x, 3);
		other.Dispose();
	}

	[Fact]
	public void All_targets_gone_ends_the_game_for_both_and_the_server_totals_change()
	{
		Game g = Paired(out Opponent other, "Tablet 1");
		g.Run(Tablet, Fire);
		// The opponent takes targets 1 to 7 at 2 points each, 14 in all against the player's
		// single hit, so Bob wins.
		for (int t = 1; t < 8; t++) other.Send("hit " + t + " 2");
		Until(() => Control.count_simple_target == 0);
		// The 220 frames give the game time to notice the empty level and send end.
		g.Run("frames 220");
		Assert.Equal("end", other.Expect("end"));
		Until(() => Multiplayer.status_mmo == 2 && Control.fl_end_game);
		Assert.True(Game.Shows("Textures/GUI_level/mp_score"));
		Assert.True(Game.Shows("\"Ann (1)\""));
		Assert.True(Game.Shows("\"Bob\""));
		// The winner mark on the right half belongs to player 2.
		Assert.True(Game.Drawn("Textures/GUI_level/winner")[0].x >= Screen.width / 2);
		// Reopening the online menu fetches the totals the server changed after the loss.
		g.Run("frames 210", "click 112 61", Online);
		Assert.Equal(70, MultiplayerMenu.MP_score);
		Assert.Equal(0, MultiplayerMenu.wins);
		Assert.Equal(2, MultiplayerMenu.rank);
		other.Dispose();
	}

	[Fact]
	public void Both_out_of_bullets_ends_the_game()
	{
		Game g = Paired(out Opponent other);
		g.Run("hold 1 612 30", "frames 30");
		for (int shot = 0; shot < 8; shot++) g.Run(Fire);
		g.Run("frames 220");
		Assert.Equal(0, Control.count_fire);
		// Running out alone is not enough: the match stays running until the opponent also reports
		// out.
		Assert.Equal(1, Multiplayer.status_mmo);
		other.Send("out");
		Until(() => Multiplayer.status_mmo == 2 && Control.fl_end_game);
		other.Dispose();
	}

	[Fact]
	public void An_RPG_failure_ends_the_game_and_the_other_player_wins()
	{
		// This server is not the one Dispose stops, so the test stops it at the end.
		Server rpg = new Server(0, 10, new[] { 13 });
		Multiplayer.server = "localhost:" + rpg.Port;
		// There is no wait on taim_connect here, so the opponent may join at any point during
		// connection.
		Game g = Profile("Tablet 1").Run(Online, QuickGame, CloseHelp, "frames 2");
		using (Opponent other = new Opponent(rpg, "join 7 8 Bob"))
		{
			Until(() => Multiplayer.status_mmo == 1 && Control.count_fire > 0);
			g.Run(Optic, "frames 220", Tablet, Fire);
			Assert.Equal("rpg", other.Expect("rpg"));
			Until(() => Multiplayer.status_mmo == 2 && Control.fl_end_game);
			Assert.Equal(1, Multiplayer.rpg_fail_p1);
			// The rpg mark on the left half is player 1's failure, and the winner on the right is
			// the opponent.
			Assert.True(Game.Drawn("Textures/GUI_level/rpg")[0].x < Screen.width / 2);
			Assert.True(Game.Drawn("Textures/GUI_level/winner")[0].x >= Screen.width / 2);
		}
		rpg.Stop();
	}

	[Fact]
	public void An_opponent_RPG_failure_makes_this_player_the_winner()
	{
		Paired(out Opponent other);
		other.Send("rpg");
		Until(() => Multiplayer.rpg_fail_p2 == 1 && Multiplayer.status_mmo == 2);
		Player.Run("frames 220");
		Assert.True(Game.Drawn("Textures/GUI_level/winner")[0].x < Screen.width / 2);
		other.Dispose();
	}
}
