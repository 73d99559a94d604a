using System.Linq;
using UnityEngine;
using Xunit;

// The Menu scene (GUI_main_menu and the purchase handler) on a 1280x720 screen.
public class MenuTests
{
	const string Start = Game.Start, Store = Game.Store, RU = Game.RU, EN = Game.EN, Exit = Game.Exit;
	const string Back = Game.Back, Arcade = Game.Arcade, Simulation = Game.Simulation, Items = Game.Simulation;
	static readonly string[] played = Game.played;

	/// <summary>
	/// Builds a played profile holding Star1 to Star&lt;arcade&gt; set to 1 and ArcadeMod 1, then
	/// the extra prefs; arcade 0 adds no stars.
	/// </summary>
	static Game WithStars(int arcade, params string[] prefs)
	{
		return new Game(played.Concat(Enumerable.Range(1, arcade).Select(i => "Star" + i + " 1")).Concat(new[] { "ArcadeMod 1" }).Concat(prefs).ToArray());
	}

	/// <summary>
	/// Clicks 84.5% across and 82.5% down the row's first drawn rect. A row at x 100, width 400
	/// gives x 438.
	/// </summary>
	static Game Buy(Game g, string row)
	{
		Rect r = Game.Drawn(row)[0];
		return g.Run("click " + (int)(r.x + r.width * 0.845f) + " " + (int)(r.y + r.height * 0.825f));
	}

	[Fact]
	public void First_start_sets_up_the_profile_and_the_level_select_counts_the_stars()
	{
		Game g = new Game();
		Assert.Equal(500, Game.Pref("Money"));
		Assert.Equal(1, Game.Pref("Weapon1"));
		Assert.NotEqual(0, Game.Pref("Weapon2"));
		Assert.Equal(0, Game.Pref("Weapon3"));
		Assert.Equal(2, Game.Pref("CurWeapon"));
		// The two MMO ids are generated on first start and must differ.
		Assert.NotEqual(Game.Pref("IdMMO1"), Game.Pref("IdMMO2"));

		g = WithStars(5, "StarSim1 1");
		g.Run(Start);
		Assert.Equal(5, Game.Drawn("TextureStars").Count);
		// The count is drawn as a font digit whose uv is about digit/10, so 0.497 is the digit 5.
		Assert.Contains(GUI.drawn, d => d.StartsWith("texture TextureFont") && d.EndsWith("uv 0.497"));
		g.Run(Simulation);
		Assert.Single(Game.Drawn("TextureStars"));
	}

	[Fact]
	public void Language_buttons_switch_texts_and_localised_textures_and_exit_quits()
	{
		Game g = new Game().Run(RU);
		Assert.Equal(1, Game.Pref("RU"));
		Assert.True(Game.Shows("TextureBgIndexMenuRectRU"));
		g.Run(Store, Items);
		Assert.True(Game.Shows("Textures/Menu/3_item_costRU"));
		Assert.True(Game.Shows("TextureItem1RU"));
		g.Run(Back, EN, Store, Items);
		Assert.Equal(0, Game.Pref("RU"));
		Assert.True(Game.Shows("Textures/Menu/3_item_cost"));
		g.Run(Back, Exit);
		Assert.True(Application.quit);
	}

	[Fact]
	public void Rate_prompt_after_four_stars_opens_the_store_page_once()
	{
		// Two arcade stars and two simulation stars make the four that bring up the prompt while
		// Rating is 0.
		Game g = new Game(played.Concat(new[] { "Star1 1", "Star2 1", "StarSim1 1", "StarSim2 1", "Rating 0" }).ToArray());
		Assert.True(Game.Shows("RatingTexture"));
		g.Run(Start);
		Assert.True(Game.Shows("RatingTexture"));
		g.Run("click 600 680");
		Assert.False(Game.Shows("RatingTexture"));
		Assert.Contains(Application.opened, u => u.Contains("SniperPREMIUM"));
		Assert.Equal(1, Game.Pref("Rating"));
		// Restarting on the saved prefs shows that Rating 1 keeps the prompt away.
		Player.Start(Player.prefsFile);
		Assert.False(Game.Shows("RatingTexture"));
	}

