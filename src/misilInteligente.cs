/*
 * When its trigger meets an object tagged avionEnemigo, stores that enemy's transform in target
 * and in the static hubicacionEnemigo, and raises balaMovimiento.habilitoSeguimiento.
 */
using System;
using UnityEngine;

public class misilInteligente : MonoBehaviour
{
    public Transform target;
    [NonSerialized]
    public static Transform hubicacionEnemigo;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider collisionInfo)
    {
        if (collisionInfo.gameObject.tag == "avionEnemigo")
        {
            hubicacionEnemigo = collisionInfo.gameObject.transform;
            target = hubicacionEnemigo;
            balaMovimiento.habilitoSeguimiento = true;
        }
    }
}
