using UnityEngine;

public class cartelApuntaJugador : MonoBehaviour {
	public Transform target;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// The target is read again each frame from the shared player reference before aiming.
		target = movimientoJugador.posicionJugador;
		transform.LookAt(target);
	}
}
