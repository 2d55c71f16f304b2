using UnityEngine;

/// <summary>
/// Enemy plane: flies forward, turns toward the player, and pays out saved money and points once
/// vidas reaches zero.
/// </summary>
public class AvionEnemigo : MonoBehaviour {

	public Transform busco;
	public float speed = 00.00003f  ;
	public GameObject explosion;
	public float velocidadEnem;
	public int vidas;
	public int dinero;
	public bool pasoCercaJugador;
	public bool retorno;
	public float esperaParaRetorno;
	void Start () { 
		vidas = 15; // vidas del avion enemigo.
		retorno = true;
	
	}

	void Update () {


		transform.Translate(0, 0, velocidadEnem * Time.deltaTime);  //se desplaza el avion lentamente.
		if(pasoCercaJugador == true){
		retorno = false; // no hara que gire en direccion al jugador.
		// Turning stays off for 5 seconds of accumulated time after touching the player. Then the
		// timer resets to 0 and turning resumes.
		esperaParaRetorno = esperaParaRetorno + Time.deltaTime;
			if(esperaParaRetorno >= 5){ //tiempo que vuelve a girar para seguir al jugador.
				esperaParaRetorno = 0; 
				pasoCercaJugador = false;
				retorno = true;
			}
		}
		if(retorno){
		busco = movimientoJugador.posicionJugador;
		// Slerp by deltaTime covers only a fraction of the remaining angle each frame, about 1/60
		// at 60 fps, so the turn eases in.
		transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(busco.position - transform.position), Time.deltaTime * 1);
			// Da la  sensacion que va siguiendo al avion jugador.
		}
		if (vidas <= 0){ //entonces instancia la explosion y a morir.
			GameObject exploAv = (GameObject)Instantiate(explosion, transform.position, transform.rotation);
			
			exploAv.name = "explotaa";
			dinero = PlayerPrefs.GetInt("dinero"); //sistema de persistencia cargamos el dinero que asignaremos al jugador.
			// Each kill adds 200000 to the saved "dinero" value, which is read and written back.
			dinero+=  200000;
			PlayerPrefs.SetInt("dinero", dinero);// guardamos el dinero.
			VidasYPuntosPara1Nivel.puntos = VidasYPuntosPara1Nivel.puntos + 5000; // sumamos puntos al marcador.
			sonidoCamara.huboMuerte = true; // se pasa este boleano a true para que el sonido de explosion se active
			Destroy (gameObject);
		}
		
	}
	
	
	public void OnTriggerEnter (Collider collisionInfo)
	{
		if(collisionInfo.gameObject.tag == "bala") //bala tag del jugador.

			vidas -= 1;
		if(collisionInfo.gameObject.tag == "misil"){//es del misil, generamos explosion.
			// 40 is more than the 15 lives set in Start, so one missile is enough for the next
			// Update to destroy the plane.
			vidas -= 40;
			GameObject exploAv = (GameObject)Instantiate(explosion, transform.position, transform.rotation);
			
			exploAv.name = "explotaa";
		}
		if(collisionInfo.gameObject.tag == "jugador")

			 pasoCercaJugador = true; // equivale a no seguir al jugador para girar y seguirlo de nuevo.


	}
	
}
