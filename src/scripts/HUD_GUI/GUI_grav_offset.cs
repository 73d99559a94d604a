/*
 * Scrolls this object's texture sideways each frame by the gravity offset from the ScriptControl
 * object's Game_control, with the vertical offset held at 0.5.
 */
using System;
using UnityEngine;

[Serializable]
public class GUI_grav_offset : MonoBehaviour
{
    public Game_control script_control;
    public Vector2 offset;
    public bool fl_mmo_game;

    public virtual void Start()
    {
        script_control =
            ((Game_control) GameObject.Find("ScriptControl").GetComponent("Game_control"));
        this.offset.y = 0.5f;
    }

    public virtual void Update()
    {
        // Offset_grav 2 gives 0.274 - 0.04955 = 0.22445.
        this.offset.x =
            0.274f - (script_control.Offset_grav * 0.024775f);
        GetComponent<Renderer>().material.SetTextureOffset("_MainTex", offset);
    }

    public virtual void Main()
    {
    }
}
