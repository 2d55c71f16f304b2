/*
 * Removes this object about 0.05 seconds after its first Update.
 */
using UnityEngine;

public class desaparecer : MonoBehaviour {

	void Start () {
	
	}
	void Update () {
		Destroy(gameObject, 0.05f);
		
	
	}
}
