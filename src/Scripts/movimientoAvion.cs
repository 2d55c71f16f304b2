using UnityEngine;


//movimiento hacia adelante del avion
public class movimientoAvion : MonoBehaviour {

	void Start () {
	
	
	
	}

	/// <summary>
	/// Moves 10 units per second along local negative z, independent of frame rate.
	/// </summary>
	void Update () {
	
		//translate metodo que realiza el movimiento de traslacion
		transform.Translate(0,0,-10*Time.deltaTime);

	}
}
