/*
 * Removes this object about 0.7 seconds after its first Update.
 */
using UnityEngine;

public class avisoMisil : MonoBehaviour {

	void Start () {
	
	}
	

	void Update () {
		Destroy(gameObject, 0.7f);
	}
}
