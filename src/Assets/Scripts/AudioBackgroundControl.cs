/*
 * Picks and loops a background clip from the stored "NextLevel" value when the object starts, with
 * levels grouped in threes: 1–3 use Level1, 4–6 Level2, and so on up to 16–18 for Level6.
 */
using UnityEngine;

[System.Serializable]
public class AudioBackgroundControl : MonoBehaviour {
public AudioClip Level1;
public AudioClip Level2;
public AudioClip Level3;
public AudioClip Level4;
public AudioClip Level5;
public AudioClip Level6;

public virtual void Start () {
int next_level=PlayerPrefs.GetInt("NextLevel");
if(next_level==1||next_level==2||next_level==3)
{
GetComponent<AudioSource>().clip=Level1;
}
else if(next_level==4||next_level==5||next_level==6)
{
GetComponent<AudioSource>().clip=Level2;
}
else if(next_level==7||next_level==8||next_level==9)
{
GetComponent<AudioSource>().clip=Level3;
}
else if(next_level==10||next_level==11||next_level==12)
{
GetComponent<AudioSource>().clip=Level4;
}
else if(next_level==13||next_level==14||next_level==15)
{
GetComponent<AudioSource>().clip=Level5;
}
else if(next_level==16||next_level==17||next_level==18)
{
GetComponent<AudioSource>().clip=Level6;
}
// Any other value, including the 0 that GetInt returns when the key is missing, assigns no clip,
// so the source plays whatever clip it already holds.
GetComponent<AudioSource>().loop=true;
GetComponent<AudioSource>().Play();
}
public virtual void Update () {
}
public virtual void Main () {}
}
