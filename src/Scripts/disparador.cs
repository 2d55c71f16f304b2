using UnityEngine;

/// <summary>
/// Shots are requested through static flags, so every instance sees them. The first instance to run
/// Update clears a flag, so each request spawns one prefab.
/// </summary>
public class disparador : MonoBehaviour {
	
	[System.NonSerialized]
	
	public static bool disparar; // al pasar a true este boleano se dispara.
	
	[System.NonSerialized]
	
	public static bool dispararM1; 
	
	[System.NonSerialized]
	
	public static bool dispararM2;
	
	[System.NonSerialized]
	
	public static bool dispararM3;

	public GameObject bala;

	public GameObject misil1;

	public GameObject misil2;

	public GameObject misil3;

	public GameObject exploDisparo;


	void Start () {


	}
	
	void Update() {
		

		if(disparar == true){
			disparar = false; // paso a false para que solo se ejecute una vez.
			GameObject bullet = (GameObject)Instantiate(bala, transform.position, transform.rotation);
			
			bullet.name = "Disparo";
			
			// The muzzle effect is spawned only for the plain shot, not for missiles.
			GameObject explo = (GameObject)Instantiate(exploDisparo, transform.position, transform.rotation);
			
			explo.name = "explo";
		
		}

		if(dispararM1 == true){
			dispararM1 = false; // paso a false para que solo se ejecute una vez. 
			GameObject bullet = (GameObject)Instantiate(misil1, transform.position, transform.rotation);
			
			bullet.name = "DisparoM1";
			

		}
		
		if(dispararM2 == true){
			dispararM2 = false; // paso a false para que solo se ejecute una vez. 
			GameObject bullet = (GameObject)Instantiate(misil2, transform.position, transform.rotation);
			
			bullet.name = "DisparoM2";
			

		}

		if(dispararM3 == true){
			dispararM3 = false; // paso a false para que solo se ejecute una vez. 
			GameObject bullet = (GameObject)Instantiate(misil3, transform.position, transform.rotation);
			
			bullet.name = "DisparoM3";
			
			
		}
	}



}
