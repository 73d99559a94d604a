/*
 * Drives the game's front-end menu with Unity's immediate-mode GUI. Start seeds first-run save
 * data in PlayerPrefs, counts earned stars and picks localized textures. OnGUI then redraws, on
 * every call, one of four screens chosen by the levelSelectMode, weaponSelectMode and
 * MMOSelectMode flags, falling back to the main menu when all three are false. Money, owned
 * weapons and items, the equipped weapon, stars, language and game mode all live in PlayerPrefs
 * and are read fresh on each GUI pass, so purchases and selections show on the next redraw. The
 * scrolling screens share one drag-driven offset, Update times presses to tell taps from drags,
 * and numbers are drawn by slicing a digit strip texture.
 */
using UnityEngine;
using Prime31;

[System.Serializable]
public class GUI_main_menu : MonoBehaviour {

	/// <summary>
	/// Style passed to every button here. Most buttons have an empty label and take their look from
	/// textures drawn separately with DrawTexture over the same rect.
	/// </summary>
	public GUIStyle ButtonSkin ;
	/// <summary>
	/// Screen selectors. OnGUI tests them in this order, so if more than one were true only the
	/// first screen would show. The main menu sets one and each screen's exit button clears it.
	/// </summary>
	private bool levelSelectMode = false;
	private bool weaponSelectMode = false;
	private bool MMOSelectMode = false;
	/// <summary>
	/// Full-screen help images shown while level1 loads, picked by ArcadeMod. Start and the
	/// language buttons reload both from Resources, so values set in the inspector are replaced.
	/// </summary>
	public Texture TextureDownloadArc;
	public Texture TextureDownloadSim;
	public Texture BlackTexture;
	/// <summary>
	/// Artwork for the one-time rating prompt; RatingTextureRU is used instead when RU is 1.
	/// </summary>
	public Texture RatingTexture;
	
	public Texture RatingTextureRU;
	/// <summary>
	/// One copy is drawn per earned star in level select.
	/// </summary>
	public Texture TextureStars;
	public Texture TextureLevelBlocked;
	/// <summary>
	/// Row art for unlocked level rows; the G variants below, with their RU versions, are drawn for
	/// rows still locked.
	/// </summary>
	public Texture TextureLevel1;
	public Texture TextureLevel2;
	public Texture TextureLevel3;
	public Texture TextureLevel4;
	public Texture TextureLevel5;
	public Texture TextureLevel6;
	public Texture TextureLevel2G;
	public Texture TextureLevel3G;
	public Texture TextureLevel4G;
	public Texture TextureLevel5G;
	public Texture TextureLevel6G;
	
	public Texture TextureLevel2GRU;
	public Texture TextureLevel3GRU;
	public Texture TextureLevel4GRU;
	public Texture TextureLevel5GRU;
	public Texture TextureLevel6GRU;
	
	/// <summary>
	/// One row per weapon in the shop list. TextureWeaponRU is laid over all nine rows when RU is
	/// 1, and TextureEquipped marks the current weapon's slot.
	/// </summary>
	public Texture TextureWeapon1;
	public Texture TextureWeapon2;
	public Texture TextureWeapon3;
	public Texture TextureWeapon4;
	public Texture TextureWeapon5;
	public Texture TextureWeapon6;
	public Texture TextureWeapon7;
	public Texture TextureWeapon8;
	public Texture TextureWeapon9;
	public Texture TextureWeaponRU;
	public Texture TextureEquipped;
	
	/// <summary>
	/// Labels of the buy buttons for weapons 2 to 9.
	/// </summary>
	public Texture TexturePriceWeapon2;
	public Texture TexturePriceWeapon3;
	public Texture TexturePriceWeapon4;
	public Texture TexturePriceWeapon5;
	public Texture TexturePriceWeapon6;
	public Texture TexturePriceWeapon7;
	public Texture TexturePriceWeapon8;
	public Texture TexturePriceWeapon9;
	/// <summary>
	/// Active purchase button and sold marker for the in-app items; Start and the language buttons
	/// load both.
	/// </summary>
	public Texture TextureBuyAct;
	public Texture TextureBuy;
	
	/// <summary>
	/// Item rows; rows 1 to 5 are drawn in item mode, with RU versions below.
	/// </summary>
	public Texture TextureItem1;
	public Texture TextureItem2;
	public Texture TextureItem3;
	public Texture TextureItem4;
	public Texture TextureItem5;
	public Texture TextureItem6;
	public Texture TextureItem7;
	
	public Texture TextureItem1RU;
	public Texture TextureItem2RU;
	public Texture TextureItem3RU;
	public Texture TextureItem4RU;
	public Texture TextureItem5RU;
	
	/// <summary>
	/// Labels of the two consumable buy buttons in item mode.
	/// </summary>
	public Texture TexturePriceItem1;
	public Texture TexturePriceItem2;
	public Texture TexturePriceItem3;
	public Texture TexturePriceItem4;
	public Texture TexturePriceItem5;
	public Texture TexturePriceItem6;
	public Texture TexturePriceItem7;
	
	/// <summary>
	/// Rows of the online screen. Start and the language buttons set all three, and TextureMMO1
	/// gets the unlocked or locked image from the star total.
	/// </summary>
	public Texture TextureMMO1;
	public Texture TextureMMO2;
	public Texture TextureMMO3;
	
	/// <summary>
	/// Side panel art for the level, shop and online screens, each with an RU version.
	/// </summary>
	public Texture TextureButton;
	public Texture TextureWeaponButton;
	public Texture TextureMMOButton;
	public Texture TextureButtonRU;
	public Texture TextureWeaponButtonRU;
	public Texture TextureMMOButtonRU;
	/// <summary>
	/// Main menu background, with an RU version.
	/// </summary>
	public Texture TextureBgIndexMenuRect;
	public Texture TextureBgIndexMenuRectRU;
	/// <summary>
	/// Small markers showing which of the two side toggles is active.
	/// </summary>
	public Texture TextureRed;
	public Texture TextureGreen;
	
	
	/// <summary>
	/// Digit strip sampled with UV width 0.1, so the glyph for digit d starts near d*0.1
	/// horizontally.
	/// </summary>
	public Texture TextureFont;
	
	/// <summary>
	/// Rows of the scrolling list, each 0.8 of screen width and a quarter of that tall. Level
	/// select uses six rows, the shop nine and the online screen four, and the online screen also
	/// uses Level5Rect for the nickname field.
	/// </summary>
	public Rect Level1Rect;
	public Rect Level2Rect;
	public Rect Level3Rect;
	public Rect Level4Rect;
	public Rect Level5Rect;
	public Rect Level6Rect;
	public Rect Level7Rect;
	public Rect Level8Rect;
	public Rect Level9Rect;
	
	
	/// <summary>
	/// In level select these are the three wave buttons of each row. In the shop the first nine
	/// serve as one buy or status button per row.
	/// </summary>
	public Rect Wave1Rect;
	public Rect Wave2Rect;
	public Rect Wave3Rect;
	public Rect Wave4Rect;
	public Rect Wave5Rect;
	public Rect Wave6Rect;
	public Rect Wave7Rect;
	public Rect Wave8Rect;
	public Rect Wave9Rect;
	public Rect Wave10Rect;
	public Rect Wave11Rect;
	public Rect Wave12Rect;
	public Rect Wave13Rect;
	public Rect Wave14Rect;
	public Rect Wave15Rect;
	public Rect Wave16Rect;
	public Rect Wave17Rect;
	public Rect Wave18Rect;
	

	/// <summary>
	/// One rect per star, at index i-1 for star key i (1 to 54). There are nine stars per level
	/// row, three per wave; Start sets their size and OnGUI their position.
	/// </summary>
	public Rect[] StarRect = new Rect[54];
	
	/// <summary>
	/// Button rects reused across screens. In the level and shop screens the start and store rects
	/// become the two side toggles.
	/// </summary>
	public Rect MenuButtonStartRect;
	public Rect MenuButtonStoreRect;
	public Rect MenuButtonMMORect;
	public Rect MenuButtonRURect;
	public Rect MenuButtonENRect;
	public Rect MenuButtonExitRect;
	
	/// <summary>
	/// Scratch rects for digit glyphs, repositioned before each number is drawn.
	/// </summary>
	public Rect MenuScore1Rect;
	public Rect MenuScore2Rect;
	
	/// <summary>
	/// Side panel to the right of the rows: 0.2 of screen width wide and four times that tall.
	/// </summary>
	public Rect ButtonRect;
	
	/// <summary>
	/// Screen y where the current drag started.
	/// </summary>
	public Vector2 Coord;
	
	/// <summary>
	/// 1 from the press OnGUI saw until the matching release.
	/// </summary>
	public int flag_mouse_down = 0;
	/// <summary>
	/// Seconds the current press has lasted. Update adds to it, and only the shop screen resets it
	/// on press; equipping needs a value under 0.3.
	/// </summary>
	public float taim_mouse_up = 0;
	
	/// <summary>
	/// Vertical scroll in pixels, 0 or negative, added to every row's y. The main menu and the shop
	/// toggles reset it to 0.
	/// </summary>
	public int offset_level_texture = 0;
	/// <summary>
	/// Candidate scroll value, kept only if it passes the bounds test.
	/// </summary>
	public int new_offset_level_texture = 0;
	/// <summary>
	/// Loop counter shared by the star loops in Start and OnGUI; each loop sets it to 1 first.
	/// </summary>
	public int i = 0;
	/// <summary>
	/// Switches the shop between the weapon list (false) and the item list (true).
	/// </summary>
	public bool item_mode = false;
	
	
	/// <summary>
	/// Stars earned in each mode, counted in Start. They gate level rows, the online quick game and
	/// the rating prompt.
	/// </summary>
	public int level_score_arc = 0;
	public int level_score_sim = 0;
	
	/// <summary>
	/// Integer being drawn by the multi-digit loops.
	/// </summary>
	public int money_output = 0;
	
	
	
	/// <summary>
	/// Set by any wave button; from then on OnGUI draws the loading cover instead of the stars and
	/// controls.
	/// </summary>
	public bool fl_load_level = false;
	
	/// <summary>
	/// True while the rating prompt is shown; the main menu buttons except exit ignore clicks
	/// meanwhile.
	/// </summary>
	public bool rate = false;
	
