/*
 * Picks a localized texture for a level GUI object once, at start. number_object 1–4 selects one
 * of four images, and the RU preference chooses between the plain resource path and the one
 * prefixed with ru_. Any other number_object leaves the material's texture as it was.
 */
using UnityEngine;
[System.Serializable]
public class Texture_control : UnityEngine.MonoBehaviour
{
	public int number_object;
	public Texture_control()
	{
	}

	public virtual void Start()
	{
		// Only RU == 0 means English. A missing key also reads as 0, while any non-zero value
		// selects the Russian textures. If a resource is missing, Resources.Load returns null and
		// the material ends up with no texture.
		if (PlayerPrefs.GetInt("RU") == 0)
		{
			switch (number_object)
			{
			case 1:
				GetComponent<Renderer>().material.mainTexture = Resources.Load("Textures/GUI_level/fire") as Texture;
				break;
			case 2:
				GetComponent<Renderer>().material.mainTexture = Resources.Load("Textures/GUI_level/range_meter") as Texture;
				break;
			case 3:
				GetComponent<Renderer>().material.mainTexture = Resources.Load("Textures/GUI_level/targetscore") as Texture;
				break;
			case 4:
				GetComponent<Renderer>().material.mainTexture = Resources.Load("Textures/GUI_level/pulse_main") as Texture;
				break;
			}
		}
		else
		{
			switch (number_object)
			{
			case 1:
				GetComponent<Renderer>().material.mainTexture = Resources.Load("Textures/GUI_level/ru_fire") as Texture;
				break;
			case 2:
				GetComponent<Renderer>().material.mainTexture = Resources.Load("Textures/GUI_level/ru_range_meter") as Texture;
				break;
			case 3:
				GetComponent<Renderer>().material.mainTexture = Resources.Load("Textures/GUI_level/ru_targetscore") as Texture;
				break;
			case 4:
				GetComponent<Renderer>().material.mainTexture = Resources.Load("Textures/GUI_level/ru_pulse_main") as Texture;
				break;
			}
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}

}
