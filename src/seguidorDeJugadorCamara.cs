/*
 * Follows the player using the three static coordinates from movimientoJugador. Each frame it
 * turns the camara object on or off to match prenderCamara, and it starts hidden.
 */
using System;
using UnityEngine;

public class seguidorDeJugadorCamara : MonoBehaviour
{
    [NonSerialized]
    public static float movimientoCamX;
    [NonSerialized]
    public static float movimientoCamY;
    [NonSerialized]
    public static float movimientoCamZ;
    [NonSerialized]
    public static bool prenderCamara;
    public GameObject camara;

    public virtual void Start()
    {
        camara.SetActiveRecursively(false);
    }

    public virtual void Update()
    {
        // movimientoCamZ holds the player's y and movimientoCamY its z, so this rebuilds (x, y,
        // z).
        transform.position = new Vector3(movimientoCamX, movimientoCamZ, movimientoCamY);

        if ((prenderCamara == true))
        {
            camara.SetActiveRecursively(true);
        }

        else
        {
            camara.SetActiveRecursively(false);
        }
    }
}
