/*
 * Lets any script ask for a sound by setting one of the shared static flags. Each frame, Update
 * checks all nine flags in a fixed order and plays the clip of each raised flag through the
 * object's AudioSource. Sonar clears the flag through ref, so however many times a flag is set
 * before the check, its clip sounds once.
 */
using UnityEngine;

// sonido de la camara: cada boleano que levanta un script hace sonar su clip una vez.
[RequireComponent(typeof(AudioSource))]
public class sonidoCamara : MonoBehaviour {

	[System.NonSerialized]
	public static bool botonTocado;
	[System.NonSerialized]
	public static bool huboDisparo;
	[System.NonSerialized]
	public static bool disparoAmetralla;
	[System.NonSerialized]
	public static bool disparoMisil;
	[System.NonSerialized]
	public static bool huboMuerte;
	[System.NonSerialized]
	public static bool exploLejos;
	[System.NonSerialized]
	public static bool gritarMuerte;
	[System.NonSerialized]
	public static bool gritarMuerteBajo;
	[System.NonSerialized]
	public static bool alarmaMisil;

	public AudioClip sonidoBoton;
	public AudioClip sonidoDisparo;
	public AudioClip sonidoAmetralla;
	public AudioClip sonidoMisil;
	public AudioClip sonidoMuerte;
	public AudioClip sonidoExploLejos;
	public AudioClip sonidoGrito;
	public AudioClip sonidoGritoBajo;
	public AudioClip sonidoAlarmaMisil;

	void Update () {
		Sonar(ref botonTocado, sonidoBoton);
		Sonar(ref huboDisparo, sonidoDisparo);
		Sonar(ref disparoAmetralla, sonidoAmetralla);
		Sonar(ref disparoMisil, sonidoMisil);
		Sonar(ref huboMuerte, sonidoMuerte);
		Sonar(ref exploLejos, sonidoExploLejos);
		Sonar(ref gritarMuerte, sonidoGrito);
		Sonar(ref gritarMuerteBajo, sonidoGritoBajo);
		Sonar(ref alarmaMisil, sonidoAlarmaMisil);
	}

	/// <summary>
	/// A flag raised after this Update has run, by a later script or in OnGUI, plays on the next
	/// frame.
	/// </summary>
	void Sonar (ref bool pedido, AudioClip clip) {
		if(pedido){ // suena una vez y el boleano vuelve a false.
			pedido = false;
			audio.PlayOneShot(clip);
		}
	}
}
