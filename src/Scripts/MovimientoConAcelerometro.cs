using UnityEngine;

public class MovimientoConAcelerometro : MonoBehaviour {

	public float speed = 200f;
	public float velRotacionHoriz = 0f;
	public float veloRotaVert = 0f;
	
	/// <summary>
	/// Static flags set elsewhere. Each true value gives one roll step and is then cleared.
	/// </summary>
	[System.NonSerialized]
	
	public static bool rotarDerecha;

	
	[System.NonSerialized]
	
	public static bool rotarIzquierda;
	void Start () {
		

		
		
	}

	void Update () {

	Vector3 acc = Vector3.zero; // limpiamos la variable cada frame y le asignamos los valores en cada eje.
		acc.x = -Input.acceleration.x;
		acc.y = -Input.acceleration.y;
		acc.z = -Input.acceleration.z;
		if (acc.sqrMagnitude > 1)
			acc.Normalize();
		acc = acc * Time.deltaTime;
	




		// Thresholds compare tilt already multiplied by deltaTime, so the tilt needed to turn
		// varies with frame rate.
		if(acc.x> 0.001f) // si la acc en el eje "x" es mayor a 0.001 entonces el giro de izquierda a derecha se ejecutara lento
		{transform.Rotate(0,-velRotacionHoriz * Time.deltaTime,0);
			// Past 0.007 the frame turns at 7 times the base rate in total: the slow step plus one
			// 6 times larger.
			if(acc.x> 0.007f) // pero si tambien supera el segundo condicional entonces lo hace rapido
			transform.Rotate(0,-velRotacionHoriz * Time.deltaTime*6,0);
		}
		
		
		
		if(acc.x< -0.001f) // """""""""" de derecha a izquierda
		{ 
			transform.Rotate(0,velRotacionHoriz * Time.deltaTime,0);
			if(acc.x< -0.007f)
				transform.Rotate(0,velRotacionHoriz* Time.deltaTime*6,0);
		}
			
		
		// solo para la computadora
		if(Input.GetKey("w")){// movimiento sin el acelerometro.		
			
			// Keyboard turning matches the fast tilt rate. "w" turns the same way as a negative
			// acc.x.
			transform.Rotate(0,7*velRotacionHoriz * Time.deltaTime,0);

			}
		
		
		if(Input.GetKey("q")){ 		
			
			transform.Rotate(0,7*-velRotacionHoriz * Time.deltaTime,0);
			
			}
		
		if(rotarDerecha == true) // cuando se activa esta variable se gira una vez
		{rotarDerecha = false;
			
			transform.Rotate(0,0,3*velRotacionHoriz * Time.deltaTime);
		
			}
		
		if(rotarIzquierda == true) //"""""""" girar al otro lado
		{rotarIzquierda = false;
			transform.Rotate(0,0,-3*velRotacionHoriz * Time.deltaTime);
			
			}

	}
		
		


}
