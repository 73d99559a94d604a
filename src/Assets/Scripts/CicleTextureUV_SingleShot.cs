using UnityEngine;

[System.Serializable]
public class CicleTextureUV_SingleShot : MonoBehaviour {

public int uvAnimationTileX = 5;
public int uvAnimationTileY = 5;
public float framesPerSecond = 10.0f;
private Vector2 size;
public int index=0;
private int random_index=0;
//Save time elapsed
private float time;

// Use this for initialization
public virtual void Start () {
Destroy(gameObject,1.0f);
size = new Vector2 (1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);
time = 0;
}

// Update is called once per frame
public virtual void Update () 
{
    //Increase time by delta time
    time += Time.deltaTime;
    // After one second no further frames are shown; the Start timer removes the object then.
    if(time>=1)
   return;

    // Frame from elapsed time, e.g. 0.45 s at 10 fps gives frame 4; on a 5 by 5 sheet that is
    // column 4, row 0.
    index = (int)(time * framesPerSecond);
    index = index % (uvAnimationTileX * uvAnimationTileY);
    //Current index in the array we want to use

    //Get the current XY tile
    int uIndex = index % uvAnimationTileX;
    // Rows are counted from the top, hence the 1 - size.y term below.
    int vIndex = index / uvAnimationTileX;

    //Offset current tiling by our offset
    Vector2 offset = new Vector2 (uIndex * size.x, 1.0f - size.y - vIndex * size.y);

    //Send to shader
    GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", offset);
    GetComponent<Renderer>().material.SetTextureScale ("_MainTex", size);
// With the default 10 frames per second the index stays below 10 within the first second.
if(index>10)  Destroy(gameObject);
}
public virtual void Main () {}
}
