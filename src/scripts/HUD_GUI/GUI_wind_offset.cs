/*
 * Slides this object's texture sideways each frame to follow the Offset value on the Game_control
 * found in Start; only the horizontal component changes.
 */
using System;
using UnityEngine;

[Serializable]
public class GUI_wind_offset : MonoBehaviour
{
    public Game_control script_control;
    public Vector2 offset;
    public bool fl_mmo_game;

    /// <summary>
    /// Start this instance.
    /// </summary>
    public virtual void Start()
    {
        script_control = (Game_control)GameObject.Find("ScriptControl").GetComponent("Game_control");
        offset.y = 0;
    }

    /// <summary>
    /// Update this instance.
    /// </summary>
    public virtual void Update()
    {
        // Offset 0 gives x = 0.274; Offset 2 gives 0.274 + 0.04955 = 0.32355.
        offset.x = 0.274f + (script_control.Offset * 0.024775f);
        GetComponent<Renderer>().material.SetTextureOffset("_MainTex", offset);
    }

    public virtual void Main()
    {
    }
}
