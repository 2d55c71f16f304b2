using System;
using UnityEngine;

[Serializable]
public class sueloReferancia : MonoBehaviour
{

    public sueloReferancia()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}