	/// <summary>
	/// Marks that this scene has already raised an auth request for the online screen.
	/// </summary>
	public bool fl_auth = false;
	
	/// <summary>
	/// Scratch for the digit loops: first a power of ten, then the UV offset of one glyph.
	/// </summary>
	public float money = 0;
	/// <summary>
	/// Power of ten for the place being drawn, 6 down to 0.
	/// </summary>
	public int n_symbol = 0;
	
	/// <summary>
	/// Digit loop index; the place drawn is 7 - j.
	/// </summary>
	public int j =0;
	
	/// <summary>
	/// Runs once before the first OnGUI. Defaults are written before stars are counted, and the
	/// counts must exist before the online texture and the rating decision use them.
	/// </summary>
	public virtual void Start () {
		
		// PlayerPrefs.GetInt returns 0 for an absent key, so NewGame reads 0 only when the key is
		// unset. The block writes the starting values and sets NewGame to 1, so it does not run
		// again.
		if(PlayerPrefs.GetInt("NewGame") == 0){
			
			PlayerPrefs.SetInt("RU",0);
			PlayerPrefs.SetInt("NewGame",1);
			
			
			PlayerPrefs.SetInt("PromoCode",0);
			// производные от получения меди
			
			PlayerPrefs.SetInt("Rating",0);
			
			PlayerPrefs.SetInt("Bullet",0);
			
			PlayerPrefs.SetInt("Tablet",0);
			
			// производные от получения меди конец
			
			PlayerPrefs.SetInt("Money",500);
			PlayerPrefs.SetInt("Bonus_donate_score",0);
			PlayerPrefs.SetInt("ArcadeMod",0);
			
			
			
			// Weapon1 starts at 1 and Weapon2 at 2. The shop offers a weapon only while its key is
			// 0, so neither of them shows a price button, and CurWeapon starts at 2.
			PlayerPrefs.SetInt("Weapon1",1);
			PlayerPrefs.SetInt("Weapon2",2);
			PlayerPrefs.SetInt("Weapon3",0);
			PlayerPrefs.SetInt("Weapon4",0);
			PlayerPrefs.SetInt("Weapon5",0);
			PlayerPrefs.SetInt("Weapon6",0);
			PlayerPrefs.SetInt("Weapon7",0);
			PlayerPrefs.SetInt("Weapon8",0);
			PlayerPrefs.SetInt("Weapon9",0);
			
			PlayerPrefs.SetInt("Item1",0);
			PlayerPrefs.SetInt("Item2",0);
			PlayerPrefs.SetInt("Item3",0);
			PlayerPrefs.SetInt("Item4",0);
			PlayerPrefs.SetInt("Item5",0);
			PlayerPrefs.SetInt("Item6",0);
			PlayerPrefs.SetInt("Item7",0);
			
			PlayerPrefs.SetInt("CurWeapon",2);
			
			// Only some Star keys are written, and no StarSim keys; unwritten keys already read as
			// 0.
			PlayerPrefs.SetInt("Star1",0);
			PlayerPrefs.SetInt("Star2",0);
			PlayerPrefs.SetInt("Star3",0);
			PlayerPrefs.SetInt("Star4",0);
			PlayerPrefs.SetInt("Star5",0);
			PlayerPrefs.SetInt("Star6",0);
			PlayerPrefs.SetInt("Star7",0);
			PlayerPrefs.SetInt("Star8",0);
			PlayerPrefs.SetInt("Star9",0);
			PlayerPrefs.SetInt("Star10",0);
			PlayerPrefs.SetInt("Star18",0);
			PlayerPrefs.SetInt("Star19",0);
			PlayerPrefs.SetInt("Star54",0);
			
			// Random.Range with int bounds excludes the upper bound, so each id falls in [0,
			// 2147483646).
			PlayerPrefs.SetInt("IdMMO1",Random.Range(0,2147483646));
			PlayerPrefs.SetInt("IdMMO2",Random.Range(0,2147483646));
			
			
		}

		
		// Draws both ids again whenever IdMMO1 reads 0. That covers prefs where NewGame is already
		// set but the ids were never written, and an earlier draw that came out 0.
		if(PlayerPrefs.GetInt("IdMMO1") == 0){
			PlayerPrefs.SetInt("IdMMO1",Random.Range(0,2147483646));
			PlayerPrefs.SetInt("IdMMO2",Random.Range(0,2147483646));
		}
		
		//подсчитываем очки
		
		i=1;
		// Counts earned stars per mode over keys 1 to 54. A key counts only when it holds exactly
		// 1.
		while(i < 55){
			if(PlayerPrefs.GetInt("Star" + i) == 1) level_score_arc++;
			if(PlayerPrefs.GetInt("StarSim" + i) == 1) level_score_sim++;
			i++;
		}
		
		// размеры звезд
		
		i = 1;
		// Stars are square, 2.5% of screen width across. Only their size is set here; OnGUI
		// positions them on each pass.
		while(i<55){
			
			StarRect[i-1].width = Screen.width * 0.025f;
			StarRect[i-1].height = StarRect[i-1].width;
			
			i++;
			
			
		}
		
		// RU 0 loads the default art and any other value loads the ru_ set. The main menu's
		// language buttons load the same paths, so the two places must stay in step.
		if(PlayerPrefs.GetInt("RU") == 0){
			TextureBuyAct = Resources.Load("Textures/Menu/3_item_cost") as Texture;
			TextureBuy = Resources.Load("Textures/Menu/sold_item_cost") as Texture;
			
			TextureDownloadArc = Resources.Load("Textures/GUI_level/help_screen_1") as Texture;
			TextureDownloadSim = Resources.Load("Textures/GUI_level/help_screen_2") as Texture;
			
			TextureMMO2  = Resources.Load("Textures/Menu/nickname") as Texture;
			TextureMMO3  = Resources.Load("Textures/Menu/rank") as Texture;
			// The online row shows as unlocked only when the combined stars exceed 9. For example,
			// 6 arcade + 4 sim = 10 unlocks it, while 5 + 4 = 9 does not.
			if((level_score_arc + level_score_sim) > 9) TextureMMO1 = Resources.Load("Textures/GUI_level/online") as Texture;
			else TextureMMO1 = Resources.Load("Textures/GUI_level/online_lock") as Texture;
		}
		else {
			TextureBuyAct = Resources.Load("Textures/Menu/3_item_costRU") as Texture;
			TextureBuy = Resources.Load("Textures/Menu/sold_item_costRU") as Texture;
			
			TextureDownloadArc = Resources.Load("Textures/GUI_level/ru_help_screen_1") as Texture;
			TextureDownloadSim = Resources.Load("Textures/GUI_level/ru_help_screen_2") as Texture;
			
			TextureMMO2  = Resources.Load("Textures/Menu/ru_nickname") as Texture;
			TextureMMO3  = Resources.Load("Textures/Menu/ru_rank") as Texture;
			if((level_score_arc + level_score_sim) > 9) TextureMMO1 = Resources.Load("Textures/GUI_level/ru_online") as Texture;
			else TextureMMO1 = Resources.Load("Textures/GUI_level/ru_online_lock") as Texture;
		}
		
		
		// rate it 
		
		GoogleIAB.init("YOUR_GOOGLE_PLAY_PUBLIC_KEY");
		// Cleared so the first visit to the online screen in this scene raises one auth request.
		fl_auth = false;
		// No prompt once Rating is 1, and none until the player holds at least 4 stars across both
		// modes.
		if(PlayerPrefs.GetInt("Rating") == 1 || (level_score_arc + level_score_sim) < 4) return;
		rate = true;
		// Rating is written as soon as the prompt is armed, so it appears at most once even if the
		// app closes before it is answered.
		PlayerPrefs.SetInt("Rating",1);
		
		
	}
	
	/// <summary>
	/// Runs each frame alongside OnGUI.
	/// </summary>
	public virtual void Update () {
		
		// Times the current press. flag_mouse_down is set and cleared in OnGUI, so this counts
		// only while OnGUI has seen the button down.
		if(flag_mouse_down == 1) taim_mouse_up = taim_mouse_up + Time.deltaTime; 
		
		
		// Owning Item5 sets both counts to 54, the highest, which passes every row threshold in
		// level select. It is applied again every frame.
		if(PlayerPrefs.GetInt("Item5") == 1){
			level_score_arc = 54;
			level_score_sim = 54;
		}
		
		
	}
	
