/*
 * Component with empty Start and Update; it does nothing at runtime.
 */
using UnityEngine;

public class manejadorCamara2 : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}
