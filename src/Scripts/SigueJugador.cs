/*
 * Turns this object every frame to face the assigned target.
 */
using UnityEngine;

public class SigueJugador : MonoBehaviour {
	public Transform target;

	void Start () {
		

	}
	

	void Update () {
	
		transform.LookAt(target);
	}
}
