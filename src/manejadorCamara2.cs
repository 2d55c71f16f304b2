using System;
using UnityEngine;

[Serializable]
public class manejadorCamara2 : MonoBehaviour
{

    public manejadorCamara2()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}
