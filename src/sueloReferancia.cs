/*
 * Component with empty Start and Update; it does nothing at runtime.
 */
using UnityEngine;

public class sueloReferancia : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}
