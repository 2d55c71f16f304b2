/*
 * Pitches the object from device tilt or the z and a keys, only on frames where other code set the
 * static habilitoArribaAbajo flag, which is cleared on use. rotacionV sums the pitch applied and
 * blocks further steps past 50 or -50, checked before each step.
 */
using UnityEngine;

public class acelerometroCamara : MonoBehaviour {

	public float velRotacionHoriz = 0f;
	public float veloRotaVert = 0f;
	
	[System.NonSerialized]
	
	public static bool habilitoArribaAbajo;
	
	
	
	public float rotacionV;
	void Start () {
		

	}

	void Update () {

		bool direction = true;
		Vector3 acc = Vector3.zero;  // inicializamos variables.
		acc.x = -Input.acceleration.x;
		acc.y = -Input.acceleration.y;
		acc.z = -Input.acceleration.z;
		if (acc.sqrMagnitude > 1)
			acc.Normalize();
		// Scaling by deltaTime ties the thresholds to frame time: tilt 0.5 at deltaTime 0.02 gives
		// 0.01, past the 0.007 fast limit.
		acc = acc * Time.deltaTime;
		if(habilitoArribaAbajo == direction ) { 


			habilitoArribaAbajo = false;
			if((rotacionV < 50) && (acc.z > 0.001f))
				// el avion arriba
			{transform.Rotate(veloRotaVert * Time.deltaTime,0,0);
				rotacionV = rotacionV + (veloRotaVert * Time.deltaTime);
				// The extra triple step makes strong tilt pitch four times as fast.
				if(acc.z > 0.007f){
					rotacionV = rotacionV + (veloRotaVert * Time.deltaTime *3);
					transform.Rotate(veloRotaVert * Time.deltaTime * 3,0,0);
				}
			}	
			
			if((rotacionV > -50) && (acc.z < -0.001f))
				// el avion abajo
			{
				rotacionV = rotacionV - (veloRotaVert * Time.deltaTime);
				transform.Rotate(-veloRotaVert * Time.deltaTime,0,0);
				if(acc.z < -0.007f){
					rotacionV = rotacionV - (3* veloRotaVert * Time.deltaTime);
					transform.Rotate(-veloRotaVert * Time.deltaTime * 3,0,0);
				}
				
			}
			if (Input.GetKey("z") && (rotacionV < 50)){ //arriba
				rotacionV = rotacionV + (veloRotaVert * Time.deltaTime);	
				transform.Rotate(veloRotaVert * Time.deltaTime,0,0);
				
			}

			
			if (Input.GetKey("a")&& (rotacionV > -50)){ // abajo
				rotacionV = rotacionV - (veloRotaVert * Time.deltaTime);	
				transform.Rotate(-veloRotaVert * Time.deltaTime,0,0);
				
			}
		}
	
	}
}
