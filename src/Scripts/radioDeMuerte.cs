/*
 * Removes this object about one second after its first Update.
 */
using UnityEngine;

public class radioDeMuerte : MonoBehaviour {

	void Start () {
	
	}
	

	void Update () {
		
		Destroy(gameObject, 1);
		
	}
}
