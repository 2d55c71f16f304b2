using UnityEngine;

// codigo sin utilidad.

public class disparadorJUGADOR : MonoBehaviour {

	/// <summary>
	/// Start and Update are empty, so this component adds no behaviour.
	/// </summary>
	void Start(){

	}
	

	
	void Update() {
	
	}
	
}
