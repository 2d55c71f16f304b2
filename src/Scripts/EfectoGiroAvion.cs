using UnityEngine;

public class EfectoGiroAvion : MonoBehaviour {
	

	/// <summary>
	/// Accumulated roll in degrees, kept near -30..30. A single step can pass the limit by one
	/// frame's rotation.
	/// </summary>
	public float rotacionH ;  // float que imprime la rotacion horizontal.
	public int velRotacionHoriz = 40;
	void Start () {
		

	}



	void Update () {
	
	Vector3 acc = Vector3.zero; // se limpian la variable en cada frame.
	acc.x = -Input.acceleration.x; // le asignamos a cada uno de los vectores la aceleratometria en cada eje y le pasamos el valor negativo
	acc.y = -Input.acceleration.y;
	acc.z = -Input.acceleration.z;
	// Vectors over length 1 are normalized, then scaled by deltaTime. The 0.001 thresholds
	// therefore depend on frame time: at 60 fps a tilt component must exceed about 0.06.
	if (acc.sqrMagnitude > 1) // si la magnitud del vector al cuadrado es mayor a 1
		acc.Normalize(); // normalizamos el vector en los tres ejes
	acc = acc* Time.deltaTime; // movimiento multiplicado por el tiempo.
		
			//girar en y
			if((rotacionH < 30) && (acc.y > 0.001f))
			{
				rotacionH= rotacionH + (velRotacionHoriz* Time.deltaTime);
				// A rising rotacionH is paired with a negative z rotation, and a falling one with
				// a positive z rotation.
				transform.Rotate(0,0, -velRotacionHoriz* Time.deltaTime); // si la acc es mayor a 0.001 dara vuelta
				
			}
			
			if((rotacionH > -30) && (acc.y < -0.001f))
			{
				rotacionH = rotacionH - (velRotacionHoriz* Time.deltaTime);
				transform.Rotate(0,0, velRotacionHoriz* Time.deltaTime); // si es menor a -0.001 dara vuelta al otro lado.
				
			}
			if(Input.GetKey("w") && (rotacionH < 30)){// movimiento sin el acelerometro.
				rotacionH = rotacionH + (velRotacionHoriz* Time.deltaTime);
				transform.Rotate(0,0, -velRotacionHoriz* Time.deltaTime);
				
			}
			
			if(Input.GetKey("q")  && (rotacionH > -30)){ 
				rotacionH = rotacionH - (velRotacionHoriz* Time.deltaTime);
				transform.Rotate(0,0, velRotacionHoriz* Time.deltaTime);
				
			}
			
			
			
		}
	
}
