/*
 * Starts the background music for an online match once the map is known. On the first frame with a
 * nonzero Multiplayer.map_number, it saves that number as the NextLevel pref and plays the
 * matching clip on a loop.
 */
using UnityEngine;

[System.Serializable]
public class MMOAudioBackgroundControl : MonoBehaviour {
	public bool fl_game_loaded;
	public AudioClip Level1;
	public AudioClip Level2;
	public AudioClip Level3;
	public AudioClip Level4;
	public AudioClip Level5;
	public AudioClip Level6;


	void Update () {
		// fl_game_loaded makes this block run only once.
		if (fl_game_loaded == false && Multiplayer.map_number != 0) {

				fl_game_loaded=true;
				
				PlayerPrefs.SetInt ("NextLevel", Multiplayer.map_number);
				// Maps come in groups of three per clip, e.g. map 8 plays Level3. A number outside
				// 1 to 18 keeps whatever clip is already assigned, but playback still starts.
				switch(PlayerPrefs.GetInt("NextLevel")){
				case 1:			
				case 2:			
				case 3:
					GetComponent<AudioSource>().clip = Level1;
					break;
				case 4:			
				case 5:			
				case 6:	
					GetComponent<AudioSource>().clip = Level2;
					break;
				case 7:			
				case 8:			
				case 9:	
					GetComponent<AudioSource>().clip = Level3;
					break;
				case 10:	
				case 11:	
				case 12:
					GetComponent<AudioSource>().clip = Level4;
					break;
				case 13:	
				case 14:	
				case 15:
					GetComponent<AudioSource>().clip = Level5;
					break;
				case 16:	
				case 17:	
				case 18:
					GetComponent<AudioSource>().clip = Level6;
					break;
				}
				GetComponent<AudioSource>().loop = true;
				GetComponent<AudioSource>().Play();
		}//if (fl_game_loaded == false)

		

	}
}
