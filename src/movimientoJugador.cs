/*
 * Moves the player forward while the HUD's forward button is held, publishes the player's
 * transform and position for other scripts, and handles hazard triggers. Missile and minefield
 * hits start a 0.5 s timer that then removes five lives, while a death-radius trigger removes one
 * at once. Overlapping an obstacle hides the forward button until the player leaves it.
 */
using System;
using UnityEngine;

public class movimientoJugador : MonoBehaviour
{
    [NonSerialized]
    public static Transform posicionJugador;
    public GameObject explosion;
    public bool meDieron = false;
    [NonSerialized]
    public static bool avanzar;
    public bool habilitado = false;
    public float contador = 0;
    public bool contar = false;
    public float velocidad;
    public bool muerte = false;
    public float contMuerte = 0;

    public virtual void Start()
    {
        habilitado = true;
        // Restores normal time speed when the scene starts.
        Time.timeScale = 1;
    }

    public virtual void Update()
    {
        // Delayed penalty: five lives are taken once, just over 0.5 s after a fatal hit. Another
        // hit inside that time does not add a second penalty.
        if ((muerte == true))
        {
            contMuerte = contMuerte + Time.deltaTime;

            if ((contMuerte > 0.5f))
            {
                VidasYPuntosPara1Nivel.vidas = VidasYPuntosPara1Nivel.vidas - 5;
                muerte = false;
                contMuerte = 0;
            }
        }

        posicionJugador = gameObject.transform;

        // BOTONERACAMARA sets avanzar on each frame the button is held, and it is cleared here, so
        // each held frame moves the player by velocidad times deltaTime.
        if ((avanzar == true))
        {
            transform.Translate(0, 0, (velocidad * Time.deltaTime));
            avanzar = false;
        }

        // Y and Z are passed crossed, and seguidorDeJugadorCamara builds (X, Z, Y), so the
        // follower lands exactly on the player's position.
        seguidorDeJugadorCamara.movimientoCamX = transform.position.x;
        seguidorDeJugadorCamara.movimientoCamY = transform.position.z;
        seguidorDeJugadorCamara.movimientoCamZ = transform.position.y;

        // When contar is set, missile hits are re-enabled 0.5 s later.
        if ((contar == true))
        {
            contador = contador + Time.deltaTime;

            if ((contador > 0.5f))
            {
                contador = 0;
                contar = false;
                habilitado = true;
            }
        }
    }

    public virtual void OnTriggerEnter(Collider collisionInfo)
    {

        // Missile hits count only while habilitado is true.
        if ((habilitado == true && (collisionInfo.gameObject.tag == "misilEnemigo")))
        {
            Instantiate(explosion, transform.position, transform.rotation);
            muerte = true;
            vibrador.vibrar = true;
            sonidoCamara.huboMuerte = true;
        }

        if ((collisionInfo.gameObject.tag == "radioDeMuerte"))
        {
            VidasYPuntosPara1Nivel.vidas = VidasYPuntosPara1Nivel.vidas - 1;
            vibrador.vibrar = true;
        }

        if ((collisionInfo.gameObject.tag == "campoMinado"))
        {
            Instantiate(explosion, transform.position, transform.rotation);
            sonidoCamara.exploLejos = true;
            muerte = true;
            vibrador.vibrar = true;
        }
    }

    /// <summary>
    /// OnTriggerStay keeps hiding the forward button while inside the obstacle; OnTriggerExit shows
    /// it again.
    /// </summary>
    public virtual void OnTriggerStay(Collider collisionInfo)
    {
        if ((collisionInfo.gameObject.tag == "obstaculo"))
        {
            BOTONERACAMARA.botonAvanzar = false;
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if ((other.gameObject.tag == "obstaculo"))
        {
            BOTONERACAMARA.botonAvanzar = true;
        }
    }
}
