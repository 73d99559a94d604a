using System.Linq;
using UnityEngine;
using Xunit;

// A wave picked in the menu loads the level scene as the example builds it; the player
// plays it with touches (1280x720 screen, top-left pixels).
public class LevelTests
{
	const string CloseHelp = "touch 640 400", Optic = "touch 640 36", MenuButton = "touch 90 36", Fire = "touch 1160 650";
	const string Tablet = "touch 1180 370", SuperBullet = "touch 1180 470", TestShot = "touch 1160 220", EndMenu = "click 112 61";

	// from the menu: the mode, then the wave; all sections open (Item5), level help closed, scope up
	static Game Play(int level, bool arcade, params string[] prefs)
	{
		Game g = new Game(Game.played.Concat(new[] { "Item5 1" }).Concat(prefs).ToArray());
		g.Run(Game.Start, arcade ? Game.Arcade : Game.Simulation).Wave(level);
		return g.Run(CloseHelp, Optic);
	}

	static Game_control Control { get { return GameObject.Find("ScriptControl").GetComponent<Game_control>(); } }

	static Transform Aim { get { return GameObject.Find("target").transform; } }

	static Renderer Hud(string name) { return GameObject.Find(name).GetComponent<Renderer>(); }

	static int Targets(string level) { return GameObject.Find(level).transform.Cast<Transform>().Count(t => t.gameObject.activeInHierarchy); }

	// aims the scope (through the joystick) at a point 600 units away, then lets the camera settle
	static Game AimAt(Game g, float x, float y)
	{
		for (int axis = 0; axis < 2; axis++)
		{
			float need = axis == 0 ? x - Aim.position.x : y - Aim.position.y;
			if (System.Math.Abs(need) < 0.1f) continue;
			int frames = (int)System.Math.Round(System.Math.Abs(need) / 1.9125f);
			int d = need > 0 ? -150 : 150;
			g.Run(axis == 0 ? "hold " + (256 - d) + " 612 " + (frames + 2) : "hold 256 " + (612 - d) + " " + (frames + 2));
			need = axis == 0 ? x - Aim.position.x : y - Aim.position.y;
			frames = (int)System.Math.Round(System.Math.Abs(need) / 0.0708f);
			if (frames > 0) g.Run(axis == 0 ? "hold " + (need > 0 ? 306 : 206) + " 612 " + (frames + 2) : "hold 256 " + (need > 0 ? 562 : 662) + " " + (frames + 2));
		}
		return g.Run("frames 30");
	}

	// a tablet and a super bullet, then a shot at a target centre (z is its distance)
	static Game Bullseye(Game g, float x, float y, float z)
	{
		AimAt(g, x * 600 / z, y * 600 / z);
		return g.Run(Tablet, SuperBullet, Fire);
	}

	[Fact]
	public void Level_and_weapon_set_up_from_NextLevel_and_CurWeapon()
	{
		Play(13, false, "CurWeapon 3").Run("screen");
		Game_control c = Control;
		Assert.Equal(5, c.count_simple_target);
		Assert.Equal(5, c.RPG_target);
		Assert.Equal(10, c.count_fire);
		Assert.Equal(2f, c.complexity);
		Assert.Equal(1f, c.Gravity);
		Assert.Equal(8f, c.angular_spread);
		Assert.Equal(45f, c.Green_zone_number);
		Assert.Equal("levels/level_05_1024_P1", Hud("Base").material.mainTexture.name);
		Assert.Equal("scope/3_scope", Hud("Aim").material.mainTexture.name);
		Assert.Equal("Wind_table/t_1", Hud("Table_Wind").material.mainTexture.name);
		Assert.Equal(10, Targets("Level13"));
		Assert.NotNull(GameObject.Find("Mountains5"));
		Assert.Null(GameObject.Find("Mountains1"));
		Assert.Equal(0.1f, Hud("shots1").material.mainTextureOffset.x, 3);
		Assert.Equal(0f, Hud("shots2").material.mainTextureOffset.x, 3);
	}

	[Fact]
	public void Bonus_bullets_come_by_weapon_and_arcade_doubles_them_and_starts_in_test_shot()
	{
		Play(1, false);
		Assert.Equal(22, Control.count_fire);
		Assert.False(Hud("test_shot_button").enabled);
		Play(1, false, "CurWeapon 4");
		Assert.Equal(7, Control.count_fire);
		Play(1, true);
		Assert.Equal(44, Control.count_fire);
		Assert.Equal(1000f, Control.angular_spread);
		Assert.True(Control.fl_test_shot_act);
		Assert.Equal("Textures/GUI_level/s_shot_on", Hud("test_shot_button").material.mainTexture.name);
	}

