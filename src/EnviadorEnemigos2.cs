/*
 * Spawns three enemy prefabs on a 70 s loop at this object's position and rotation, starting as
 * soon as the scene runs: Enemigo2 after 12 s, Enemigo4 after 36 s and Enemigo5 after 50 s. Each
 * primerVez flag lets its prefab spawn once per loop. The static destruir removes every instance
 * of this spawner.
 */
using System;
using UnityEngine;

public class EnviadorEnemigos2 : MonoBehaviour
{
    [NonSerialized]
    public static bool destruir;
    public float tiempoFloat = 0;
    public bool primerVez = false;
    public bool primerVez1 = false;
    public bool primerVez2 = false;
    public bool primerVez3 = false;
    public bool primerVez4 = false;
    public bool primerVez5 = false;
    public GameObject Enemigo1;
    public GameObject Enemigo2;
    public GameObject Enemigo3;
    public GameObject Enemigo4;
    public GameObject Enemigo5;
    public GameObject Enemigo6;

    public virtual void Start()
    {
        tiempoFloat = 0;
        destruir = false;
        primerVez = true;
        primerVez1 = true;
        primerVez2 = true;
        primerVez3 = true;
        primerVez4 = true;
        primerVez5 = true;
    }

    public virtual void Update()
    {
        // Destroy happens after this frame, so spawns due now still run.
        if ((destruir == true))
        {
            UnityEngine.Object.Destroy(gameObject);
        }

        tiempoFloat = tiempoFloat + Time.deltaTime;

        // tiempoFloat is above 0 after any frame with positive deltaTime, so this check wraps the
        // whole schedule.
        if ((tiempoFloat > 0))
        {
            if ((tiempoFloat > 12 && primerVez1 == true))
            {
                GameObject nuevoEnemigo = ((GameObject)(Instantiate(Enemigo2, transform.position, transform.rotation)));

                nuevoEnemigo.name = "frutaa";
                primerVez1 = false;
            }

            if ((tiempoFloat > 36 && primerVez3 == true))
            {
                GameObject nuevoEnemigo = ((GameObject)(Instantiate(Enemigo4, transform.position, transform.rotation)));

                nuevoEnemigo.name = "frutaa";
                primerVez3 = false;
            }

            if ((tiempoFloat > 50 && primerVez4 == true))
            {
                GameObject nuevoEnemigo = ((GameObject)(Instantiate(Enemigo5, transform.position, transform.rotation)));

                nuevoEnemigo.name = "frutaa";
                primerVez4 = false;
            }

            // At 70 s the timer and flags start a new loop, so Enemigo2 next appears about 82 s
            // after the scene starts.
            if ((tiempoFloat > 70))
            {
                tiempoFloat = 0;
                primerVez = true;
                primerVez1 = true;
                primerVez2 = true;
                primerVez3 = true;
                primerVez4 = true;
                primerVez5 = true;
            }
        }
    }
}
