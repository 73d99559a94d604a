using System;
using UnityEngine;

[Serializable]
public class GUI_rangefinder : MonoBehaviour
{
    public Game_control script_control;

    private float Distance = 5000;
    private Ray ray;
    private RaycastHit hit;
    public bool fl_mmo_game;

    /// <summary>
    /// Start this instance.
    /// </summary>
    public virtual void Start()
    {
        script_control = (Game_control)GameObject.Find("ScriptControl").GetComponent("Game_control");
    }

    /// <summary>
    /// Update this instance.
    /// </summary>
    public virtual void Update()
    {
        ray = new Ray(Camera.main.transform.position, Camera.main.transform.forward);
        // The ray starts at the main camera and only reaches Distance (5000) units along its view
        // direction.
        if (Physics.Raycast(ray, out hit, Distance))
        {
            // A hit on any other tag leaves the previous range in place.
            if (hit.collider.tag == "Mountain" || hit.collider.tag == "Target") script_control.range = hit.distance; // устанавливаем дистанцию до цели
        }
        else
        {
            // Nothing within 5000 units reports a range of 0.
            script_control.range = 0; // обнуляем дистанцию
        }
    }

    /// <summary>
    /// Raises the GUI event.
    /// </summary>
    public virtual void OnGUI()
    {
    }

    public virtual void Main()
    {
    }
}