	[Fact]
	public void Help_until_the_first_tap_then_binoculars_and_scope_toggle_and_menu_returns()
	{
		Game g = new Game(Game.played).Run(Game.Start, Game.Simulation).Wave(1);
		Assert.True(Game.Shows("Textures/GUI_level/help_screen_2"));
		g.Run(CloseHelp);
		Assert.False(Game.Shows("Textures/GUI_level/help_screen_2"));
		Assert.True(Game.Shows("TextureScope"));
		Assert.Equal(0, Control.type_optic);
		Assert.Equal(21f, Camera.main.fov);
		g.Run(Optic);
		Assert.Equal(1, Control.type_optic);
		Assert.Equal(5f, Camera.main.fov);
		Assert.True(GameObject.Find("GUICamera_ring").GetComponent<Camera>().enabled);
		g.Run(MenuButton);
		Assert.Equal("level1", Host.loadedScene);
		g.Run(Optic, MenuButton);
		Assert.Equal("Menu", Host.loadedScene);
		g.Run(Game.Start, Game.Simulation).Wave(1).Run("key escape");
		Assert.Equal("Menu", Host.loadedScene);
	}

	[Fact]
	public void Joystick_moves_the_aim_the_camera_follows_and_the_range_finder_reads_the_distance()
	{
		Game g = Play(1, false);
		Assert.Equal(0.6f, Hud("range2").material.mainTextureOffset.x, 3);
		Assert.Equal(0.9f, Hud("range3").material.mainTextureOffset.x, 3);
		Assert.Equal(0.9f, Hud("range4").material.mainTextureOffset.x, 3);
		Assert.False(Hud("range1").enabled);
		g.Run("hold 406 612 12");
		Assert.True(Aim.position.x > 15);
		g.Run("hold 256 512 12");
		Assert.True(Aim.position.y > 5);
		g.Run("frames 30");
		Vector3 look = Camera.main.transform.forward;
		Assert.Equal(Aim.position.x / Aim.position.z, look.x / look.z, 3);
		Assert.InRange(Control.range, 995, 1000);
		Assert.Equal(0.9f, Hud("range2").material.mainTextureOffset.x, 3);
		g.Run("hold 1 612 40");
		Assert.Equal(-64f, Aim.position.x);
	}

	[Fact]
	public void Corrections_are_dragged_with_a_click_and_shown()
	{
		Game g = Play(1, false);
		g.Run("drag 1000 440 1000 300");
		Assert.Equal(3f, Control.Offset);
		Assert.Contains("ac_click", AudioSource.played);
		Assert.Equal(0.274f + 3 * 0.024775f, Hud("wind_offset").material.mainTextureOffset.x, 4);
		g.Run("drag 1000 440 1000 520");
		Assert.Equal(1f, Control.Offset);
		g.Run("drag 650 150 860 150");
		Assert.Equal(3f, Control.Offset_grav);
		Assert.Equal(0.274f - 3 * 0.024775f, Hud("grav_offset").material.mainTextureOffset.x, 4);
		g.Run("drag 650 150 400 150", "drag 650 150 400 150");
		Assert.Equal(0f, Control.Offset_grav);
	}

	[Theory]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	public void No_wind_on_levels_2_to_4(int level)
	{
		Play(level, false);
		Assert.Equal(0f, Control.Wind_speed);
		Assert.Equal(0f, Hud("wind_ind").material.mainTextureOffset.y);
	}

	[Fact]
	public void Wind_is_random_at_start_and_changes_on_levels_8_and_9()
	{
		var seen = new System.Collections.Generic.HashSet<float>();
		for (int seed = 0; seed < 12; seed++)
		{
			Game g = new Game(Game.played);
			UnityEngine.Random.generator = new System.Random(seed);
			g.Run(Game.Start, Game.Simulation).Wave(1).Run("frames 300");
			seen.Add(Control.Wind_speed);
			Assert.InRange(Control.Wind_speed, -3, 3);
		}
		Assert.True(seen.Count > 2);
		foreach (int level in new[] { 8, 9 })
		{
			Play(level, false);
			var winds = new System.Collections.Generic.HashSet<float>();
			for (int i = 0; i < 60; i++) { winds.Add(Control.Wind_speed); Player.Run("frames 15"); }
			Assert.True(winds.Count > 1);
			Assert.True(winds.All(w => w >= 0) || winds.All(w => w <= 0));
		}
	}

