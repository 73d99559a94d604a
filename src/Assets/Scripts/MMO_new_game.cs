/*
 * Sets up a match once the multiplayer map number becomes known. It loads a level's textures,
 * activates its collider group and object hierarchy, and writes target counts and difficulty into
 * the shared Game_control component. It then applies the saved weapon's scope, wind table and
 * ballistics values. Start must run first, because Update writes through the Game_control
 * reference that Start looks up. The whole setup runs once per component instance, guarded by
 * fl_game_loaded.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Object = UnityEngine.Object;

[Serializable]
public partial class MMO_new_game : MonoBehaviour
{
    /// <summary>
    /// Shared game-state component found by name in Start. Update writes target counts, complexity
    /// and ballistics into it, so it must be non-null before Multiplayer.map_number becomes
    /// nonzero.
    /// </summary>
    public Game_control script_control;
    /// <summary>
    /// Its material's main texture is replaced with the level's first texture, the "_P1" resource.
    /// </summary>
    public GameObject Base;
    /// <summary>
    /// Its material's main texture is replaced with the level's second texture, the "_P2" resource.
    /// </summary>
    public GameObject Base2;
    /// <summary>
    /// Its material's main texture is replaced with the scope texture of the selected weapon.
    /// </summary>
    public GameObject Aim;
    /// <summary>
    /// Its material's main texture is replaced with the "Wind_table/t_N" texture chosen per weapon.
    /// </summary>
    public GameObject Table_Wind;
    /// <summary>
    /// Collider groups shared by three consecutive levels. Level n uses index (n-1)/3 with integer
    /// division, so levels 7, 8 and 9 all use index 2. Inspector serialization can replace this
    /// initial size, but indexes 0 through 5 must exist.
    /// </summary>
    public GameObject[] Collider_enabled = new GameObject[6];
    /// <summary>
    /// One object hierarchy per level. Level n uses index n-1, so indexes 0 through 17 must be
    /// assigned or the matching branch throws.
    /// </summary>
    public GameObject[] Level_for_enabled = new GameObject[18];
    /// <summary>
    /// Set per level in Update, ranging from 0 to 10. It is not added to count_fire here.
    /// </summary>
    public int bonus_bullet;
    /// <summary>
    /// Set per weapon in Update. The values assigned are 0, 1 or 2, because the casts of 0.5f
    /// truncate to 0.
    /// </summary>
    public int bullet;
    /// <summary>
    /// Latch that makes the setup in Update run only once. It is set before any of the work, so an
    /// exception partway through does not cause a retry on the next frame.
    /// </summary>
    public bool fl_game_loaded;

    /// <summary>
    /// Lazy iterator: nothing is enumerated until a foreach pulls from it. Each element the
    /// UnityScript runtime enumerator produces for source is yielded as a GameObject.
    /// </summary>
    private static IEnumerable Children(object source)
    {
        // Delegates to the UnityScript runtime, which decides what enumerating the given object
        // yields.
        IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(source);
        while (enumerator.MoveNext())
        {
            object current = enumerator.Current;
            // Elements that are already GameObjects pass through as they are. Any other element is
            // converted through the Boo runtime's coercion to GameObject.
            if (!(current is GameObject))
                current = RuntimeServices.Coerce(current, typeof(GameObject));
            // The explicit cast throws InvalidCastException if the coerced value is still not a
            // GameObject.
            yield return (GameObject) current;
        }
    }

    /// <summary>
    /// Runs before the first Update, so the Game_control reference exists by the time the level
    /// setup can fire.
    /// </summary>
    public void Start()
    {
        // Finds the scene object named "ScriptControl" and fetches its component by type name
        // string. If no object has that name, Find returns null and this line throws
        // NullReferenceException.
        script_control = (Game_control) GameObject.Find("ScriptControl").GetComponent("Game_control");
    }

    /// <summary>
    /// Polled every frame until Multiplayer.map_number leaves 0. It then performs the full level
    /// and weapon setup exactly once, because fl_game_loaded stays true afterwards.
    /// </summary>
    public void Update()
    {
        // A map number of 0 means not chosen yet, so the component keeps waiting. Any other value,
        // including one outside 1–18, triggers the setup.
        if (!fl_game_loaded && Multiplayer.map_number != 0)
        {
            // Set first so later frames skip this block even while the rest of this frame's setup
            // is running.
            fl_game_loaded = true;
            // Stores the multiplayer map number under "NextLevel". The next line reads it back, so
            // the level chosen below is that same number.
            PlayerPrefs.SetInt("NextLevel", Multiplayer.map_number);
            int level = PlayerPrefs.GetInt("NextLevel");
            // Eighteen branches differ only in texture set, collider index, level index and four
            // numbers. Textures and collider groups change every three levels, and complexity is
            // 1.0 + 0.25 × ((n-1)/3), which gives 1.5 for level 8. A level outside 1–18 matches no
            // branch, so the target counts already held in script_control flow into the totals
            // below.
            if (level == 1)
            {
                // Levels 1–3 share the first texture pair. The Resources.Load result is cast with
                // "as", so a missing resource sets the texture to null instead of throwing.
                Base.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_01_1024_P1") as Texture;
                Base2.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_01_1024_P2") as Texture;
                // The group object is activated before its children, so the children can actually
                // become active in the scene.
                Collider_enabled[0].active = true;
                // Activates each element Children yields for the collider group, one level deep.
                foreach (GameObject e_Collider in Children(Collider_enabled[0]))
                {
                    e_Collider.SetActive(true);
                }
                // Level objects are activated on three layers: the group itself, each direct
                // element, then each element of those.
                Level_for_enabled[0].active = true;
                // The outer loop activates each element, and the inner loop activates that
                // element's own elements.
                foreach (GameObject e_Level1 in Children(Level_for_enabled[0]))
                {
                    e_Level1.active = true;
                    foreach (GameObject e_1 in Children(e_Level1))
                    {
                        e_1.SetActive(true);
                    }
                }
                // Level 1 has 2 simple targets and no RPG targets, so all_start_target and
                // count_fire both end up as 2.
                script_control.count_simple_target = 2;
                script_control.RPG_target = 0;
                bonus_bullet = 10;
                script_control.complexity = 1.0f;
            }
            else if (level == 2)
            {
                // Same textures and collider group as level 1. Only Level_for_enabled[1] and the
                // counts differ.
                Base.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_01_1024_P1") as Texture;
                Base2.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_01_1024_P2") as Texture;
                Collider_enabled[0].active = true;
                foreach (GameObject e_Collider in Children(Collider_enabled[0]))
                {
                    e_Collider.SetActive(true);
                }
                // Index 1 follows the rule that level n activates Level_for_enabled[n-1].
                Level_for_enabled[1].active = true;
                foreach (GameObject e_Level2 in Children(Level_for_enabled[1]))
                {
                    e_Level2.active = true;
                    foreach (GameObject e_2 in Children(e_Level2))
                    {
                        e_2.SetActive(true);
                    }
                }
                script_control.count_simple_target = 8;
                script_control.RPG_target = 0;
                bonus_bullet = 6;
                script_control.complexity = 1.0f;
            }
            else if (level == 3)
            {
                Base.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_01_1024_P1") as Texture;
                Base2.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_01_1024_P2") as Texture;
                Collider_enabled[0].active = true;
                foreach (GameObject e_Collider in Children(Collider_enabled[0]))
                {
                    e_Collider.SetActive(true);
                }
                Level_for_enabled[2].active = true;
                foreach (GameObject e_Level3 in Children(Level_for_enabled[2]))
                {
                    e_Level3.active = true;
                    foreach (GameObject e_3 in Children(e_Level3))
                    {
                        e_3.SetActive(true);
                    }
                }
                script_control.count_simple_target = 6;
                script_control.RPG_target = 0;
                bonus_bullet = 2;
                script_control.complexity = 1.0f;
            }
            else if (level == 4)
            {
                // Level 4 starts the second group: textures "level_02", Collider_enabled[1] from
                // (4-1)/3 = 1, and complexity rises to 1.25.
                Base.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_02_1024_P1") as Texture;
                Base2.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_02_1024_P2") as Texture;
                Collider_enabled[1].active = true;
                foreach (GameObject e_Collider in Children(Collider_enabled[1]))
                {
                    e_Collider.SetActive(true);
                }
                Level_for_enabled[3].active = true;
                foreach (GameObject e_Level4 in Children(Level_for_enabled[3]))
                {
                    e_Level4.active = true;
                    foreach (GameObject e_4 in Children(e_Level4))
                    {
                        e_4.SetActive(true);
                    }
                }
                script_control.count_simple_target = 8;
                script_control.RPG_target = 0;
                bonus_bullet = 6;
                // Complexity here is 1.0 + 0.25 × ((4-1)/3) = 1.25.
                script_control.complexity = 1.25f;
            }
            else if (level == 5)
            {
                Base.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_02_1024_P1") as Texture;
                Base2.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_02_1024_P2") as Texture;
                Collider_enabled[1].active = true;
                foreach (GameObject e_Collider in Children(Collider_enabled[1]))
                {
                    e_Collider.SetActive(true);
                }
                Level_for_enabled[4].active = true;
                foreach (GameObject e_Level5 in Children(Level_for_enabled[4]))
                {
                    e_Level5.active = true;
                    foreach (GameObject e_5 in Children(e_Level5))
                    {
                        e_5.SetActive(true);
                    }
                }
                script_control.count_simple_target = 8;
                script_control.RPG_target = 0;
                bonus_bullet = 2;
                script_control.complexity = 1.25f;
            }
            else if (level == 6)
            {
                Base.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_02_1024_P1") as Texture;
                Base2.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_02_1024_P2") as Texture;
                Collider_enabled[1].active = true;
                foreach (GameObject e_Collider in Children(Collider_enabled[1]))
                {
                    e_Collider.SetActive(true);
                }
                Level_for_enabled[5].active = true;
                foreach (GameObject e_Level6 in Children(Level_for_enabled[5]))
                {
                    e_Level6.active = true;
                    foreach (GameObject e_6 in Children(e_Level6))
                    {
                        e_6.SetActive(true);
                    }
                }
                script_control.count_simple_target = 6;
                script_control.RPG_target = 0;
                // Level 6 gives no bonus bullets.
                bonus_bullet = 0;
                script_control.complexity = 1.25f;
            }
            else if (level == 7)
            {
                // Levels 7–9 use the "level_03" textures and Collider_enabled[2].
                Base.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_03_1024_P1") as Texture;
                Base2.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_03_1024_P2") as Texture;
                Collider_enabled[2].active = true;
                foreach (GameObject e_Collider in Children(Collider_enabled[2]))
                {
                    e_Collider.SetActive(true);
                }
                Level_for_enabled[6].active = true;
                foreach (GameObject e_Level7 in Children(Level_for_enabled[6]))
                {
                    e_Level7.active = true;
                    foreach (GameObject e_7 in Children(e_Level7))
                    {
                        e_7.SetActive(true);
                    }
                }
                script_control.count_simple_target = 6;
                script_control.RPG_target = 0;
                bonus_bullet = 6;
                script_control.complexity = 1.5f;
            }
            else if (level == 8)
            {
                Base.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_03_1024_P1") as Texture;
                Base2.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_03_1024_P2") as Texture;
                Collider_enabled[2].active = true;
                foreach (GameObject e_Collider in Children(Collider_enabled[2]))
                {
                    e_Collider.SetActive(true);
                }
                Level_for_enabled[7].active = true;
                foreach (GameObject e_Level8 in Children(Level_for_enabled[7]))
                {
                    e_Level8.active = true;
                    foreach (GameObject e_8 in Children(e_Level8))
                    {
                        e_8.SetActive(true);
                    }
                }
                script_control.count_simple_target = 6;
                script_control.RPG_target = 0;
                bonus_bullet = 4;
                script_control.complexity = 1.5f;
            }
            else if (level == 9)
            {
                Base.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_03_1024_P1") as Texture;
                Base2.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_03_1024_P2") as Texture;
                Collider_enabled[2].active = true;
                foreach (GameObject e_Collider in Children(Collider_enabled[2]))
                {
                    e_Collider.SetActive(true);
                }
                Level_for_enabled[8].active = true;
                foreach (GameObject e_Level9 in Children(Level_for_enabled[8]))
                {
                    e_Level9.active = true;
                    foreach (GameObject e_9 in Children(e_Level9))
                    {
                        e_9.SetActive(true);
                    }
                }
                script_control.count_simple_target = 8;
                script_control.RPG_target = 0;
                bonus_bullet = 2;
                script_control.complexity = 1.5f;
            }
            else if (level == 10)
            {
                // Levels 10–12 use the "level_04" textures and Collider_enabled[3], with
                // complexity 1.75.
                Base.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_04_1024_P1") as Texture;
                Base2.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_04_1024_P2") as Texture;
                Collider_enabled[3].active = true;
                foreach (GameObject e_Collider in Children(Collider_enabled[3]))
                {
                    e_Collider.SetActive(true);
                }
                Level_for_enabled[9].active = true;
                foreach (GameObject e_Level10 in Children(Level_for_enabled[9]))
                {
                    e_Level10.active = true;
                    foreach (GameObject e_10 in Children(e_Level10))
                    {
                        e_10.SetActive(true);
                    }
                }
                // Level 10 has 10 simple targets, the highest simple count of any branch.
                script_control.count_simple_target = 10;
                script_control.RPG_target = 0;
                bonus_bullet = 4;
                script_control.complexity = 1.75f;
            }
            else if (level == 11)
            {
                Base.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_04_1024_P1") as Texture;
                Base2.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_04_1024_P2") as Texture;
                Collider_enabled[3].active = true;
                foreach (GameObject e_Collider in Children(Collider_enabled[3]))
                {
                    e_Collider.SetActive(true);
                }
                Level_for_enabled[10].active = true;
                foreach (GameObject e_Level11 in Children(Level_for_enabled[10]))
                {
                    e_Level11.active = true;
                    foreach (GameObject e_11 in Children(e_Level11))
                    {
                        e_11.SetActive(true);
                    }
                }
                script_control.count_simple_target = 8;
                script_control.RPG_target = 0;
                bonus_bullet = 2;
                script_control.complexity = 1.75f;
            }
            else if (level == 12)
            {
                Base.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_04_1024_P1") as Texture;
                Base2.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_04_1024_P2") as Texture;
                Collider_enabled[3].active = true;
                foreach (GameObject e_Collider in Children(Collider_enabled[3]))
                {
                    e_Collider.SetActive(true);
                }
                Level_for_enabled[11].active = true;
                foreach (GameObject e_Level12 in Children(Level_for_enabled[11]))
                {
                    e_Level12.active = true;
                    foreach (GameObject e_12 in Children(e_Level12))
                    {
                        e_12.SetActive(true);
                    }
                }
                script_control.count_simple_target = 6;
                script_control.RPG_target = 0;
                bonus_bullet = 0;
                script_control.complexity = 1.75f;
            }
            else if (level == 13)
            {
                // Levels 13–15 use the "level_05" textures and Collider_enabled[4], and they are
                // the first branches with RPG targets.
                Base.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_05_1024_P1") as Texture;
                Base2.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_05_1024_P2") as Texture;
                Collider_enabled[4].active = true;
                foreach (GameObject e_Collider in Children(Collider_enabled[4]))
                {
                    e_Collider.SetActive(true);
                }
                Level_for_enabled[12].active = true;
                foreach (GameObject e_Level13 in Children(Level_for_enabled[12]))
                {
                    e_Level13.active = true;
                    foreach (GameObject e_13 in Children(e_Level13))
                    {
                        e_13.SetActive(true);
                    }
                }
                // 5 simple plus 5 RPG targets gives all_start_target = 10 and count_fire = 10
                // below.
                script_control.count_simple_target = 5;
                script_control.RPG_target = 5;
                bonus_bullet = 2;
                script_control.complexity = 2.0f;
            }
            else if (level == 14)
            {
                Base.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_05_1024_P1") as Texture;
                Base2.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_05_1024_P2") as Texture;
                Collider_enabled[4].active = true;
                foreach (GameObject e_Collider in Children(Collider_enabled[4]))
                {
                    e_Collider.SetActive(true);
                }
                Level_for_enabled[13].active = true;
                foreach (GameObject e_Level14 in Children(Level_for_enabled[13]))
                {
                    e_Level14.active = true;
                    foreach (GameObject e_14 in Children(e_Level14))
                    {
                        e_14.SetActive(true);
                    }
                }
                script_control.count_simple_target = 4;
                script_control.RPG_target = 4;
                bonus_bullet = 2;
                script_control.complexity = 2.0f;
            }
            else if (level == 15)
            {
                Base.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_05_1024_P1") as Texture;
                Base2.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_05_1024_P2") as Texture;
                Collider_enabled[4].active = true;
                foreach (GameObject e_Collider in Children(Collider_enabled[4]))
                {
                    e_Collider.SetActive(true);
                }
                Level_for_enabled[14].active = true;
                foreach (GameObject e_Level15 in Children(Level_for_enabled[14]))
                {
                    e_Level15.active = true;
                    foreach (GameObject e_15 in Children(e_Level15))
                    {
                        e_15.SetActive(true);
                    }
                }
                script_control.count_simple_target = 3;
                script_control.RPG_target = 3;
                bonus_bullet = 0;
                script_control.complexity = 2.0f;
            }
            else if (level == 16)
            {
                // Levels 16–18 use the "level_06" textures and Collider_enabled[5], with
                // complexity 2.25.
                Base.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_06_1024_P1") as Texture;
                Base2.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_06_1024_P2") as Texture;
                Collider_enabled[5].active = true;
                foreach (GameObject e_Collider in Children(Collider_enabled[5]))
                {
                    e_Collider.SetActive(true);
                }
                Level_for_enabled[15].active = true;
                foreach (GameObject e_Level16 in Children(Level_for_enabled[15]))
                {
                    e_Level16.active = true;
                    foreach (GameObject e_16 in Children(e_Level16))
                    {
                        e_16.SetActive(true);
                    }
                }
                script_control.count_simple_target = 6;
                script_control.RPG_target = 4;
                bonus_bullet = 0;
                script_control.complexity = 2.25f;
            }
            else if (level == 17)
            {
                Base.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_06_1024_P1") as Texture;
                Base2.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_06_1024_P2") as Texture;
                Collider_enabled[5].active = true;
                foreach (GameObject e_Collider in Children(Collider_enabled[5]))
                {
                    e_Collider.SetActive(true);
                }
                Level_for_enabled[16].active = true;
                foreach (GameObject e_Level17 in Children(Level_for_enabled[16]))
                {
                    e_Level17.active = true;
                    foreach (GameObject e_17 in Children(e_Level17))
                    {
                        e_17.SetActive(true);
                    }
                }
                script_control.count_simple_target = 4;
                script_control.RPG_target = 4;
                bonus_bullet = 0;
                script_control.complexity = 2.25f;
            }
            else if (level == 18)
            {
                Base.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_06_1024_P1") as Texture;
                Base2.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("levels/level_06_1024_P2") as Texture;
                Collider_enabled[5].active = true;
                foreach (GameObject e_Collider in Children(Collider_enabled[5]))
                {
                    e_Collider.SetActive(true);
                }
                Level_for_enabled[17].active = true;
                foreach (GameObject e_Level18 in Children(Level_for_enabled[17]))
                {
                    e_Level18.active = true;
                    foreach (GameObject e_18 in Children(e_Level18))
                    {
                        e_18.SetActive(true);
                    }
                }
                // Level 18 has only RPG targets, so the totals below are 0 + 6 = 6.
                script_control.count_simple_target = 0;
                script_control.RPG_target = 6;
                bonus_bullet = 0;
                script_control.complexity = 2.25f;
            }
            // Total starting targets. At level 16 this is 6 + 4 = 10.
            script_control.all_start_target =
                script_control.count_simple_target + script_control.RPG_target;
            // Copies the starting counts into separate fields, so they are kept apart from the
            // live count fields.
            script_control.start_RPG_target = script_control.RPG_target;
            script_control.start_simple_target = script_control.count_simple_target;
            // PlayerPrefs.GetInt returns 0 when "CurWeapon" was never saved. In that case, and for
            // any value outside 1–9, no weapon branch runs and the scope, wind table and
            // ballistics fields keep their current values.
            int weapon = PlayerPrefs.GetInt("CurWeapon");
            // Each weapon branch sets a scope texture "scope/N_scope" matching the weapon number,
            // a wind table texture, Gravity, both Linear_offset components to the same value,
            // angular_spread and bullet.
            if (weapon == 1)
            {
                Aim.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("scope/1_scope") as Texture;
                Table_Wind.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("Wind_table/t_5") as Texture;
                // Gravity is set from an int literal, and each branch assigns a whole number from
                // 1 to 7.
                script_control.Gravity = 5;
                script_control.Linear_offset.x = 0.8f;
                script_control.Linear_offset.y = 0.8f;
                script_control.angular_spread = 0.6f;
                bullet = 1;
            }
            else if (weapon == 2)
            {
                Aim.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("scope/2_scope") as Texture;
                Table_Wind.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("Wind_table/t_6") as Texture;
                script_control.Gravity = 7;
                script_control.Linear_offset.x = 0;
                script_control.Linear_offset.y = 0;
                script_control.angular_spread = 0.5f;
                bullet = 2;
            }
            else if (weapon == 3)
            {
                Aim.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("scope/3_scope") as Texture;
                Table_Wind.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("Wind_table/t_1") as Texture;
                script_control.Gravity = 1;
                script_control.Linear_offset.x = 1.2f;
                script_control.Linear_offset.y = 1.2f;
                // Weapons 3 and 5 use the large spreads of 8 and 9. Weapons 8 and 9 use 1000, far
                // above every other weapon's value.
                script_control.angular_spread = 8;
                bullet = 0;
            }
            else if (weapon == 4)
            {
                Aim.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("scope/4_scope") as Texture;
                Table_Wind.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("Wind_table/t_3") as Texture;
                script_control.Gravity = 3;
                script_control.Linear_offset.x = 0.3f;
                script_control.Linear_offset.y = 0.3f;
                script_control.angular_spread = 2;
                // The cast truncates 0.5f toward zero, so bullet becomes 0, the same as for
                // weapons 3 and 5.
                bullet = (int) 0.5f;
            }
            else if (weapon == 5)
            {
                Aim.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("scope/5_scope") as Texture;
                Table_Wind.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("Wind_table/t_1") as Texture;
                script_control.Gravity = 1;
                script_control.Linear_offset.x = 0.8f;
                script_control.Linear_offset.y = 0.8f;
                script_control.angular_spread = 9;
                bullet = 0;
            }
            else if (weapon == 6)
            {
                Aim.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("scope/6_scope") as Texture;
                Table_Wind.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("Wind_table/t_4") as Texture;
                script_control.Gravity = 4;
                script_control.Linear_offset.x = 0;
                script_control.Linear_offset.y = 0;
                script_control.angular_spread = 1.0f;
                bullet = 2;
            }
            else if (weapon == 7)
            {
                Aim.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("scope/7_scope") as Texture;
                Table_Wind.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("Wind_table/t_2") as Texture;
                script_control.Gravity = 2;
                script_control.Linear_offset.x = 0;
                script_control.Linear_offset.y = 0;
                script_control.angular_spread = 5.5f;
                bullet = 1;
            }
            else if (weapon == 8)
            {
                Aim.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("scope/8_scope") as Texture;
                Table_Wind.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("Wind_table/t_1") as Texture;
                script_control.Gravity = 1;
                script_control.Linear_offset.x = 0;
                script_control.Linear_offset.y = 0;
                script_control.angular_spread = 1000;
                // Truncates to 0 in the same way as for weapon 4.
                bullet = (int) 0.5f;
            }
            else if (weapon == 9)
            {
                Aim.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("scope/9_scope") as Texture;
                Table_Wind.GetComponent<Renderer>().material.mainTexture =
                    Resources.Load("Wind_table/t_3") as Texture;
                script_control.Gravity = 3;
                script_control.Linear_offset.x = 0;
                script_control.Linear_offset.y = 0;
                script_control.angular_spread = 1000;
                bullet = 2;
            }
            // count_fire is the target total alone, the same value as all_start_target.
            // bonus_bullet and bullet are not added, so level 13 gives 5 + 5 = 10 whatever the
            // weapon.
            script_control.count_fire =
                script_control.count_simple_target + script_control.RPG_target;
            // Copy of the starting count_fire, kept in its own field next to the live count.
            script_control.start_count_fire = script_control.count_fire;
        }
    }
}
