/*
 * Bobs the object along local y by a sine of elapsed time, only on frames where other code sets
 * the static habilitoEFECTO flag.
 */
using UnityEngine;

public class efectoARMA : MonoBehaviour
{

    [System.NonSerialized]
    public static bool habilitoEFECTO;

    public float valor;

    void Start ()
    {
        valor = 0;
    }



    void Update()
    {
        if (habilitoEFECTO == true)
        {
            habilitoEFECTO = false;
            valor = valor +  Time.deltaTime;
            if (valor >= 30)

             valor = 0;

        transform.Translate(0, 0.01f * Mathf.Sin (30*valor), 0);



        }


    }
}
