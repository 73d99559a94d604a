/*
 * Shows a score texture on this object's renderer for a limited time: Score picks the texture and
 * restarts the countdown, and Update hides the renderer once the countdown drops below zero.
 */
using System;
using UnityEngine;

[Serializable]
public class New_Score : MonoBehaviour
{
    public float taim_new_score = 500;
    public Texture TextureScore1, TextureScore7, TextureScore8, TextureScore10;

    /// <summary>
    /// Start this instance.
    /// </summary>
    public virtual void Start() { }

    /// <summary>
    /// Update this instance.
    /// </summary>
    public virtual void Update()
    {
        // This check stops the countdown once it expires, so the renderer is hidden a single time
        // rather than every frame until Score resets the timer.
        if (taim_new_score >= 0)
        {
            taim_new_score -= Time.deltaTime;
            if (taim_new_score < 0) GetComponent<Renderer>().enabled = false;
        }
    }

    /// <summary>
    /// Score the specified type.
    /// </summary>
    /// <param name="type">Type.</param>
    /// <param name="taim">Taim.</param>
    public virtual void Score(int type, float taim)
    {
        // Types other than 1, 7, 8 and 10 keep whatever texture was last set but still show the
        // renderer and restart the timer.
        switch (type)
        {
            case 1:
                GetComponent<Renderer>().material.mainTexture = TextureScore1;
                break;
            case 7:
                GetComponent<Renderer>().material.mainTexture = TextureScore7;
                break;
            case 8:
                GetComponent<Renderer>().material.mainTexture = TextureScore8;
                break;
            case 10:
                GetComponent<Renderer>().material.mainTexture = TextureScore10;
                break;
        }
        taim_new_score = taim;
        GetComponent<Renderer>().enabled = true;
    }

    public virtual void Main()
    {
    }
}
