/*
 * Turns this object every frame so its forward axis points at the main camera.
 */
using UnityEngine;
[System.Serializable]
public class Target_parrent_control : UnityEngine.MonoBehaviour
{
	public Target_parrent_control()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.LookAt(Camera.main.transform);
	}

	public virtual void Main()
	{
	}

}