	[Fact]
	public void A_shot_hits_scores_the_ring_removes_the_target_and_recoils()
	{
		Game g = Play(2, false, "Tablet 1");
		g.Run(Tablet, Fire);
		Game_control c = Control;
		Assert.Equal(19, c.count_fire);
		Assert.Contains("Audio/power_1", AudioSource.played);
		Assert.Equal(7, c.score);
		Assert.Equal(7, c.count_simple_target);
		Assert.Equal(7, Targets("Level2"));
		Assert.Equal("TextureScore7", Hud("NewScore").material.mainTexture.name);
		Assert.True(Hud("NewScore").enabled);
		Assert.Equal(0.7f, Hud("score3").material.mainTextureOffset.x, 3);
		Assert.Equal(0.7f, Hud("targets_left2").material.mainTextureOffset.x, 3);
		Assert.Equal(10f, Aim.position.y, 3);
		Assert.Equal(2, Host.objects.Count(o => o.name == "Hit(Clone)"));
		Assert.Single(Host.objects, o => o.name == "Spark(Clone)");
		Assert.True(Hud("green_ring").enabled);
		g.Run("frames 40");
		Assert.False(Hud("NewScore").enabled);
		Assert.DoesNotContain(Host.objects, o => o.name == "Spark(Clone)");
	}

	[Fact]
	public void Test_shots_do_not_score()
	{
		Game g = Play(1, true, "Tablet 1");
		g.Run(Tablet, Fire);
		Assert.Equal(0, Control.score);
		Assert.Equal(2, Targets("Level1"));
		Assert.Equal(43, Control.count_fire);
		g.Run(TestShot);
		Assert.False(Control.fl_test_shot_act);
		Assert.Equal("Textures/GUI_level/s_shot_off", Hud("test_shot_button").material.mainTexture.name);
	}

	[Fact]
	public void Tablets_and_super_bullets_come_from_stock_and_a_super_bullet_flies_straight()
	{
		Game g = Play(1, false, "Tablet 2", "Bullet 1");
		g.Run(Tablet, SuperBullet);
		Assert.Equal(1, Game.Pref("Tablet"));
		Assert.Equal(0, Game.Pref("Bullet"));
		Assert.Equal("textureTabletAct", Hud("tablet_ind").material.mainTexture.name);
		Assert.Equal("textureBulletAct", Hud("super_bullet_ind").material.mainTexture.name);
		Assert.Equal("texturePulseGreenZone5", Hud("green_zone").material.mainTexture.name);
		Assert.Equal(0.1f, Hud("tablets2").material.mainTextureOffset.x, 3);
		g.Run(Fire);
		Assert.Equal(10, Control.score);
		Assert.Equal("textureTablet", Hud("tablet_ind").material.mainTexture.name);
		g.Run(SuperBullet);
		Assert.False(Control.fl_bullet_act);
		g.Run(Tablet, Tablet);
		Assert.Equal(0, Game.Pref("Tablet"));
	}

	[Fact]
	public void Victory_pays_money_and_stars_then_the_menu_shows_them()
	{
		Game g = Play(1, false, "Tablet 2", "Bullet 2");
		Bullseye(g, 0, 0, 700);
		Bullseye(g, -40, 10, 690);
		Game_control c = Control;
		Assert.Equal(20, c.score);
		Assert.True(c.fl_victory);
		Assert.Equal(700, Game.Pref("Money"));
		Assert.Equal(1, Game.Pref("StarSim1") + Game.Pref("StarSim2") + Game.Pref("StarSim3") - 2);
		Assert.Equal(0, Game.Pref("Star1"));
		Assert.Equal(1 + 2 + 3, Game.Drawn("TextureStars").Count);
		Assert.Equal(1f, GameObject.Find("AdMob").transform.position.x);
		Assert.Contains(g.log, l => l == "analytics: EndLevelSimVictory1 Stars=3 Weapon=2");
		Assert.True(Game.Shows("\"Wait...7\""));
		g.Run(EndMenu);
		Assert.Equal("level1", Host.loadedScene);
		g.Run("frames 210", EndMenu);
		Assert.Equal("Menu", Host.loadedScene);
		g.Run(Game.Start, Game.Simulation);
		Assert.Equal(3, Game.Drawn("TextureStars").Count);
	}

