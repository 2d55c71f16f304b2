/*
 * Each frame turns this object to face the pickup most recently registered by fuelScript.
 */
using UnityEngine;

public class senaladorFuel : MonoBehaviour
{
    public Transform target;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        target = fuelScript.hubicacionFuel;
        transform.LookAt(target);
    }
}
