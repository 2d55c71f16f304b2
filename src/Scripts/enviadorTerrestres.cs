using UnityEngine;

public class enviadorTerrestres : MonoBehaviour {
	
	public float tiempoFloat;
	public GameObject TerrestreE;
	public GameObject TerrestreEmovil;
	public float tiempoHastaEnvio;
	public bool terrestreQuieto;
	public bool habilitoTerrestre;
	void Start () {
		habilitoTerrestre = true;
		// Starting at 35 brings the first spawn forward. For example, with tiempoHastaEnvio 40 it
		// comes after 5 s.
		tiempoFloat = 35;
		
	}
	

	void Update () {
		tiempoFloat = tiempoFloat + Time.deltaTime;
		if(terrestreQuieto){ // bool del inspector para darle el tipo de terrestre que queremos que sea

			if(habilitoTerrestre){ // si no hay otro enemigo dentro del trigger entonces se vuelve a emitir. 
			if (tiempoFloat >= tiempoHastaEnvio){
				tiempoFloat = 0; // ya esta para emitir otro.
				GameObject TE = (GameObject)Instantiate(TerrestreE, transform.position, transform.rotation);

				TE.name = "terrestre";
			}}}else { // no terrestre Quieto
				if(tiempoFloat >= tiempoHastaEnvio){
				tiempoFloat = 0;
				GameObject TES = (GameObject)Instantiate(TerrestreEmovil, transform.position, transform.rotation);
				
				TES.name = "terrestreN";
			}
		}
			// Runs for both kinds. A blocked static spawner reaches tiempoHastaEnvio + 1, resets,
			// and re-enables itself, then waits a full interval before the next spawn unless
			// OnTriggerStay blocks it again.
			if(tiempoFloat >= (tiempoHastaEnvio+1)){ // le doy un segundo mas de emision
				tiempoFloat = 0;
				habilitoTerrestre = true;
			}
			}

	void OnTriggerStay (Collider collisionInfo) //colider al choque con cada uno de los otros enemigos.
	{
	if(collisionInfo.gameObject.tag == "enemigo") //si choca contra un enemigo deshabilita su emision
		
	{	habilitoTerrestre = false;}
}	

}
