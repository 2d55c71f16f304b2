/*
 * Turns this object every frame to face the assigned jugador transform.
 */
using UnityEngine;

public class apuntaAjugador : MonoBehaviour {
	public Transform jugador;
	void Start () {

	}

	void Update () {

		transform.LookAt(jugador);
	}
}