	[Fact]
	public void Rate_prompt_later_closes_it_without_the_store()
	{
		// The later button closes the prompt, opens no page and leaves the menu usable.
		Game g = new Game(played.Concat(new[] { "Star1 1", "Star2 1", "Star3 1", "Star4 1", "Rating 0" }).ToArray()).Run("click 896 628");
		Assert.False(Game.Shows("RatingTexture"));
		Assert.Empty(Application.opened);
		g.Run(Start);
		Assert.True(Game.Shows("TextureLevel1"));
	}

	[Fact]
	public void Level_select_sets_the_mode_scrolls_and_a_wave_loads_level1()
	{
		Game g = WithStars(4).Run(Start);
		g.Run(Simulation);
		Assert.Equal(0, Game.Pref("ArcadeMod"));
		Assert.True(Game.Shows("TextureRed"));
		g.Run(Arcade);
		Assert.Equal(1, Game.Pref("ArcadeMod"));
		Assert.True(Game.Shows("TextureGreen"));
		// Dragging upward scrolls the list until the first section is above the top edge.
		g.Run("drag 500 600 500 200");
		Assert.True(Game.Drawn("TextureLevel1")[0].y < 0);
		g.Wave(5);
		Assert.Equal(5, Game.Pref("NextLevel"));
		Assert.Equal("level1", Host.loadedScene);
	}

	[Fact]
	public void Level_select_exit_goes_back_to_the_main_menu()
	{
		WithStars(0).Run(Start, Back);
		Assert.True(Game.Shows("TextureBgIndexMenuRect"));
	}

	[Theory]
	[InlineData(3, 1)]
	[InlineData(4, 2)]
	[InlineData(11, 2)]
	[InlineData(12, 3)]
	[InlineData(21, 3)]
	[InlineData(22, 4)]
	[InlineData(29, 4)]
	[InlineData(30, 5)]
	[InlineData(44, 5)]
	[InlineData(45, 6)]
	public void Sections_open_at_4_12_22_30_45_stars_and_stay_grey_before(int stars, int open)
	{
		WithStars(stars).Run(Start);
		for (int s = 2; s <= 6; s++)
		{
			Assert.Equal(s <= open, Game.Shows("TextureLevel" + s));
			Assert.Equal(s > open, Game.Shows("TextureLevel" + s + "G"));
		}
		// Each open section has three buttons and three more are always drawn. Two open sections
		// give 9.
		Assert.Equal(3 * open + 3, GUI.drawn.Count(d => d.StartsWith("button")) );
	}

	[Fact]
	public void A_locked_wave_does_not_load()
	{
		Game g = WithStars(3).Run(Start);
		Rect s = Game.Drawn("TextureLevel2G")[0];
		// Clicks the wave spot inside a grey section; NextLevel must stay 0.
		g.Run("click " + (int)(s.x + s.width * 0.535f) + " " + (int)(s.y + s.height * 0.54f));
		Assert.Equal(0, Game.Pref("NextLevel"));
	}

	[Fact]
	public void Store_buys_a_weapon_only_with_enough_money_and_a_short_tap_equips_it()
	{
		Game g = new Game().Run(Store);
		Buy(g, "TextureWeapon3");
		Assert.Equal(0, Game.Pref("Weapon3"));
		Assert.Equal(500, Game.Pref("Money"));

		// With 3200 the purchase leaves 0 money, so Weapon3 costs exactly 3200.
		g = new Game(played.Concat(new[] { "Money 3200" }).ToArray()).Run(Store);
		Buy(g, "TextureWeapon3");
		Assert.Equal(1, Game.Pref("Weapon3"));
		Assert.Equal(0, Game.Pref("Money"));
		Rect row = Game.Drawn("TextureWeapon3")[0];
		// A long horizontal drag over the row must not count as a tap.
		g.Run("drag 100 " + (int)(row.y + 100) + " 600 " + (int)(row.y + 100));
		Assert.Equal(2, Game.Pref("CurWeapon"));
		g.Click("TextureWeapon3");
		Assert.Equal(3, Game.Pref("CurWeapon"));
		// The equipped marker sits 179 below the top of its row.
		Assert.Equal(Game.Drawn("TextureWeapon3")[0].y + 179, Game.Drawn("TextureEquipped")[0].y, 0);
	}

