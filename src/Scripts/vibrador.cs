/*
 * When the static vibrar flag is set, vibrates only if unaVez is true; 1.5 seconds later it clears
 * vibrar and re-arms unaVez.
 */
using UnityEngine;

public class vibrador : MonoBehaviour {

	public float contFloat;
	public bool inicioCuenta;
	public bool unaVez;
	[System.NonSerialized]

	public static bool vibrar;
	void Start () {
		vibrar = false;


	}

	void Update ()
	{if (inicioCuenta == true) {contFloat += Time.deltaTime;
			if (contFloat > 1.5f){
				vibrar = false;
				inicioCuenta = false;
				unaVez = true;
				contFloat = 0;
			}



		}
		if (vibrar == true) {
			inicioCuenta = true;
			if (unaVez) {unaVez = false;
				Handheld.Vibrate();}

		}
	}
}
