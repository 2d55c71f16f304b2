using UnityEngine;

public class DisparadorDeEnemigo : MonoBehaviour {

	 
	public GameObject balazo;
	public float contador; //controla el tiempo entre disparos
	public bool disparar; //bool a true al estar en el collider con el player.
	public bool alarma;
	public float contAlarma;
	public bool soyDisparadorTerrestre;
	public float tiempoEntreDisparos;
	public bool soyDisparadorSecundario;
	public bool alarmaApagar;
	void Start () {

	

		tiempoEntreDisparos = 2;
		// Starting at 1.5 means the first shot comes after 0.5 s of contact, or 1 s for ground
		// shooters.
		contador = 1.5f; // cuenta tiempo de disparo.
		if(soyDisparadorTerrestre){ // si es terrestre es mas lento.
		tiempoEntreDisparos = 2.5f;
			if(soyDisparadorSecundario)
				alarmaApagar = true;
		}
	
	}


	void Update () {
		if(disparar == true){ // si el avion esta con el collider cerca del jugador. (OnTrigger abajo)

			// Cleared every frame, so the counter only advances on frames after OnTriggerStay set
			// it again. Leaving the trigger pauses the count; it does not reset it.
			disparar = false;
			contador = contador + Time.deltaTime;
			if(contador > tiempoEntreDisparos){ // tiempo de disparos.
				contador = 0; // a 0 para contar de nuevo.
			
				GameObject balaVelo = (GameObject)Instantiate(balazo, transform.position, transform.rotation); // se crea la instancia de la bala.
			
				balaVelo.name = "bala"; // identificador del proyectil.
			}

			
		}
		
		}


	void OnTriggerStay (Collider collisionInfo) // se mantiene en collider cerca del jugador.
	{
		if(collisionInfo.gameObject.tag == "jugador")

		{disparar = true; // al estar cerca del jugador se habilita disparar.
			alarma = true;
		}

	}
	

}