	[Fact]
	public void Store_shows_the_money_digits()
	{
		new Game(played.Concat(new[] { "Money 1234567" }).ToArray()).Run(Store);
		// Turns each font uv back into a digit, round(uv * 10), so the digits are read in drawing
		// order.
		int[] digits = GUI.drawn.Where(d => d.StartsWith("texture TextureFont")).Select(d => (int)System.Math.Round(float.Parse(d.Split("uv ")[1]) * 10)).ToArray();
		Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7 }, digits);
	}

	[Fact]
	public void Store_items_buy_super_bullets_and_tablets_from_money()
	{
		Game g = new Game().Run(Store, Items);
		Buy(g, "TextureItem1");
		Assert.Equal(1, Game.Pref("Bullet"));
		// Item1 costs 250 and Item2 costs 150. The second Item2 fails with only 100 left.
		Assert.Equal(250, Game.Pref("Money"));
		Buy(g, "TextureItem2");
		Assert.Equal(1, Game.Pref("Tablet"));
		Assert.Equal(100, Game.Pref("Money"));
		Buy(g, "TextureItem2");
		Assert.Equal(1, Game.Pref("Tablet"));
	}

	[Fact]
	public void Store_items_stop_at_99()
	{
		// At 99 a purchase neither adds nor charges.
		Game g = new Game(played.Concat(new[] { "Money 10000", "Bullet 99", "Tablet 99" }).ToArray()).Run(Store, Items);
		Buy(g, "TextureItem1");
		Buy(g, "TextureItem2");
		Assert.Equal(99, Game.Pref("Bullet"));
		Assert.Equal(99, Game.Pref("Tablet"));
		Assert.Equal(10000, Game.Pref("Money"));
	}

	[Fact]
	public void In_app_items_ask_billing_which_answers_unpaid()
	{
		Game g = new Game().Run(Store, Items);
		Buy(g, "TextureItem3");
		Buy(g, "TextureItem4");
		Buy(g, "TextureItem5");
		// Billing is asked in click order. Unpaid answers grant nothing and cost no money.
		Assert.Equal(new[] { "sniper.sniper_pack", "sniper.1000000wp", "sniper.all_level" }, Prime31.GoogleIAB.asked);
		Assert.Equal(0, Game.Pref("Item3"));
		Assert.Equal(0, Game.Pref("Item5"));
		Assert.Equal(500, Game.Pref("Money"));
	}

	[Fact]
	public void A_paid_purchase_grants_its_item_and_shows_it_sold()
	{
		Game g = new Game().Run(Store, Items);
		Prime31.GoogleIAB.reportPaid("sniper.sniper_pack");
		Prime31.GoogleIAB.reportPaid("sniper.1000000wp");
		Prime31.GoogleIAB.reportPaid("sniper.all_level");
		// Paid reports are applied on the next frame.
		g.Run("frames 1");
		Assert.Equal(1, Game.Pref("Item3"));
		Assert.Equal(1, Game.Pref("Bonus_donate_score"));
		Assert.Equal(1000500, Game.Pref("Money"));
		Assert.Equal(2, Game.Drawn("Textures/Menu/sold_item_cost").Count);
		g.Run(Back, Back, Start);
		// The all_level purchase opens the sixth section on a profile with no stars.
		Assert.True(Game.Shows("TextureLevel6"));
	}
}
