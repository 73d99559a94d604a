/*
 * Moves the bullet along its local z axis at 10000 units per second. On any trigger hit it spawns
 * Hit, switches a Target's colour and destroys itself; a bullet that hits nothing is removed after
 * 5 seconds.
 */
using UnityEngine;

[System.Serializable]
public class Bullet_control : MonoBehaviour {

public Transform Hit;

public virtual void Start () {

Destroy(gameObject, 5.0f);
}
 
public virtual void Update () {

transform.Translate(0, 0, Time.deltaTime * 10000);
}
 
public virtual void OnTriggerEnter(Collider other) {

if (other.gameObject.tag=="Target")
{
// Green becomes red; any other colour, including the starting one, becomes green.
if(other.GetComponent<Renderer>().material.color==Color.green)other.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
else other.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
}

Instantiate(Hit, transform.position, transform.rotation);
Destroy (gameObject);
}
public virtual void Main () {}
}
