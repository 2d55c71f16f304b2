using UnityEngine;

public class enemigoTerrestre1 : MonoBehaviour {



	public int vidasEnemigo;
	public GameObject explosion;
	public int dinero;
	public bool soyMovil;
	public float contTerrestreMov;
	void Start () { 
		vidasEnemigo = 20;
	}
	
	
	void Update () {


		if(soyMovil){ // este terrestre se mueve, entonces es mas dificil de eliminar.
			contTerrestreMov += Time.deltaTime;
			// Moving units destroy themselves after 120 s, with no money or points.
			if(contTerrestreMov >= 120) 
				Destroy(gameObject);


			transform.Translate(0, 0, 2* Time.deltaTime); //mueve el enemigo hacia delante.
			
		}	
		if (vidasEnemigo <= 0){
			GameObject exploAv = (GameObject)Instantiate(explosion, transform.position, transform.rotation);
			
			exploAv.name = "explotaa";
			sonidoCamara.gritarMuerteBajo = true; //sonido de muerte del enemigo.
			dinero = PlayerPrefs.GetInt("dinero");
			// Each kill adds 1000 to saved money and 1000 points.
			dinero+=  1000;
			PlayerPrefs.SetInt("dinero", dinero);
			VidasYPuntosPara1Nivel.puntos = VidasYPuntosPara1Nivel.puntos + 1000;
			Destroy (gameObject);
		}
	}	
	




	public void OnTriggerEnter (Collider collisionInfo) // trigger de disparo del jugador.
	{
		if(collisionInfo.gameObject.tag == "bala")
			
			vidasEnemigo -= 1;
		// 100 is more than the 20 starting lives, so one missile kills. Bullets need 20 hits.
		if(collisionInfo.gameObject.tag == "misil")// mucho daño al enemigo.
			vidasEnemigo -= 100;
		
	}
	
}