	// the first target is hit off centre by "miss" units: 10, 8 or 7 points, then the second gets a 10
	[Theory]
	[InlineData(true, 1, 0f, 20, 3, 740)]
	[InlineData(false, 0, 2f, 18, 2, 680)]
	[InlineData(false, 0, 4f, 17, 1, 670)]
	public void Victory_stars_by_score_keys_by_mode_and_money_with_the_donate_bonus(bool arcade, int bonus, float miss, int score, int stars, int money)
	{
		Game g = Play(1, arcade, "Tablet 2", "Bullet 2", "Bonus_donate_score " + bonus);
		foreach (var t in new[] { (0f, miss, 700f), (-40f, 10f, 690f) })
		{
			if (arcade) g.Run(TestShot);
			Bullseye(g, t.Item1, t.Item2, t.Item3);
		}
		Assert.Equal(score, Control.score);
		Assert.Equal(money, Game.Pref("Money"));
		for (int star = 1; star <= 3; star++)
		{
			Assert.Equal(arcade && star <= stars ? 1 : 0, Game.Pref("Star" + star));
			Assert.Equal(!arcade && star <= stars ? 1 : 0, Game.Pref("StarSim" + star));
		}
		Assert.Equal(bonus == 0 ? 1f : 0f, GameObject.Find("AdMob").transform.position.x);
	}

	[Fact]
	public void Out_of_bullets_fails_and_pays_the_score()
	{
		Game g = Play(1, false, "CurWeapon 3", "Tablet 1");
		g.Run(Tablet, Fire, Fire);
		Game_control c = Control;
		Assert.Equal(0, c.count_fire);
		Assert.True(c.fl_end_game);
		Assert.False(c.fl_victory);
		Assert.True(c.score > 0);
		Assert.Equal(500 + c.score * 10, Game.Pref("Money"));
		Assert.True(Game.Shows("TextureFail"));
		Assert.Equal(0, Game.Pref("StarSim1"));
		Assert.Contains(g.log, l => l.StartsWith("analytics: EndLevelSimFailEmpty1"));
	}

	[Fact]
	public void Simulation_RPG_rule_a_shot_that_does_not_take_an_RPG_fails()
	{
		Game g = Play(13, false, "Tablet 1").Run(Tablet, Fire);
		Assert.True(Control.fl_RPG_fault);
		Assert.False(Control.fl_victory);
		Assert.True(Game.Shows("TextureRPGFail"));
		Assert.Contains(g.log, l => l.StartsWith("analytics: EndLevelSimFailRPG13"));
	}

	[Fact]
	public void Arcade_RPG_rule_a_real_hit_on_a_simple_target_fails_a_test_shot_does_not()
	{
		Game g = Play(13, true, "Tablet 2").Run(Tablet, Fire);
		Assert.False(Control.fl_end_game);
		AimAt(g, 0, 0).Run(TestShot, Tablet, Fire);
		Assert.True(Control.fl_RPG_fault);
		Assert.Contains(GUI.drawn, d => d.StartsWith("texture TextureRPGFail"));
	}

	[Fact]
	public void Moving_and_billboard_targets_localised_hud_music_and_the_bullet()
	{
		Game g = Play(13, true, "RU 1");
		Transform mover = GameObject.Find("Level13").transform.Cast<Transform>().ElementAt(1);
		float x = mover.position.x;
		Assert.Contains("Level5", AudioSource.played);
		Assert.Equal("Textures/GUI_level/ru_fire", Hud("texture1").material.mainTexture.name);
		Assert.Equal("Textures/GUI_level/ru_s_shot_on", Hud("test_shot_button").material.mainTexture.name);
		Assert.True(Hud("test_shot_table").enabled == false);
		Transform first = GameObject.Find("Level13").transform.Cast<Transform>().First();
		Assert.Equal(Color.green, first.Cast<Transform>().Last().GetComponent<Renderer>().material.color);
		Assert.Null(GameObject.Find("Bullet"));
		g.Run("frames 30");
		Assert.NotEqual(x, mover.position.x);
		Vector3 toCamera = Camera.main.transform.position - mover.position;
		Assert.Equal(1f, Vector3Dot(mover.forward, toCamera.normalized), 3);
	}

	static float Vector3Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
}