	/// <summary>
	/// Unity calls this several times per frame, for layout and for each event. Each call rebuilds
	/// every rect from the screen size and the scroll offset, then draws and handles exactly one
	/// screen.
	/// </summary>
	public virtual void OnGUI () {
		
		// Scratch UV window and offset for the glyph being drawn.
		Rect font_coords = default(Rect);
		float digit_pos = 0;
		
	// Level select: six level rows, three wave buttons each, stars, a mode toggle and a star
	// counter.
	if(levelSelectMode){
			
		// размеры блоков панорамы
		
		
		Level1Rect.width = Screen.width *0.8f;
		// Every row is Level1Rect.width/4 tall, which is 0.2 of screen width, and row k sits k-1
		// heights below the offset. On a 1000 px wide screen the rows are 800x200 at y = offset,
		// offset+200 and so on.
		Level1Rect.height = Level1Rect.width/4;
		Level1Rect.x = 0;
		Level1Rect.y = offset_level_texture + 0;
		
		Level2Rect.width = Screen.width *0.8f;
		Level2Rect.height = Level1Rect.width/4;
		Level2Rect.x = 0;
		Level2Rect.y = offset_level_texture + 1*Level2Rect.height;
		
		Level3Rect.width = Screen.width *0.8f;
		Level3Rect.height = Level1Rect.width/4;
		Level3Rect.x = 0;
		Level3Rect.y = offset_level_texture + 2*Level2Rect.height;
		
		Level4Rect.width = Screen.width *0.8f;
		Level4Rect.height = Level1Rect.width/4;
		Level4Rect.x = 0;
		Level4Rect.y = offset_level_texture + 3*Level2Rect.height;
		
		Level5Rect.width = Screen.width *0.8f;
		Level5Rect.height = Level1Rect.width/4;
		Level5Rect.x = 0;
		Level5Rect.y = offset_level_texture + 4*Level2Rect.height;
		
		Level6Rect.width = Screen.width * 0.8f;
		Level6Rect.height = Level1Rect.width/4;
		Level6Rect.x = 0;
		Level6Rect.y = offset_level_texture + 5*Level2Rect.height;
		
		
		// размеры и координаты кнопок выбора волны
		
		Wave1Rect.width = Level1Rect.width * 0.16f;
		// Wave buttons are 16% of the row wide and 64% tall, starting 22% down the row. Their x is
		// measured back from the row's right edge by 0.545, 0.364 and 0.182 of the width; on an
		// 800 px row that gives x = 364, 508.8 and 654.4.
		Wave1Rect.height = Level1Rect.height*0.64f;;
		Wave1Rect.x = Level1Rect.width - Level1Rect.width*(0.545f);
		Wave1Rect.y = Level1Rect.y + Level1Rect.height*0.22f;
		
		Wave2Rect.width = Wave1Rect.width;
		Wave2Rect.height = Wave1Rect.height;
		Wave2Rect.x = Level1Rect.width - Level1Rect.width*(0.364f);
		Wave2Rect.y = Wave1Rect.y;
		
		Wave3Rect.width = Wave1Rect.width;
		Wave3Rect.height = Wave1Rect.height;
		Wave3Rect.x = Level1Rect.width - Level1Rect.width*(0.182f);;
		Wave3Rect.y = Wave1Rect.y;
		
		// 2
		Wave4Rect.width = Level2Rect.width * 0.16f;
		// Rows 2 to 6 repeat the layout at their own y; waves 3k+1 to 3k+3 belong to row k+1.
		Wave4Rect.height = Level2Rect.height*0.64f;;
		Wave4Rect.x = Level2Rect.width - Level2Rect.width*(0.545f);
		Wave4Rect.y = Level2Rect.y + Level2Rect.height*0.22f;
		
		Wave5Rect.width = Wave4Rect.width;
		Wave5Rect.height = Wave1Rect.height;
		Wave5Rect.x = Level2Rect.width - Level2Rect.width*(0.364f);
		Wave5Rect.y = Wave4Rect.y;
		
		Wave6Rect.width = Wave4Rect.width;
		Wave6Rect.height = Wave1Rect.height;
		Wave6Rect.x = Level2Rect.width - Level2Rect.width*(0.182f);;
		Wave6Rect.y = Wave4Rect.y;
		
		// 3
		Wave7Rect.width = Level3Rect.width * 0.16f;
		Wave7Rect.height = Level3Rect.height*0.64f;;
		Wave7Rect.x = Level3Rect.width - Level3Rect.width*(0.545f);
		Wave7Rect.y = Level3Rect.y + Level3Rect.height*0.22f;
		
		Wave8Rect.width = Wave7Rect.width;
		Wave8Rect.height = Wave1Rect.height;
		Wave8Rect.x = Level3Rect.width - Level3Rect.width*(0.364f);
		Wave8Rect.y = Wave7Rect.y;
		
		Wave9Rect.width = Wave7Rect.width;
		Wave9Rect.height = Wave1Rect.height;
		Wave9Rect.x = Level3Rect.width - Level3Rect.width*(0.182f);;
		Wave9Rect.y = Wave7Rect.y;
		
		// 4
		Wave10Rect.width = Level4Rect.width * 0.16f;
		Wave10Rect.height = Level4Rect.height*0.64f;;
		Wave10Rect.x = Level4Rect.width - Level4Rect.width*(0.545f);
		Wave10Rect.y = Level4Rect.y + Level4Rect.height*0.22f;
		
		Wave11Rect.width = Wave10Rect.width;
		Wave11Rect.height = Wave1Rect.height;
		Wave11Rect.x = Level4Rect.width - Level4Rect.width*(0.364f);
		Wave11Rect.y = Wave10Rect.y;
		
		Wave12Rect.width = Wave10Rect.width;
		Wave12Rect.height = Wave1Rect.height;
		Wave12Rect.x = Level4Rect.width - Level4Rect.width*(0.182f);;
		Wave12Rect.y = Wave10Rect.y;
		
		// 5
		Wave13Rect.width = Level5Rect.width * 0.16f;
		Wave13Rect.height = Level5Rect.height*0.64f;;
		Wave13Rect.x = Level5Rect.width - Level5Rect.width*(0.545f);
		Wave13Rect.y = Level5Rect.y + Level5Rect.height*0.22f;
		
		Wave14Rect.width = Wave13Rect.width;
		Wave14Rect.height = Wave1Rect.height;
		Wave14Rect.x = Level5Rect.width - Level5Rect.width*(0.364f);
		Wave14Rect.y = Wave13Rect.y;
		
		Wave15Rect.width = Wave13Rect.width;
		Wave15Rect.height = Wave1Rect.height;
		Wave15Rect.x = Level5Rect.width - Level5Rect.width*(0.182f);;
		Wave15Rect.y = Wave13Rect.y;
		
		// 6
		Wave16Rect.width = Level6Rect.width * 0.16f;
		Wave16Rect.height = Level6Rect.height* 0.64f;;
		Wave16Rect.x = Level6Rect.width - Level6Rect.width*(0.545f);
		Wave16Rect.y = Level6Rect.y + Level6Rect.height*0.22f;
		
		Wave17Rect.width = Wave1Rect.width;
		Wave17Rect.height = Wave1Rect.height;
		Wave17Rect.x = Level6Rect.width - Level6Rect.width*(0.364f); 
		Wave17Rect.y = Wave16Rect.y;
		
		Wave18Rect.width = Wave1Rect.width;
		Wave18Rect.height = Wave1Rect.height;
		Wave18Rect.x = Level6Rect.width - Level6Rect.width*(0.182f);
		Wave18Rect.y = Wave16Rect.y;
		
		// размеры кнопки
		
		
		ButtonRect.width = Screen.width*0.2f;
		// Side panel, placed just right of the rows at the top.
		ButtonRect.height = ButtonRect.width*4;
		ButtonRect.x = Level1Rect.width;
		ButtonRect.y = 0;
		
		
		// отрисовка блоков панорамы и кнопок
		GUI.DrawTexture(Level1Rect,TextureLevel1); 
		
		// A wave button stores its number in NextLevel for the game scene and sets fl_load_level,
		// which the block below acts on in this same pass.
		if(GUI.Button(Wave1Rect,"",ButtonSkin)){
			
			PlayerPrefs.SetInt("NextLevel", 1);
			fl_load_level = true;
		}
		
		if(GUI.Button(Wave2Rect,"",ButtonSkin)){
			PlayerPrefs.SetInt("NextLevel", 2);
			fl_load_level = true;
		}
		
		if(GUI.Button(Wave3Rect,"",ButtonSkin)){
			PlayerPrefs.SetInt("NextLevel", 3);
			fl_load_level = true;
		}
		
		// Row 2 opens when either mode alone reaches 4 stars; the two counts are not added. Locked
		// rows draw the grey art and no buttons.
		if(level_score_arc >= 4 || level_score_sim >= 4){
			
			GUI.DrawTexture(Level2Rect,TextureLevel2);
			
			if(GUI.Button(Wave4Rect,"",ButtonSkin)){
				PlayerPrefs.SetInt("NextLevel", 4);
				fl_load_level = true;
			}
			
			if(GUI.Button(Wave5Rect,"",ButtonSkin)){
				PlayerPrefs.SetInt("NextLevel", 5);
				fl_load_level = true;
			}
			
			if(GUI.Button(Wave6Rect,"",ButtonSkin)){
				PlayerPrefs.SetInt("NextLevel", 6);
				fl_load_level = true;
			}
			
		}
		else{
			if(PlayerPrefs.GetInt("RU") == 0) GUI.DrawTexture(Level2Rect,TextureLevel2G);
			else GUI.DrawTexture(Level2Rect,TextureLevel2GRU);
		}
		
		// The later rows open at 12, 22, 30 and 45 stars in one mode. For example, 25 arcade and
		// 10 sim stars open rows 1 to 4.
		if(level_score_arc >= 12 || level_score_sim >= 12 ){
			
			GUI.DrawTexture(Level3Rect,TextureLevel3);
			
			if(GUI.Button(Wave7Rect,"",ButtonSkin)){
				PlayerPrefs.SetInt("NextLevel", 7);
				fl_load_level = true;
			}
			
			if(GUI.Button(Wave8Rect,"",ButtonSkin)){
				PlayerPrefs.SetInt("NextLevel", 8);
				fl_load_level = true;
			}
			
			if(GUI.Button(Wave9Rect,"",ButtonSkin)){
				PlayerPrefs.SetInt("NextLevel", 9);
				fl_load_level = true;
			}
			
		}else{
			if(PlayerPrefs.GetInt("RU") == 0)GUI.DrawTexture(Level3Rect,TextureLevel3G);
			else GUI.DrawTexture(Level3Rect,TextureLevel3GRU);
		}
		// Threshold 22 for row 4.
		if(level_score_arc >= 22 ||level_score_sim >= 22 ){
			
			
			
			GUI.DrawTexture(Level4Rect,TextureLevel4);
			
			
			
			if(GUI.Button(Wave10Rect,"",ButtonSkin)){
				PlayerPrefs.SetInt("NextLevel", 10);
				fl_load_level = true;
			}
			
			if(GUI.Button(Wave11Rect,"",ButtonSkin)){
				PlayerPrefs.SetInt("NextLevel", 11);
				fl_load_level = true;
			}
			
			if(GUI.Button(Wave12Rect,"",ButtonSkin)){
				PlayerPrefs.SetInt("NextLevel", 12);
				fl_load_level = true;
			}
			
		}else{
			if(PlayerPrefs.GetInt("RU") == 0)GUI.DrawTexture(Level4Rect,TextureLevel4G);
			else GUI.DrawTexture(Level4Rect,TextureLevel4GRU);
		}
		// Threshold 30 for row 5.
		if(level_score_arc >= 30 || level_score_sim >= 30 ){
			
			
			GUI.DrawTexture(Level5Rect,TextureLevel5);
			
			
			
			if(GUI.Button(Wave13Rect,"",ButtonSkin)){
				PlayerPrefs.SetInt("NextLevel", 13);
				fl_load_level = true;
			}
			
			if(GUI.Button(Wave14Rect,"",ButtonSkin)){
				PlayerPrefs.SetInt("NextLevel", 14);
				fl_load_level = true;
			}
			
			if(GUI.Button(Wave15Rect,"",ButtonSkin)){
				PlayerPrefs.SetInt("NextLevel", 15);
				fl_load_level = true;
			}
		}else{
			if(PlayerPrefs.GetInt("RU") == 0)GUI.DrawTexture(Level5Rect,TextureLevel5G);
			else GUI.DrawTexture(Level5Rect,TextureLevel5GRU);
		}
		// Threshold 45 for row 6; 54 stars in one mode is the most these checks can see.
		if(level_score_arc >= 45 || level_score_sim >= 45 ){
			
			GUI.DrawTexture(Level6Rect,TextureLevel6);
			
			
			
			if(GUI.Button(Wave16Rect,"",ButtonSkin)){
				PlayerPrefs.SetInt("NextLevel", 16);
				fl_load_level = true;
			}
			
			if(GUI.Button(Wave17Rect,"",ButtonSkin)){
				PlayerPrefs.SetInt("NextLevel", 17);
				fl_load_level = true;
			}
			
			if(GUI.Button(Wave18Rect,"",ButtonSkin)){
				PlayerPrefs.SetInt("NextLevel", 18);
				fl_load_level = true;
			}
		}else{
			if(PlayerPrefs.GetInt("RU") == 0)GUI.DrawTexture(Level6Rect,TextureLevel6G);
			else GUI.DrawTexture(Level6Rect,TextureLevel6GRU);
		}
		
		// производим загрузку уровня
		if(fl_load_level == true) {
			
			
			// Covers the menu with black, then a help image 1.1 screen widths wide at aspect 1.66,
			// centred vertically. ArcadeMod picks which image.
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),BlackTexture);
			
			if(PlayerPrefs.GetInt("ArcadeMod") == 1) GUI.DrawTexture(new Rect(-Screen.width*0.05f,Screen.height/2 - Screen.width/1.66f/2,Screen.width*1.1f,Screen.width/1.66f) , TextureDownloadArc);
			else GUI.DrawTexture(new Rect(-Screen.width*0.05f,Screen.height/2 - Screen.width/1.66f/2,Screen.width*1.1f,Screen.width/1.66f) , TextureDownloadSim);
			
			// The cover is drawn in the same pass that asks for the scene, and fl_load_level stays
			// set, so later passes keep showing the cover rather than the menu.
			Application.LoadLevel("level1");
			
		}
		else{
			// отрисовка звезд
			i = 1;
			// Only the current mode's stars are drawn: Star keys when ArcadeMod is 1, StarSim keys
			// otherwise.
			while(i < 55){
				if(PlayerPrefs.GetInt("ArcadeMod") == 1){
					// i%9 picks the slot within a row. Slots 1 to 8 step 0.04 of the row width
					// within three groups whose base differs, and slot 0 (the ninth star) sits
					// 0.075 of the width from the right. For example, on an 800 px row star 5 has
					// i%9 = 5, so x = 800 - 800*(0.46 - 0.16) = 560.
					if(PlayerPrefs.GetInt("Star" + i) == 1){
						
						
						// координаты звезд	
						if(i%9 == 0) StarRect[i-1].x = Level1Rect.width - Level1Rect.width*(0.075f);
						else if(i%9 <= 3) StarRect[i-1].x = Level1Rect.width - Level1Rect.width*(0.52f - 0.04f*((i%9)-1));
						else if(i%9 <= 6) StarRect[i-1].x = Level1Rect.width - Level1Rect.width*(0.46f - 0.04f*((i%9)-1));
						else if(i%9 <= 9) StarRect[i-1].x = Level1Rect.width - Level1Rect.width*(0.395f - 0.04f*((i%9)-1));
						
						// The row index is (i - i%9)/9 in integer division, less one for the ninth
						// star because i%9 is 0 there; stars 10 and 18 both land in row 1. Stars
						// sit 0.649 of a row height below the row's top.
						if(i%9 == 0) StarRect[i-1].y = offset_level_texture + Level1Rect.height*( (i-(i%9))/9 - 1) + Level1Rect.height*0.649f;
						else StarRect[i-1].y = offset_level_texture + Level1Rect.height*( (i-(i%9))/9 ) + Level1Rect.height*0.649f;
						
						GUI.DrawTexture(StarRect[i-1],TextureStars); 
						
					}
				}
				else if(PlayerPrefs.GetInt("StarSim" + i) == 1){
					
					// координаты звезд	
					if(i%9 == 0) StarRect[i-1].x = Level1Rect.width - Level1Rect.width*(0.075f);
					else if(i%9 <= 3) StarRect[i-1].x = Level1Rect.width - Level1Rect.width*(0.52f - 0.04f*((i%9)-1));
					else if(i%9 <= 6) StarRect[i-1].x = Level1Rect.width - Level1Rect.width*(0.46f - 0.04f*((i%9)-1));
					else if(i%9 <= 9) StarRect[i-1].x = Level1Rect.width - Level1Rect.width*(0.395f - 0.04f*((i%9)-1));
					
					// Same placement as above, for the sim stars.
					if(i%9 == 0) StarRect[i-1].y = offset_level_texture + Level1Rect.height*( (i-(i%9))/9 - 1) + Level1Rect.height*0.649f;
					else StarRect[i-1].y = offset_level_texture + Level1Rect.height*( (i-(i%9))/9 ) + Level1Rect.height*0.649f;
					
					GUI.DrawTexture(StarRect[i-1],TextureStars);
				}
				
				
				i++;
				
			}
			
			// Side panel, drawn before the invisible toggles that sit over it.
			if(PlayerPrefs.GetInt("RU") == 0)GUI.DrawTexture(ButtonRect,TextureButton); // кнопка выхода в меню
			else GUI.DrawTexture(ButtonRect,TextureButtonRU);
		
			
			
			
			// Exit sits at the top right, and the two toggles sit 0.2 and 0.3 screen widths down.
			MenuButtonExitRect.width = Screen.width * 0.2f;
			MenuButtonExitRect.height = MenuButtonExitRect.width*0.5f;
			MenuButtonExitRect.x = Screen.width*0.8f;
			MenuButtonExitRect.y = Screen.height*0.01f;
			
			MenuButtonStartRect.width = Screen.width*0.2f;
			MenuButtonStartRect.height = MenuButtonStartRect.width * 0.5f;
			MenuButtonStartRect.x = Screen.width*0.8f;
			MenuButtonStartRect.y = Screen.width* 0.2f;
			
			MenuButtonStoreRect.width = Screen.width*0.2f;
			MenuButtonStoreRect.height = MenuButtonStoreRect.width * 0.5f;
			MenuButtonStoreRect.x = Screen.width*0.8f;
			MenuButtonStoreRect.y = Screen.width* 0.3f;
			
			if(GUI.Button(MenuButtonExitRect,"",ButtonSkin)){
				levelSelectMode = false;
			}
			
			// The toggles pick the mode used for the next level load and for the stars and counter
			// shown; the choice is kept in ArcadeMod.
			if(GUI.Button(MenuButtonStartRect,"",ButtonSkin)){
				PlayerPrefs.SetInt("ArcadeMod",1);
			}
			
			if(GUI.Button(MenuButtonStoreRect,"",ButtonSkin)){
				PlayerPrefs.SetInt("ArcadeMod",0);
			}
			
			// Green marker beside the arcade toggle, red beside the other one.
			if(PlayerPrefs.GetInt("ArcadeMod") == 1) GUI.Label(new Rect(Screen.width*0.965f,Screen.width* 0.265f,Screen.width*0.01f,Screen.width* 0.03f) , TextureGreen);
			else GUI.Label(new Rect(Screen.width*0.965f,Screen.width* 0.37f,Screen.width*0.01f,Screen.width* 0.03f) , TextureRed);
			
			
			MenuScore1Rect.width = Screen.width* 0.03f;;
			MenuScore1Rect.height = MenuScore1Rect.width * 1.3f;
			MenuScore1Rect.x = Screen.width* 0.87f;
			MenuScore1Rect.y = Screen.width* 0.53f;

			MenuScore2Rect.width = Screen.width* 0.03f;
			MenuScore2Rect.height = MenuScore2Rect.width * 1.3f;
			MenuScore2Rect.x = Screen.width* 0.9f;
			MenuScore2Rect.y = Screen.width* 0.53f;
			
			// Tens digit of the current mode's count as a UV offset. Integer division drops the
			// units, so 27 gives 2, then 0.2 - 0.005 = 0.195. Counts stay at 54 or below, so two
			// glyphs suffice.
			if(PlayerPrefs.GetInt("ArcadeMod") == 1) digit_pos = (level_score_arc-(level_score_arc%10))/10*0.1f - 0.005f;
			else digit_pos = (level_score_sim-(level_score_sim%10))/10*0.1f - 0.005f;
			
			font_coords = new Rect(digit_pos,0, 0.1f, 1f );
			
			GUI.DrawTextureWithTexCoords(MenuScore1Rect,TextureFont,font_coords,true);
			
			// Units digit: 27 % 10 = 7 gives 0.697.
			if(PlayerPrefs.GetInt("ArcadeMod") == 1) digit_pos = (level_score_arc%10)*0.1f - 0.003f;
			else digit_pos = (level_score_sim%10)*0.1f - 0.003f;
			
			font_coords = new Rect(digit_pos,0, 0.1f, 1f );
			
			GUI.DrawTextureWithTexCoords(MenuScore2Rect,TextureFont,font_coords,true);
			
			//  отрисока ефекта инерции
			
			if(Input.GetMouseButtonDown(0) && flag_mouse_down == 0) {
				
				// Remembers where the drag began; flag_mouse_down keeps this from moving until
				// release.
				Coord.y = Input.mousePosition.y;
				
				flag_mouse_down = 1;
			
			}
			
			if (flag_mouse_down == 1){
				
				// While the button is held, each pass moves the offset by the distance from the
				// press point divided by 30. The list therefore keeps sliding while the pointer
				// stays away from where it was pressed, faster the further away it is. The int
				// cast truncates, so less than 30 px of displacement moves nothing, and dragging
				// up makes the offset more negative.
				new_offset_level_texture = (int)( offset_level_texture + (Coord.y - Input.mousePosition.y)/30 ); 
				
				// The new value is kept only when it is strictly negative and above minus
				// (Level6Rect.y + six row heights); otherwise the old offset stays. The list
				// therefore never scrolls down past its top.
				if(new_offset_level_texture < 0 && new_offset_level_texture > - ( Level6Rect.y + Level6Rect.height * 6 ) ) offset_level_texture = new_offset_level_texture;
				
				
			}
			// Release ends the drag, and the next press records a fresh start point.
			if(Input.GetMouseButtonUp(0) && flag_mouse_down == 1){
				
				flag_mouse_down = 0;
				
			}
			
			//  отрисока ефекта инерции конец
			
			
			
		}
		
		
	//выбор оружия	
		
	}
	else if(weaponSelectMode){
		
		// размеры блоков панорамы
		
		
		Level1Rect.width = Screen.width *0.8f;
		// Same row layout as level select, but with nine rows: one per weapon, or one per item in
		// item mode.
		Level1Rect.height = Level1Rect.width/4;
		Level1Rect.x = 0;
		Level1Rect.y = offset_level_texture + 0;
		
		Level2Rect.width = Screen.width *0.8f;
		Level2Rect.height = Level1Rect.width/4;
		Level2Rect.x = 0;
		Level2Rect.y = offset_level_texture + 1*Level2Rect.height;
		
		Level3Rect.width = Screen.width *0.8f;
		Level3Rect.height = Level1Rect.width/4;
		Level3Rect.x = 0;
		Level3Rect.y = offset_level_texture + 2*Level2Rect.height;
		
		Level4Rect.width = Screen.width *0.8f;
		Level4Rect.height = Level1Rect.width/4;
		Level4Rect.x = 0;
		Level4Rect.y = offset_level_texture + 3*Level2Rect.height;
		
		Level5Rect.width = Screen.width *0.8f;
		Level5Rect.height = Level1Rect.width/4;
		Level5Rect.x = 0;
		Level5Rect.y = offset_level_texture + 4*Level2Rect.height;
		
		Level6Rect.width = Screen.width * 0.8f;
		Level6Rect.height = Level1Rect.width/4;
		Level6Rect.x = 0;
		Level6Rect.y = offset_level_texture + 5*Level2Rect.height;
		
		Level7Rect.width = Screen.width * 0.8f;
		Level7Rect.height = Level1Rect.width/4;
		Level7Rect.x = 0;
		Level7Rect.y = offset_level_texture + 6*Level2Rect.height;
		
		Level8Rect.width = Screen.width * 0.8f;
		Level8Rect.height = Level1Rect.width/4;
		Level8Rect.x = 0;
		Level8Rect.y = offset_level_texture + 7*Level2Rect.height;
		
		Level9Rect.width = Screen.width * 0.8f;
		Level9Rect.height = Level1Rect.width/4;
		Level9Rect.x = 0;
		Level9Rect.y = offset_level_texture + 8*Level2Rect.height;
		
		// размеры и координаты кнопок покупки
		
		Wave1Rect.width = Level1Rect.width * 0.25f;
		// One button per row, a quarter of the row's width and height, 0.28 of the width in from
		// the right and 0.7 of the height down.
		Wave1Rect.height = Level1Rect.height*0.25f;;
		Wave1Rect.x = Level1Rect.width - Level1Rect.width*(0.28f);
		Wave1Rect.y = Level1Rect.y + Level1Rect.height*0.7f;
		
		Wave2Rect.width = Wave1Rect.width;
		Wave2Rect.height = Wave1Rect.height;
		Wave2Rect.x = Level2Rect.width - Level2Rect.width*(0.28f); 
		Wave2Rect.y = Level2Rect.y + Level2Rect.height*0.7f;
		
		Wave3Rect.width = Wave1Rect.width;
		Wave3Rect.height = Wave1Rect.height;
		Wave3Rect.x = Level3Rect.width - Level3Rect.width*(0.28f);;
		Wave3Rect.y = Level3Rect.y + Level3Rect.height*0.7f;
		
		// 2
		Wave4Rect.width = Wave1Rect.width;
		Wave4Rect.height = Wave1Rect.height;
		Wave4Rect.x = Level4Rect.width - Level4Rect.width*(0.28f); 
		Wave4Rect.y = Level4Rect.y + Level4Rect.height*0.7f;
		
		Wave5Rect.width = Wave4Rect.width;
		Wave5Rect.height = Wave1Rect.height;
		Wave5Rect.x = Level5Rect.width - Level5Rect.width*(0.28f);
		Wave5Rect.y = Level5Rect.y + Level5Rect.height*0.7f;
		
		Wave6Rect.width = Wave4Rect.width;
		Wave6Rect.height = Wave1Rect.height;
		Wave6Rect.x = Level6Rect.width - Level6Rect.width*(0.28f);;
		Wave6Rect.y = Level6Rect.y + Level6Rect.height*0.7f;
		
		// 3
		Wave7Rect.width = Wave1Rect.width;
		Wave7Rect.height = Wave1Rect.height;
		Wave7Rect.x = Level7Rect.width - Level7Rect.width*(0.28f);
		Wave7Rect.y = Level7Rect.y + Level7Rect.height*0.7f;
		
		Wave8Rect.width = Wave7Rect.width;
		Wave8Rect.height = Wave1Rect.height;
		Wave8Rect.x = Level8Rect.width - Level8Rect.width*(0.28f);
		Wave8Rect.y = Level8Rect.y + Level8Rect.height*0.7f;
		
		Wave9Rect.width = Wave7Rect.width;
		Wave9Rect.height = Wave1Rect.height;
		Wave9Rect.x = Level9Rect.width - Level9Rect.width*(0.28f);;
		Wave9Rect.y = Level9Rect.y + Level9Rect.height*0.7f;
		
		// размеры кнопки
		
		
		ButtonRect.width = Screen.width*0.2f;
		ButtonRect.height = ButtonRect.width*4;
		ButtonRect.x = Level1Rect.width;
		ButtonRect.y = 0;
		
		
		// отрисовка блоков панорамы и кнопок
		
		if(item_mode){
			
			// Item rows 1 to 5 in the chosen language.
			if(PlayerPrefs.GetInt("RU") == 0){
				GUI.DrawTexture(Level1Rect,TextureItem1);
				GUI.DrawTexture(Level2Rect,TextureItem2);
				GUI.DrawTexture(Level3Rect,TextureItem3);
				GUI.DrawTexture(Level4Rect,TextureItem4);
				GUI.DrawTexture(Level5Rect,TextureItem5);
			}
			else{
				GUI.DrawTexture(Level1Rect,TextureItem1RU);
				GUI.DrawTexture(Level2Rect,TextureItem2RU);
				GUI.DrawTexture(Level3Rect,TextureItem3RU);
				GUI.DrawTexture(Level4Rect,TextureItem4RU);
				GUI.DrawTexture(Level5Rect,TextureItem5RU);
			}
			
			
			// GUI.Button is evaluated first, so the button is always drawn. A click buys only
			// while the stock is under 99 and Money is at least 250; with 300 Money one click
			// leaves 50. The cap fits the two-digit counter drawn on the row.
			if(GUI.Button(Wave1Rect,TexturePriceItem1,ButtonSkin) && PlayerPrefs.GetInt("Bullet") < 99 && PlayerPrefs.GetInt("Money") >= 250){
				PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money") - 250);
				PlayerPrefs.SetInt("Bullet",PlayerPrefs.GetInt("Bullet") + 1) ; 
			}
			
			// Same rule for the second item at 150 each.
			if(GUI.Button(Wave2Rect,TexturePriceItem2,ButtonSkin) && PlayerPrefs.GetInt("Tablet") < 99 && PlayerPrefs.GetInt("Money") >= 150){
				PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money") - 150);
				PlayerPrefs.SetInt("Tablet",PlayerPrefs.GetInt("Tablet") + 1) ; 
			}
			
			// Item3 and Item5 are one-off purchases. While a flag is 0 its button starts an in-app
			// purchase through GoogleIAB, and once it is 1 the sold image takes the button's
			// place. This file only reads these flags.
			if(PlayerPrefs.GetInt("Item3") == 0){
				if(GUI.Button(Wave3Rect,TextureBuyAct,ButtonSkin) )
					{GoogleIAB.purchaseProduct("sniper.sniper_pack");}
			}
			else 
				GUI.DrawTexture(Wave3Rect,TextureBuy);
			
			// This item has no owned flag, so its purchase button is always offered.
			if(GUI.Button(Wave4Rect,TextureBuyAct,ButtonSkin) )
				{GoogleIAB.purchaseProduct("sniper.1000000wp");}
			
			if(PlayerPrefs.GetInt("Item5") == 0){
				if(GUI.Button(Wave5Rect,TextureBuyAct,ButtonSkin) ) 
					{GoogleIAB.purchaseProduct("sniper.all_level");}
			}
			else GUI.DrawTexture(Wave5Rect,TextureBuy);
			
			// Two-digit stock counter on row 1, drawn with the same tens/units scheme as the star
			// counter.
			MenuScore1Rect.width = Screen.width* 0.05f;
			MenuScore1Rect.height = MenuScore1Rect.width * 1.3f;
			MenuScore1Rect.x = Level1Rect.width - Level1Rect.width*(0.25f);
			MenuScore1Rect.y = Level1Rect.y + Level1Rect.height*0.25f;
			
			MenuScore2Rect.width = Screen.width* 0.05f;
			MenuScore2Rect.height = MenuScore2Rect.width * 1.3f;
			MenuScore2Rect.x = Level1Rect.width - Level1Rect.width*(0.17f);
			MenuScore2Rect.y = Level1Rect.y + Level1Rect.height*0.25f;
			
			// Bullet 7 gives (7 - 7)/10 = 0, so -0.005, the 0 glyph, for the tens place.
			digit_pos = (PlayerPrefs.GetInt("Bullet")-(PlayerPrefs.GetInt("Bullet")%10))/10*0.1f - 0.005f;
			
			font_coords = new Rect(digit_pos,0, 0.1f, 1f );
			
			GUI.DrawTextureWithTexCoords(MenuScore1Rect,TextureFont,font_coords,true);
			
			digit_pos = (PlayerPrefs.GetInt("Bullet")%10)*0.1f - 0.003f;
			
			font_coords = new Rect(digit_pos,0, 0.1f, 1f );
			
			GUI.DrawTextureWithTexCoords(MenuScore2Rect,TextureFont,font_coords,true);
			
			// Same counter for the second item on row 2.
			MenuScore1Rect.width = Screen.width* 0.05f;
			MenuScore1Rect.height = MenuScore1Rect.width * 1.3f;
			MenuScore1Rect.x = Level2Rect.width - Level2Rect.width*(0.25f);
			MenuScore1Rect.y = Level2Rect.y + Level2Rect.height*0.25f;
			
			MenuScore2Rect.width = Screen.width* 0.05f;
			MenuScore2Rect.height = MenuScore2Rect.width * 1.3f;
			MenuScore2Rect.x = Level2Rect.width - Level2Rect.width*(0.17f);
			MenuScore2Rect.y = Level2Rect.y + Level2Rect.height*0.25f;
			
			digit_pos = (PlayerPrefs.GetInt("Tablet")-(PlayerPrefs.GetInt("Tablet")%10))/10*0.1f - 0.005f;
			
			font_coords = new Rect(digit_pos,0, 0.1f, 1f );
			
			GUI.DrawTextureWithTexCoords(MenuScore1Rect,TextureFont,font_coords,true);
			
			digit_pos = (PlayerPrefs.GetInt("Tablet")%10)*0.1f - 0.003f;
			
			font_coords = new Rect(digit_pos,0, 0.1f, 1f );
			
			GUI.DrawTextureWithTexCoords(MenuScore2Rect,TextureFont,font_coords,true);
		}
		else{
			
			// выбор оружия и отрисовка блоков
			
			if(PlayerPrefs.GetInt("Weapon1") == 1)
			if(GUI.Button(Level1Rect,"",ButtonSkin) && PlayerPrefs.GetInt("Weapon1") == 1)
			{
				// The outer ownership check means an unowned weapon gets no button at all. A click
				// equips only if the press lasted under 0.3 s, so finishing a scroll drag over a
				// row does not change the weapon.
				if(taim_mouse_up < 0.3f)
				PlayerPrefs.SetInt("CurWeapon",1);
				
			}
			// The row art is drawn after the button, over its hit area.
			GUI.DrawTexture(Level1Rect,TextureWeapon1);
			
			// Weapon 2 has no ownership check and can always be equipped.
			if(GUI.Button(Level2Rect,"",ButtonSkin) ) {
				if(taim_mouse_up < 0.3f)
				PlayerPrefs.SetInt("CurWeapon",2);
				
			}
			GUI.DrawTexture(Level2Rect,TextureWeapon2);
			
			if(PlayerPrefs.GetInt("Weapon3") == 1)
			if(GUI.Button(Level3Rect,"",ButtonSkin) && PlayerPrefs.GetInt("Weapon3") == 1)
			{
				if(taim_mouse_up < 0.3f)
				PlayerPrefs.SetInt("CurWeapon",3);
				
			}
			GUI.DrawTexture(Level3Rect,TextureWeapon3);
			
			if(PlayerPrefs.GetInt("Weapon4") == 1)
			if(GUI.Button(Level4Rect,"",ButtonSkin) && PlayerPrefs.GetInt("Weapon4") == 1)
			{
				if(taim_mouse_up < 0.3f)
				PlayerPrefs.SetInt("CurWeapon",4);
				
			}
			GUI.DrawTexture(Level4Rect,TextureWeapon4);
			
			if(PlayerPrefs.GetInt("Weapon5") == 1)
			if(GUI.Button(Level5Rect,"",ButtonSkin) && PlayerPrefs.GetInt("Weapon5") == 1)
			{
				if(taim_mouse_up < 0.3f)
				PlayerPrefs.SetInt("CurWeapon",5);
				
			}
			GUI.DrawTexture(Level5Rect,TextureWeapon5);
			
			if(PlayerPrefs.GetInt("Weapon6") == 1)
			if(GUI.Button(Level6Rect,"",ButtonSkin) && PlayerPrefs.GetInt("Weapon6") == 1)
			{
				if(taim_mouse_up < 0.3f)
				PlayerPrefs.SetInt("CurWeapon",6);
				
			}
			GUI.DrawTexture(Level6Rect,TextureWeapon6);
			
			if(PlayerPrefs.GetInt("Weapon7") == 1)
			if(GUI.Button(Level7Rect,"",ButtonSkin) && PlayerPrefs.GetInt("Weapon7") == 1)
			{
				if(taim_mouse_up < 0.3f)
				PlayerPrefs.SetInt("CurWeapon",7);
				
			}
			GUI.DrawTexture(Level7Rect,TextureWeapon7);
			
			if(PlayerPrefs.GetInt("Weapon8") == 1)
			if(GUI.Button(Level8Rect,"",ButtonSkin) && PlayerPrefs.GetInt("Weapon8") == 1)
			{
				if(taim_mouse_up < 0.3f)
				PlayerPrefs.SetInt("CurWeapon",8);
				
			}
			GUI.DrawTexture(Level8Rect,TextureWeapon8);
			
			if(PlayerPrefs.GetInt("Weapon9") == 1)
			if(GUI.Button(Level9Rect,"",ButtonSkin) && PlayerPrefs.GetInt("Weapon9") == 1)
			{
				if(taim_mouse_up < 0.3f)
				PlayerPrefs.SetInt("CurWeapon",9);
				
			}
			GUI.DrawTexture(Level9Rect,TextureWeapon9);
			
			
			// When RU is 1, one overlay covers all nine rows after their art.
			if(PlayerPrefs.GetInt("RU") == 1) { GUI.DrawTexture(Level1Rect,TextureWeaponRU); GUI.DrawTexture(Level2Rect,TextureWeaponRU); GUI.DrawTexture(Level3Rect,TextureWeaponRU); GUI.DrawTexture(Level4Rect,TextureWeaponRU); 
												
			GUI.DrawTexture(Level5Rect,TextureWeaponRU); GUI.DrawTexture(Level6Rect,TextureWeaponRU); GUI.DrawTexture(Level7Rect,TextureWeaponRU); GUI.DrawTexture(Level8Rect,TextureWeaponRU); 
			
			GUI.DrawTexture(Level9Rect,TextureWeaponRU);}
			
			// 1
			
		if(PlayerPrefs.GetInt("CurWeapon") == 1) GUI.DrawTexture(Wave1Rect,TextureEquipped);
			
			
			// 2
			
			if(PlayerPrefs.GetInt("Weapon2") == 0){
				// Weapons 2 to 9 show a price button while their key is 0. With enough Money a
				// click sets the key to 1 and deducts the price; without it nothing happens. Owned
				// weapons show the equipped mark on the current one only.
				if(GUI.Button(Wave2Rect,TexturePriceWeapon2,ButtonSkin))
				if(PlayerPrefs.GetInt("Money") >= 3500)
				{
					// For example, buying weapon 2 with 4000 Money leaves 500.
					PlayerPrefs.SetInt("Weapon2",1);
					PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")-3500);
				}
			}
			
			else if(PlayerPrefs.GetInt("CurWeapon") == 2) GUI.DrawTexture(Wave2Rect,TextureEquipped);
			
			// 3
			
			if(PlayerPrefs.GetInt("Weapon3") == 0){
				if(GUI.Button(Wave3Rect,TexturePriceWeapon3,ButtonSkin))
				if(PlayerPrefs.GetInt("Money") >= 3200)
				{
					PlayerPrefs.SetInt("Weapon3",1);
					PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")-3200);
				}
			}
			
			else if(PlayerPrefs.GetInt("CurWeapon") == 3) GUI.DrawTexture(Wave3Rect,TextureEquipped);
			
			// 4
			
			if(PlayerPrefs.GetInt("Weapon4") == 0){
				if(GUI.Button(Wave4Rect,TexturePriceWeapon4,ButtonSkin))
				if(PlayerPrefs.GetInt("Money") >= 6800)
				{
					PlayerPrefs.SetInt("Weapon4",1);
					PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")-6800);
				}
			}else if(PlayerPrefs.GetInt("CurWeapon") == 4) GUI.DrawTexture(Wave4Rect,TextureEquipped);
			
			// 5
			
			if(PlayerPrefs.GetInt("Weapon5") == 0){
				if(GUI.Button(Wave5Rect,TexturePriceWeapon5,ButtonSkin))
				if(PlayerPrefs.GetInt("Money") >= 7000)
				{
					PlayerPrefs.SetInt("Weapon5",1);
					PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")-7000);
				}
			}
			
			
			else if(PlayerPrefs.GetInt("CurWeapon") == 5) GUI.DrawTexture(Wave5Rect,TextureEquipped);
			
			// 6
			
			if(PlayerPrefs.GetInt("Weapon6") == 0){
				if(GUI.Button(Wave6Rect,TexturePriceWeapon6,ButtonSkin))
				if(PlayerPrefs.GetInt("Money") >= 7200)
				{
					PlayerPrefs.SetInt("Weapon6",1);
					PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")-7200);
				}
			}
			
			
			else if(PlayerPrefs.GetInt("CurWeapon") == 6) GUI.DrawTexture(Wave6Rect,TextureEquipped);
			
			// 7
			
			if(PlayerPrefs.GetInt("Weapon7") == 0){
				if(GUI.Button(Wave7Rect,TexturePriceWeapon7,ButtonSkin))
				if(PlayerPrefs.GetInt("Money") >= 12000)
				{
					PlayerPrefs.SetInt("Weapon7",1);
					PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")-12000);
				}
			}else if(PlayerPrefs.GetInt("CurWeapon") == 7) GUI.DrawTexture(Wave7Rect,TextureEquipped);
			
			// 8
			
			if(PlayerPrefs.GetInt("Weapon8") == 0){
				if(GUI.Button(Wave8Rect,TexturePriceWeapon8,ButtonSkin))
				if(PlayerPrefs.GetInt("Money") >= 24500)
				{
					PlayerPrefs.SetInt("Weapon8",1);
					PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")-24500);
				}
			}
			else if(PlayerPrefs.GetInt("CurWeapon") == 8) GUI.DrawTexture(Wave8Rect,TextureEquipped);
			
			// 9
			
			if(PlayerPrefs.GetInt("Weapon9") == 0){
				if(GUI.Button(Wave9Rect,TexturePriceWeapon9,ButtonSkin))
				if(PlayerPrefs.GetInt("Money") >= 25000)
				{
					PlayerPrefs.SetInt("Weapon9",1);
					PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")-25000);
				}
			}
			else if(PlayerPrefs.GetInt("CurWeapon") == 9) GUI.DrawTexture(Wave9Rect,TextureEquipped);

		}
		
		// Side panel, drawn after the rows so it sits on top of them.
		if(PlayerPrefs.GetInt("RU") == 0)GUI.DrawTexture(ButtonRect,TextureWeaponButton);
		else GUI.DrawTexture(ButtonRect,TextureWeaponButtonRU);
		
		// отображение меди
		MenuScore1Rect.width = Screen.width* 0.02f;
		MenuScore1Rect.height = MenuScore1Rect.width * 1.3f;
		// Starting x of the Money readout; each digit first moves 0.02 screen width right.
		MenuScore1Rect.x = Screen.width* 0.81f;
		MenuScore1Rect.y = Screen.width* 0.4935f;
		
		n_symbol = 0;
		
		// Draws Money as seven digits, left to right from the millions place.
		money_output =  PlayerPrefs.GetInt("Money");
		
		for(j=1; j<8; j++){
			
			MenuScore1Rect.x =  MenuScore1Rect.x+ Screen.width* 0.02f;
			
			n_symbol = 7-j;
			
			// money holds 10^n_symbol for the current place (1,000,000 down to 10) until it is
			// replaced with that place's UV offset.
			money = Mathf.Pow(10,n_symbol);
			
			if( 7-j != 0){
				// Taking away the remainder and dividing by the place gives the number above that
				// place. Money 3500 at the hundreds place gives 35, and 35*0.1 - 0.005 = 3.495;
				// keeping only the fraction leaves 0.495, the glyph for 5.
				money = (money_output-(money_output%money))/money*0.1f - 0.005f;
				
				money = money%1;
				
				// A zero digit below a nonzero one comes out near 0.995 after the fraction step;
				// 3500 at the tens place gives 350, then 34.995, then 0.995. That value is reset
				// to 0, the 0 glyph. Leading zeros give -0.005, since C# % keeps the dividend's
				// sign, which also shows 0.
				if(money >0.9f)money = 0;
			}
			else 
			money = (money_output)%10*0.1f - 0.003f;
			
			// For the units place money holds value % 10 * 0.1 - 0.003, so 3500 gives -0.003, the
			// 0 glyph. The rect always takes one tenth of the strip.
			font_coords = new Rect(money,0, 0.1f, 1f );
			
			GUI.DrawTextureWithTexCoords(MenuScore1Rect,TextureFont,font_coords,true);
			
			
		}
		
		
		
		// Exit sits at the top right, and the two toggles below switch between weapons and items.
		MenuButtonExitRect.width = Screen.width * 0.2f;
		MenuButtonExitRect.height = MenuButtonExitRect.width*0.5f;
		MenuButtonExitRect.x = Screen.width*0.8f;
		MenuButtonExitRect.y = Screen.height*0.01f;
		
		MenuButtonStartRect.width = Screen.width*0.2f;
		MenuButtonStartRect.height = MenuButtonStartRect.width * 0.5f;
		MenuButtonStartRect.x = Screen.width*0.8f;
		MenuButtonStartRect.y = Screen.width* 0.2f;
		
		MenuButtonStoreRect.width = Screen.width*0.2f;
		MenuButtonStoreRect.height = MenuButtonStoreRect.width * 0.5f;
		MenuButtonStoreRect.x = Screen.width*0.8f;
		MenuButtonStoreRect.y = Screen.width* 0.3f;
		
		if(GUI.Button(MenuButtonExitRect,"",ButtonSkin)){
				weaponSelectMode = false;
		}
		
		// Both toggles reset the scroll to the top of the newly chosen list.
		if(GUI.Button(MenuButtonStartRect,"",ButtonSkin)){
				item_mode = false; offset_level_texture = 0;
		}
		
		if(GUI.Button(MenuButtonStoreRect,"",ButtonSkin)){
				item_mode = true; offset_level_texture = 0;
		}
			// отображение меди конец
			
			// отрисока индикаторов
			
			if(!item_mode) GUI.Label(new Rect(Screen.width*0.965f,Screen.width* 0.265f,Screen.width*0.01f,Screen.width* 0.03f) , TextureGreen);
			else GUI.Label(new Rect(Screen.width*0.965f,Screen.width* 0.37f,Screen.width*0.01f,Screen.width* 0.03f) , TextureRed);
			
			// отрисока индикаторов конец
			
		if(Input.GetMouseButtonDown(0) && flag_mouse_down == 0) {
				
				Coord.y = Input.mousePosition.y;
				
				flag_mouse_down = 1;
				 // Only this screen resets the press timer on each new press; the 0.3 s equip test
				 // depends on it.
				 taim_mouse_up = 0;
			
			}
			
			if (flag_mouse_down == 1){
				
				new_offset_level_texture = (int)( offset_level_texture + (Coord.y - Input.mousePosition.y)/30 ); 
				
				// Same drag scroll as level select, bounded by the ninth row: the new value is
				// kept only while negative and above minus (Level9Rect.y + nine row heights).
				if(new_offset_level_texture < 0 && new_offset_level_texture > - ( Level9Rect.y + Level9Rect.height * 9 ) ) offset_level_texture = new_offset_level_texture;
				
			}
			if(Input.GetMouseButtonUp(0) && flag_mouse_down == 1){
			
			flag_mouse_down = 0;
			
			}
			
	}
	// мультиплеерный выбор уровней
	else if (MMOSelectMode){
		
		// запрос авторизации
		if(!fl_auth)
		{
			// Raises the shared auth request once per scene load; fl_auth stays true after that
			// and only Start clears it.
			MultiplayerMenu.fl_auth_req = true;
			fl_auth = true;
		}
		
		Level1Rect.width = Screen.width *0.8f;
		Level1Rect.height = Level1Rect.width/4;
		Level1Rect.x = 0;
		Level1Rect.y = offset_level_texture + 0;
		
		Level2Rect.width = Screen.width *0.8f;
		Level2Rect.height = Level1Rect.width/4;
		Level2Rect.x = 0;
		Level2Rect.y = offset_level_texture + 1*Level2Rect.height;
		
		Level3Rect.width = Screen.width *0.8f;
		Level3Rect.height = Level1Rect.width/4;
		Level3Rect.x = 0;
		Level3Rect.y = offset_level_texture + 2*Level2Rect.height;
		
		Level4Rect.width = Screen.width *0.8f;
		Level4Rect.height = Level1Rect.width/4;
		Level4Rect.x = 0;
		
		ButtonRect.width = Screen.width*0.2f;
		ButtonRect.height = ButtonRect.width*4;
		ButtonRect.x = Level1Rect.width;
		ButtonRect.y = 0;
		
		// LABELS
		GUI.DrawTexture(Level1Rect,TextureMMO1);
		// The quick-game row works as a button only when the combined stars exceed 9.
		if((level_score_arc + level_score_sim) > 9)if(GUI.Button(Level1Rect,"",ButtonSkin)) Application.LoadLevel("MMO_quick_game");
		
		GUI.DrawTexture(Level2Rect,TextureMMO2);
		
		// Level5Rect serves as the nickname field inside row 2: 40% of the row wide, 20% tall.
		Level5Rect.height = Level2Rect.height * 0.2f;
		Level5Rect.width = Level2Rect.width * 0.4f;
		Level5Rect.x = Level2Rect.x - Screen.width/2 + Screen.width*0.73f;
		Level5Rect.y = Level2Rect.y +  Screen.width * 0.11f;
		
		// The field edits MultiplayerMenu.nick in place on every pass.
		MultiplayerMenu.nick = GUI.TextField(Level5Rect,MultiplayerMenu.nick);
		
		// Any change to the name, even one character, asks for a new auth and saves it to the Name
		// pref. prev_nick limits this to one request per change.
		if (MultiplayerMenu.prev_nick != MultiplayerMenu.nick)
		{
			MultiplayerMenu.fl_auth_req = true;
			MultiplayerMenu.prev_nick = MultiplayerMenu.nick;
			PlayerPrefs.SetString("Name",MultiplayerMenu.nick);
		}
		
		GUI.DrawTexture(Level3Rect,TextureMMO3); 

		
		// SCORE
		
		// SCORE MP
		MenuScore1Rect.width = Screen.width* 0.02f;
		MenuScore1Rect.height = MenuScore1Rect.width * 1.3f;
		MenuScore1Rect.x = Screen.width * 0.59f;
		MenuScore1Rect.y = Screen.width* 0.5f;
		
		n_symbol = 0;
		
		// Multiplayer score, seven digits drawn with the same scheme as Money.
		money_output =  MultiplayerMenu.MP_score;
		
		for(j=1; j<8; j++){
			
			MenuScore1Rect.x =  MenuScore1Rect.x+ Screen.width* 0.02f;
			
			n_symbol = 7-j;
			
			money = Mathf.Pow(10,n_symbol);
			
			if( 7-j != 0){
				money = (money_output-(money_output%money))/money*0.1f - 0.005f;
				
				money = money%1;
				
				if(money >0.9f)money = 0;
			}
			else 
			money = (money_output)%10*0.1f - 0.003f;
			
			font_coords = new Rect(money,0, 0.1f, 1f );
			
			GUI.DrawTextureWithTexCoords(MenuScore1Rect,TextureFont,font_coords,true);

		}
		// SCORE MP BYE
		
		
		// SCORE WINS
		MenuScore1Rect.width = Screen.width* 0.02f;
		MenuScore1Rect.height = MenuScore1Rect.width * 1.3f;
		MenuScore1Rect.x = Screen.width * 0.341f;
		MenuScore1Rect.y = Screen.width* 0.5f;
		
		n_symbol = 0;
		
		money_output =  MultiplayerMenu.wins;
		
		// Wins use only j = 5 to 7, so three places: hundreds, tens and units. 42 shows as 0, 4,
		// 2, and for 1042 the hundreds place keeps only the last digit of 10, showing 0.
		for(j=5; j<8; j++){
			
			MenuScore1Rect.x =  MenuScore1Rect.x+ Screen.width* 0.02f;
			
			n_symbol = 7-j;
			
			money = Mathf.Pow(10,n_symbol);
			
			if( 7-j != 0){
				money = (money_output-(money_output%money))/money*0.1f - 0.005f;
				
				money = money%1;
				
				if(money >0.9f)money = 0;
			}
			else 
			money = (money_output)%10*0.1f - 0.003f;
			
			font_coords = new Rect(money,0, 0.1f, 1f );
			
			GUI.DrawTextureWithTexCoords(MenuScore1Rect,TextureFont,font_coords,true);

		}
		// SCORE WINS BYE
		
		// SCORE RANK
		MenuScore1Rect.width = Screen.width* 0.02f;
		MenuScore1Rect.height = MenuScore1Rect.width * 1.3f;
		MenuScore1Rect.x = Screen.width * 0.02f;
		MenuScore1Rect.y = Screen.width* 0.5f;
		
		n_symbol = 0;
		
		// Rank, seven digits starting near the left edge.
		money_output =  MultiplayerMenu.rank;
		
		for(j=1; j<8; j++){
			
			MenuScore1Rect.x =  MenuScore1Rect.x+ Screen.width* 0.02f;
			
			n_symbol = 7-j;
			
			money = Mathf.Pow(10,n_symbol);
			
			if( 7-j != 0){
				money = (money_output-(money_output%money))/money*0.1f - 0.005f;
				
				money = money%1;
				
				if(money >0.9f)money = 0;
			}
			else 
			money = (money_output)%10*0.1f - 0.003f;
			
			font_coords = new Rect(money,0, 0.1f, 1f );
			
			GUI.DrawTextureWithTexCoords(MenuScore1Rect,TextureFont,font_coords,true);

		}
		// SCORE RANK BYE
		
		// SCORE BYE
		
		if(PlayerPrefs.GetInt("RU") == 0)GUI.DrawTexture(ButtonRect,TextureMMOButton); // кнопка выхода в меню
		else GUI.DrawTexture(ButtonRect,TextureMMOButtonRU);
		
		MenuButtonExitRect.width = Screen.width * 0.2f;
		MenuButtonExitRect.height = MenuButtonExitRect.width*0.5f;
		MenuButtonExitRect.x = Screen.width*0.8f;
		MenuButtonExitRect.y = Screen.height*0.01f;
		
		// Leaves the online screen; fl_auth stays set, so coming back does not raise another auth
		// request.
		if(GUI.Button(MenuButtonExitRect,"",ButtonSkin)){
			MMOSelectMode = false;
		}
		
		
	}//меню
	else{
		
		// The background fills the screen width at aspect 1.6 and is centred vertically. On a
		// 1600x900 screen it is 1600x1000 at y = -50.
		if(PlayerPrefs.GetInt("RU") == 0) GUI.DrawTexture(new Rect(0,Screen.height/2 - Screen.width/1.6f/2, Screen.width,Screen.width/1.6f) , TextureBgIndexMenuRect);
		else GUI.DrawTexture(new Rect(0,Screen.height/2 - Screen.width/1.6f/2, Screen.width,Screen.width/1.6f) , TextureBgIndexMenuRectRU);
		
		MenuButtonStartRect.width = Screen.width*0.2f;
		MenuButtonStartRect.height = MenuButtonStartRect.width/2.5f;
		MenuButtonStartRect.x = Screen.width*0.17f;
		MenuButtonStartRect.y = Screen.height/2 - Screen.width*0.08f;
		
		MenuButtonStoreRect.width = Screen.width*0.2f;
		MenuButtonStoreRect.height = MenuButtonStoreRect.width/2.5f;
		MenuButtonStoreRect.x = Screen.width*0.17f;
		MenuButtonStoreRect.y = Screen.height/2 + Screen.width* 0.03f;
		
		MenuButtonMMORect.width = Screen.width*0.2f;
		// Height comes from the start button's width; both are 0.2 of screen width, so the heights
		// match.
		MenuButtonMMORect.height = MenuButtonStartRect.width/2.5f;
		MenuButtonMMORect.x = Screen.width*0.17f;
		MenuButtonMMORect.y = Screen.height/2 + Screen.width* 0.14f;
		
		
		//  кнопка выхода
		MenuButtonExitRect.width = Screen.width*0.2f;
		// The exit area is square, unlike the other buttons.
		MenuButtonExitRect.height = MenuButtonExitRect.width;
		MenuButtonExitRect.x = Screen.width*0.8f;
		MenuButtonExitRect.y = Screen.height/2 + Screen.width* 0.15f;
		
		MenuButtonRURect.width = Screen.width*0.2f;
		MenuButtonRURect.height = MenuButtonRURect.width/2.5f;
		MenuButtonRURect.x = Screen.width*0.8f;
		MenuButtonRURect.y = Screen.height/2 - Screen.width*0.08f;
		
		MenuButtonENRect.width = Screen.width*0.2f;
		MenuButtonENRect.height = MenuButtonENRect.width/2.5f;
		MenuButtonENRect.x = Screen.width*0.8f;
		MenuButtonENRect.y = Screen.height/2 + Screen.width* 0.07f;
		
		// While the rating prompt is up, every menu button except exit ignores clicks, so the
		// prompt has to be answered first.
		if(GUI.Button(MenuButtonStartRect,"",ButtonSkin)){
		if(!rate){
			// Entering a screen starts it scrolled to the top.
			offset_level_texture = 0;
			levelSelectMode = true;
			}
		}
		
		if(GUI.Button(MenuButtonStoreRect,"",ButtonSkin)){
		if(!rate){
			offset_level_texture = 0;
			weaponSelectMode = true;
			}
		}
		
		if(GUI.Button(MenuButtonMMORect,"",ButtonSkin)){
		if(!rate){
			offset_level_texture = 0;
			MMOSelectMode = true;
			}
		}
		
		// The language buttons store RU and reload the same textures as Start; the star totals
		// decide the lock state of the online row again.
		if(GUI.Button(MenuButtonENRect,"",ButtonSkin)){
		if(!rate){
			PlayerPrefs.SetInt("RU",0);
			
			TextureBuyAct = Resources.Load("Textures/Menu/3_item_cost") as Texture;
			TextureBuy = Resources.Load("Textures/Menu/sold_item_cost") as Texture;
			
			TextureDownloadArc = Resources.Load("Textures/GUI_level/help_screen_1") as Texture;
			TextureDownloadSim = Resources.Load("Textures/GUI_level/help_screen_2") as Texture;
			
			TextureMMO2  = Resources.Load("Textures/Menu/nickname") as Texture;
			TextureMMO3  = Resources.Load("Textures/Menu/rank") as Texture;
			
			if((level_score_arc + level_score_sim) > 9) TextureMMO1 = Resources.Load("Textures/GUI_level/online") as Texture;
			else TextureMMO1 = Resources.Load("Textures/GUI_level/online_lock") as Texture;
			}
		}
		
		if(GUI.Button(MenuButtonRURect,"",ButtonSkin)){
		if(!rate){
			PlayerPrefs.SetInt("RU",1);
			
			TextureBuyAct = Resources.Load("Textures/Menu/3_item_costRU") as Texture;
			TextureBuy = Resources.Load("Textures/Menu/sold_item_costRU") as Texture;
			
			TextureDownloadArc = Resources.Load("Textures/GUI_level/ru_help_screen_1") as Texture;
			TextureDownloadSim = Resources.Load("Textures/GUI_level/ru_help_screen_2") as Texture;
			
			TextureMMO2  = Resources.Load("Textures/Menu/ru_nickname") as Texture;
			TextureMMO3  = Resources.Load("Textures/Menu/ru_rank") as Texture;
			
			if((level_score_arc + level_score_sim) > 9) TextureMMO1 = Resources.Load("Textures/GUI_level/ru_online") as Texture;
			else TextureMMO1 = Resources.Load("Textures/GUI_level/ru_online_lock") as Texture;
			}
		}
		
		if(GUI.Button(MenuButtonExitRect,"",ButtonSkin)){
			
			// Exit quits at once, even while the rating prompt is showing.
			Application.Quit();
			
		}
		
		// rate it
		
		
		if(rate){
			
			// Drawn last in this pass so the prompt covers the menu: a square half the screen
			// width across, centred on screen.
			if(PlayerPrefs.GetInt("RU") == 0)GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/4,Screen.height/2 - Screen.width/4,Screen.width/2,Screen.width/2 ) , RatingTexture);
			else GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/4,Screen.height/2 - Screen.width/4,Screen.width/2,Screen.width/2 ) , RatingTextureRU);
			
			// The start and store rects are resized to become the prompt's two buttons. The top of
			// each pass lays them out again, so the menu buttons keep their own places.
			MenuButtonStartRect.width = Screen.width*0.3f;
			MenuButtonStartRect.height = MenuButtonStartRect.width/2;
			MenuButtonStartRect.x = Screen.width*0.22f;
			MenuButtonStartRect.y = Screen.height/2 + Screen.width* 0.13f;
			
			MenuButtonStoreRect.width = Screen.width*0.3f;
			MenuButtonStoreRect.height = MenuButtonStoreRect.width/2;
			MenuButtonStoreRect.x = Screen.width*0.57f;
			MenuButtonStoreRect.y = Screen.height/2 + Screen.width* 0.13f;
			
			if(GUI.Button(MenuButtonStartRect,"",ButtonSkin)){
				// Opens the store page and records the answer; Start already set Rating to 1, so
				// this write only confirms it.
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.VelsaLia.SniperPREMIUM");
				PlayerPrefs.SetInt("Rating",1);
				rate = false;
			}
			
			if(GUI.Button(MenuButtonStoreRect,"",ButtonSkin)){
				// Closes the prompt for this session; Rating stays 1, so it will not come back.
				rate = false;
			}
		}
			
		
			
	}
	
	
	}//конец
	
	public virtual void Main () {}
}
