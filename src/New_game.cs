/// <summary>
/// Sets up one play session once at Start: it reads the saved level number and weapon choice from
/// PlayerPrefs and configures the scene and the shared Game_control component to match. The level
/// branch swaps the two base textures, switches on one collider group and one level group through
/// SetupLevel, and writes target counts and a complexity factor into Game_control. The weapon
/// branch then sets the scope and wind-table textures, Gravity, Linear_offset, angular_spread and a
/// shot multiplier. The shot budget is computed only after both branches, because it needs the
/// target counts and the multiplier. Arcade mode is applied last so that its overrides win over the
/// weapon values.
/// </summary>
[System.Serializable]
public class New_game : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Looked up by name in Start rather than relying on the Inspector value; every later step
    /// writes into this component.
    /// </summary>
    public Game_control script_control;
    public UnityEngine.GameObject Base;
    public UnityEngine.GameObject Base2;
    public UnityEngine.GameObject Aim;
    public UnityEngine.GameObject Table_Wind;
    /// <summary>
    /// Indexed 0 to 5, and each group serves three consecutive levels, so the index is (level - 1)
    /// / 3.
    /// </summary>
    public UnityEngine.GameObject[] Collider_enabled;
    /// <summary>
    /// Indexed 0 to 17, one group per level, so the index is level - 1.
    /// </summary>
    public UnityEngine.GameObject[] Level_for_enabled;
    /// <summary>
    /// Extra shots a level grants beyond one per target; it is scaled by bullet before being added
    /// to count_fire.
    /// </summary>
    public int bonus_bullet;
    /// <summary>
    /// Per-weapon multiplier applied to bonus_bullet; 0 removes the bonus entirely.
    /// </summary>
    public float bullet;
    public bool fl_mmo_game;
    /// <summary>
    /// The array sizes match the largest indexes SetupLevel is called with: collider index 5 and
    /// level index 17.
    /// </summary>
    public New_game() {
        Collider_enabled = new UnityEngine.GameObject[6];
        Level_for_enabled = new UnityEngine.GameObject[18];
    }
    public void Start() {
        // GameObject.Find returns null when no object has that name, so the GetComponent call
        // would then throw and abort the rest of Start.
        script_control = (Game_control)UnityEngine.GameObject.Find("ScriptControl").GetComponent("Game_control");
        // GetInt returns 0 for a missing key. No branch matches 0 or any value outside 1..18, so
        // in that case nothing is enabled and the target counts keep whatever Game_control already
        // held.
        int level = UnityEngine.PlayerPrefs.GetInt("NextLevel");
        if (level == 1) {
            // Pattern for every level: the texture pair changes every three levels, collider index
            // = (level - 1) / 3 and level index = level - 1. For example, level 5 gives (5 - 1) /
            // 3 = 1 and index 4.
            SetupLevel("levels/level_01_1024_P1", "levels/level_01_1024_P2", 0, 0);
            // These two counts feed the start snapshots and the shot budget that follow the
            // branch.
            script_control.count_simple_target = 2;
            script_control.RPG_target = 0;
            bonus_bullet = 10;
            script_control.complexity = 1f;
        } else if (level == 2) {
            SetupLevel("levels/level_01_1024_P1", "levels/level_01_1024_P2", 0, 1);
            script_control.count_simple_target = 8;
            script_control.RPG_target = 0;
            bonus_bullet = 6;
            script_control.complexity = 1f;
        } else if (level == 3) {
            SetupLevel("levels/level_01_1024_P1", "levels/level_01_1024_P2", 0, 2);
            script_control.count_simple_target = 6;
            script_control.RPG_target = 0;
            bonus_bullet = 2;
            script_control.complexity = 1f;
        } else if (level == 4) {
            SetupLevel("levels/level_02_1024_P1", "levels/level_02_1024_P2", 1, 3);
            script_control.count_simple_target = 8;
            script_control.RPG_target = 0;
            bonus_bullet = 6;
            script_control.complexity = 1.25f;
        } else if (level == 5) {
            SetupLevel("levels/level_02_1024_P1", "levels/level_02_1024_P2", 1, 4);
            script_control.count_simple_target = 8;
            script_control.RPG_target = 0;
            bonus_bullet = 2;
            script_control.complexity = 1.25f;
        } else if (level == 6) {
            SetupLevel("levels/level_02_1024_P1", "levels/level_02_1024_P2", 1, 5);
            script_control.count_simple_target = 6;
            script_control.RPG_target = 0;
            bonus_bullet = 0;
            script_control.complexity = 1.25f;
        } else if (level == 7) {
            SetupLevel("levels/level_03_1024_P1", "levels/level_03_1024_P2", 2, 6);
            script_control.count_simple_target = 6;
            script_control.RPG_target = 0;
            bonus_bullet = 6;
            script_control.complexity = 1.5f;
        } else if (level == 8) {
            SetupLevel("levels/level_03_1024_P1", "levels/level_03_1024_P2", 2, 7);
            script_control.count_simple_target = 6;
            script_control.RPG_target = 0;
            bonus_bullet = 4;
            script_control.complexity = 1.5f;
        } else if (level == 9) {
            SetupLevel("levels/level_03_1024_P1", "levels/level_03_1024_P2", 2, 8);
            script_control.count_simple_target = 8;
            script_control.RPG_target = 0;
            bonus_bullet = 2;
            script_control.complexity = 1.5f;
        } else if (level == 10) {
            SetupLevel("levels/level_04_1024_P1", "levels/level_04_1024_P2", 3, 9);
            script_control.count_simple_target = 10;
            script_control.RPG_target = 0;
            bonus_bullet = 4;
            script_control.complexity = 1.75f;
        } else if (level == 11) {
            SetupLevel("levels/level_04_1024_P1", "levels/level_04_1024_P2", 3, 10);
            script_control.count_simple_target = 8;
            script_control.RPG_target = 0;
            bonus_bullet = 2;
            script_control.complexity = 1.75f;
        } else if (level == 12) {
            SetupLevel("levels/level_04_1024_P1", "levels/level_04_1024_P2", 3, 11);
            script_control.count_simple_target = 6;
            script_control.RPG_target = 0;
            bonus_bullet = 0;
            script_control.complexity = 1.75f;
        } else if (level == 13) {
            SetupLevel("levels/level_05_1024_P1", "levels/level_05_1024_P2", 4, 12);
            script_control.count_simple_target = 5;
            script_control.RPG_target = 5;
            bonus_bullet = 2;
            script_control.complexity = 2f;
        } else if (level == 14) {
            SetupLevel("levels/level_05_1024_P1", "levels/level_05_1024_P2", 4, 13);
            script_control.count_simple_target = 4;
            script_control.RPG_target = 4;
            bonus_bullet = 2;
            script_control.complexity = 2f;
        } else if (level == 15) {
            SetupLevel("levels/level_05_1024_P1", "levels/level_05_1024_P2", 4, 14);
            script_control.count_simple_target = 3;
            script_control.RPG_target = 3;
            bonus_bullet = 0;
            script_control.complexity = 2f;
        } else if (level == 16) {
            SetupLevel("levels/level_06_1024_P1", "levels/level_06_1024_P2", 5, 15);
            script_control.count_simple_target = 6;
            script_control.RPG_target = 4;
            bonus_bullet = 0;
            script_control.complexity = 2.25f;
        } else if (level == 17) {
            SetupLevel("levels/level_06_1024_P1", "levels/level_06_1024_P2", 5, 16);
            script_control.count_simple_target = 4;
            script_control.RPG_target = 4;
            bonus_bullet = 0;
            script_control.complexity = 2.25f;
        } else if (level == 18) {
            SetupLevel("levels/level_06_1024_P1", "levels/level_06_1024_P2", 5, 17);
            // The final level has no simple targets, so its whole shot budget comes from the six
            // RPG targets.
            script_control.count_simple_target = 0;
            script_control.RPG_target = 6;
            bonus_bullet = 0;
            script_control.complexity = 2.25f;
        }
        // Snapshots are taken after the branch, so they record the chosen level's counts before
        // play changes the live values.
        script_control.all_start_target = script_control.count_simple_target + script_control.RPG_target;
        script_control.start_RPG_target = script_control.RPG_target;
        script_control.start_simple_target = script_control.count_simple_target;
        // A weapon value of 0 or outside 1..9 matches no branch. Textures, Gravity, offsets and
        // spread then stay as they were, and bullet keeps its current value.
        int weapon = UnityEngine.PlayerPrefs.GetInt("CurWeapon");
        if (weapon == 1) {
            Aim.GetComponent<UnityEngine.Renderer>().material.mainTexture = UnityEngine.Resources.Load("scope/1_scope") as UnityEngine.Texture;
            Table_Wind.GetComponent<UnityEngine.Renderer>().material.mainTexture = UnityEngine.Resources.Load("Wind_table/t_5") as UnityEngine.Texture;
            // Weapons that share a wind-table texture also share the same Gravity value, for
            // example t_1 goes with 1 and t_3 with 3.
            script_control.Gravity = 5;
            script_control.Linear_offset.x = 0.8f;
            script_control.Linear_offset.y = 0.8f;
            script_control.angular_spread = 0.6f;
            // Multiplier used in the shot budget below. Weapons 3 and 5 set it to 0, so they get
            // no bonus shots.
            bullet = 1;
        } else if (weapon == 2) {
            Aim.GetComponent<UnityEngine.Renderer>().material.mainTexture = UnityEngine.Resources.Load("scope/2_scope") as UnityEngine.Texture;
            Table_Wind.GetComponent<UnityEngine.Renderer>().material.mainTexture = UnityEngine.Resources.Load("Wind_table/t_6") as UnityEngine.Texture;
            script_control.Gravity = 7;
            script_control.Linear_offset.x = 0;
            script_control.Linear_offset.y = 0;
            script_control.angular_spread = 0.5f;
            bullet = 2;
        } else if (weapon == 3) {
            Aim.GetComponent<UnityEngine.Renderer>().material.mainTexture = UnityEngine.Resources.Load("scope/3_scope") as UnityEngine.Texture;
            Table_Wind.GetComponent<UnityEngine.Renderer>().material.mainTexture = UnityEngine.Resources.Load("Wind_table/t_1") as UnityEngine.Texture;
            script_control.Gravity = 1;
            script_control.Linear_offset.x = 1.2f;
            script_control.Linear_offset.y = 1.2f;
            script_control.angular_spread = 8f;
            bullet = 0;
        } else if (weapon == 4) {
            Aim.GetComponent<UnityEngine.Renderer>().material.mainTexture = UnityEngine.Resources.Load("scope/4_scope") as UnityEngine.Texture;
            Table_Wind.GetComponent<UnityEngine.Renderer>().material.mainTexture = UnityEngine.Resources.Load("Wind_table/t_3") as UnityEngine.Texture;
            script_control.Gravity = 3;
            script_control.Linear_offset.x = 0.3f;
            script_control.Linear_offset.y = 0.3f;
            script_control.angular_spread = 2;
            bullet = 0.5f;
        } else if (weapon == 5) {
            Aim.GetComponent<UnityEngine.Renderer>().material.mainTexture = UnityEngine.Resources.Load("scope/5_scope") as UnityEngine.Texture;
            Table_Wind.GetComponent<UnityEngine.Renderer>().material.mainTexture = UnityEngine.Resources.Load("Wind_table/t_1") as UnityEngine.Texture;
            script_control.Gravity = 1;
            script_control.Linear_offset.x = 0.8f;
            script_control.Linear_offset.y = 0.8f;
            script_control.angular_spread = 9f;
            bullet = 0;
        } else if (weapon == 6) {
            Aim.GetComponent<UnityEngine.Renderer>().material.mainTexture = UnityEngine.Resources.Load("scope/6_scope") as UnityEngine.Texture;
            Table_Wind.GetComponent<UnityEngine.Renderer>().material.mainTexture = UnityEngine.Resources.Load("Wind_table/t_4") as UnityEngine.Texture;
            script_control.Gravity = 4;
            script_control.Linear_offset.x = 0;
            script_control.Linear_offset.y = 0;
            script_control.angular_spread = 1f;
            bullet = 2;
        } else if (weapon == 7) {
            Aim.GetComponent<UnityEngine.Renderer>().material.mainTexture = UnityEngine.Resources.Load("scope/7_scope") as UnityEngine.Texture;
            Table_Wind.GetComponent<UnityEngine.Renderer>().material.mainTexture = UnityEngine.Resources.Load("Wind_table/t_2") as UnityEngine.Texture;
            script_control.Gravity = 2;
            script_control.Linear_offset.x = 0;
            script_control.Linear_offset.y = 0;
            script_control.angular_spread = 5.5f;
            bullet = 1;
        } else if (weapon == 8) {
            Aim.GetComponent<UnityEngine.Renderer>().material.mainTexture = UnityEngine.Resources.Load("scope/8_scope") as UnityEngine.Texture;
            Table_Wind.GetComponent<UnityEngine.Renderer>().material.mainTexture = UnityEngine.Resources.Load("Wind_table/t_1") as UnityEngine.Texture;
            script_control.Gravity = 1;
            script_control.Linear_offset.x = 0;
            script_control.Linear_offset.y = 0;
            // Weapons 8 and 9 use the same 1000 spread that arcade mode forces onto every weapon.
            script_control.angular_spread = 1000f;
            bullet = 0.5f;
        } else if (weapon == 9) {
            Aim.GetComponent<UnityEngine.Renderer>().material.mainTexture = UnityEngine.Resources.Load("scope/9_scope") as UnityEngine.Texture;
            Table_Wind.GetComponent<UnityEngine.Renderer>().material.mainTexture = UnityEngine.Resources.Load("Wind_table/t_3") as UnityEngine.Texture;
            script_control.Gravity = 3;
            script_control.Linear_offset.x = 0;
            script_control.Linear_offset.y = 0;
            script_control.angular_spread = 1000f;
            bullet = 2;
        }
        // One shot per target plus the truncated bonus. For example, level 4 (8 simple, 0 RPG,
        // bonus 6) with weapon 4 (bullet 0.5) gives 8 + 0 + (int)3.0 = 11.
        script_control.count_fire = script_control.count_simple_target + script_control.RPG_target + (int)(bonus_bullet * bullet);
        // Recorded before the arcade doubling, so in arcade mode start_count_fire is half of
        // count_fire.
        script_control.start_count_fire = script_control.count_fire;
        // Must come after the weapon branch, otherwise the weapon's angular_spread would replace
        // the arcade value.
        if (UnityEngine.PlayerPrefs.GetInt("ArcadeMod") == 1) {
            script_control.fl_test_shot_act = true;
            script_control.count_fire = script_control.count_fire * 2;
            script_control.angular_spread = 1000f;
        }
    }
    /// <summary>
    /// A missing resource path makes the `as` cast yield null, and that null is assigned as the
    /// texture.
    /// </summary>
    private void SetupLevel(string texturePart1, string texturePart2, int colliderIndex, int levelIndex) {
        Base.GetComponent<UnityEngine.Renderer>().material.mainTexture = UnityEngine.Resources.Load(texturePart1) as UnityEngine.Texture;
        Base2.GetComponent<UnityEngine.Renderer>().material.mainTexture = UnityEngine.Resources.Load(texturePart2) as UnityEngine.Texture;
        // An index beyond the array, or an empty slot, throws here and stops the rest of Start,
        // including the shot budget.
        Collider_enabled[colliderIndex].SetActive(true);
        // Only direct children are activated; deeper descendants keep their own active state.
        foreach (UnityEngine.Transform colliderChild in Collider_enabled[colliderIndex].transform) {
            colliderChild.gameObject.SetActive(true);
        }
        Level_for_enabled[levelIndex].SetActive(true);
        // Goes two levels deep, activating the groups and their items; anything nested below items
        // is left as it is.
        foreach (UnityEngine.Transform group in Level_for_enabled[levelIndex].transform) {
            group.gameObject.SetActive(true);
            foreach (UnityEngine.Transform item in group) {
                item.gameObject.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Empty; all configuration happens once in Start.
    /// </summary>
    public void Update() {
    }
}
