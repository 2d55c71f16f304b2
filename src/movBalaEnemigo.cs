/*
 * Enemy bullet that flies along its local forward axis at 25 units per second. It destroys itself
 * after 2 s, about 50 units of travel, or on touching an object tagged jugador.
 */
using UnityEngine;

public class movBalaEnemigo : MonoBehaviour
{
    public float tiempo = 0;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        transform.Translate(0, 0, (25 * Time.deltaTime));
        tiempo += Time.deltaTime;

        if ((tiempo > 2))
        {
            tiempo = 0;
            UnityEngine.Object.Destroy(gameObject);
        }
    }

    public virtual void OnTriggerEnter(Collider collisionInfo)
    {
        if ((collisionInfo.gameObject.tag == "jugador"))
        {
            UnityEngine.Object.Destroy(gameObject, 0);
        }
    }
}
