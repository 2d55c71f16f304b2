using UnityEngine;

public class disparador2 : MonoBehaviour {

	
	[System.NonSerialized]
	
	public static bool disparar2; // al pasar a true este boleano se dispara.
	

	
	public GameObject bala;


	void Start () {

		
		
	}
	
	void Update() {
		
		
		// This flag is separate from disparador's flags, so the two shooters are triggered
		// independently, with one shot per set.
		if(disparar2 == true){
			disparar2 = false; // paso a false para que solo se ejecute una vez. 
			GameObject bullet = (GameObject)Instantiate(bala, transform.position, transform.rotation);
			
			bullet.name = "Disparo"; 
			
		}
		
	}
}
