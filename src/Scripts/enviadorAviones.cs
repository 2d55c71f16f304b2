/*
 * Counts frame time in tiempoFloat and, each time it reaches 120 seconds, resets it and spawns an
 * avionE copy here, named avionEnemigo.
 */
using UnityEngine;

public class enviadorAviones : MonoBehaviour {
	
	public float tiempoFloat;
	public GameObject avionE;
	public bool terrestreQuieto;
	void Start () {
	
	
	
	}


	void Update () {
		tiempoFloat = tiempoFloat + Time.deltaTime;
		if(tiempoFloat >= 120){
			tiempoFloat = 0;
			GameObject avEnem = (GameObject)Instantiate(avionE, transform.position, transform.rotation); // se instancia el avion enemigo.

			avEnem.name = "avionEnemigo";
		}
		
	}
}
