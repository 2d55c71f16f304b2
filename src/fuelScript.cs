/*
 * Pickup that spins in place. When touched by an object tagged jugador, it applies each effect
 * whose flag is set (an extra life, 500 added to the saved money, or a refill of one weapon's
 * saved ammo) and then destroys itself. Start publishes its transform for senaladorFuel to aim at.
 */
using System;
using UnityEngine;

public class fuelScript : MonoBehaviour
{
    [NonSerialized]
    public static Transform hubicacionFuel;
    public bool soyMedicina = false;
    public bool soyDinero = false;
    public bool soyAmetralladora = false;
    public bool soyBazoka = false;
    public bool soyRifle = false;

    public virtual void Start()
    {
        // Static, so with several pickups the tracked one is whichever started last.
        hubicacionFuel = gameObject.transform;
    }

    public virtual void Update()
    {
        // Turns 10 degrees per second around each axis.
        transform.Rotate((10 * Time.deltaTime), (10 * Time.deltaTime), (10 * Time.deltaTime));
    }

    public virtual void OnTriggerEnter(Collider collisionInfo)
    {
        if ((soyMedicina && (collisionInfo.gameObject.tag == "jugador")))
        {
            sonidoCamara.botonTocado = true;
            VidasYPuntosPara1Nivel.vidas += 1;
            UnityEngine.Object.Destroy(gameObject);
        }

        if ((soyDinero && (collisionInfo.gameObject.tag == "jugador")))
        {
            sonidoCamara.botonTocado = true;
            PlayerPrefs.SetInt("dinero", (PlayerPrefs.GetInt("dinero") + 500));
            UnityEngine.Object.Destroy(gameObject);
        }

        if ((soyAmetralladora && (collisionInfo.gameObject.tag == "jugador")))
        {
            sonidoCamara.botonTocado = true;
            // Ammo is set, not added: picking this up with 12 rounds left leaves 30.
            PlayerPrefs.SetInt("balasAmetralladora", 30);
            UnityEngine.Object.Destroy(gameObject);
        }

        if ((soyBazoka && (collisionInfo.gameObject.tag == "jugador")))
        {
            sonidoCamara.botonTocado = true;
            PlayerPrefs.SetInt("balasBazoka", 2);
            UnityEngine.Object.Destroy(gameObject);
        }

        if ((soyRifle && (collisionInfo.gameObject.tag == "jugador")))
        {
            sonidoCamara.botonTocado = true;
            PlayerPrefs.SetInt("balasRifle", 5);
            UnityEngine.Object.Destroy(gameObject);
        }
    }
}
