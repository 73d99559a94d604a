/*
 * Moves the object back and forth along its own x axis (course 1) or y axis (course 2) at speed
 * units per second, reversing every taim_rev_mission seconds and then holding still for
 * taim_pause_mission seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class Move_Target : MonoBehaviour {
    /// <summary>
    /// Any value other than 1 or 2 keeps the timers cycling but never moves the object.
    /// </summary>
    public int course = 0;
    public float speed = 0;
    public float taim_rev_mission = 0;
    private float taim_rev = 0;
    public float taim_pause_mission = 0;
    private bool pause = false;
    private float taim_pause = 0;
    private bool left = false;

    public void Start() {}

    public void Update() {
        taim_rev += Time.deltaTime;
        if (pause == true) {
            taim_pause += Time.deltaTime;
            if (taim_pause > taim_pause_mission) {
                pause = false;
                taim_pause = 0;
                // taim_rev kept growing during the pause, so it is cleared to give the next leg
                // its full time.
                taim_rev = 0;
            }
        } else {
            if (taim_rev > taim_rev_mission) {
                if (left == true) {
                    left = false;
                } else {
                    left = true;
                }
                // Movement below still runs this frame, already in the new direction.
                pause = true;
            }
            if (course == 1) {
                if (left) {
                    transform.Translate(Vector3.left * Time.deltaTime * speed);
                } else {
                    transform.Translate(Vector3.right * Time.deltaTime * speed);
                }
            }
            if (course == 2) {
                if (left) {
                    transform.Translate(Vector3.up * Time.deltaTime * speed);
                } else {
                    transform.Translate(Vector3.down * Time.deltaTime * speed);
                }
            }
        }
    }

    public void Main() {}
}
