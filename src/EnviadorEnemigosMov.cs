/*
 * Moves its object along local x at one unit per second. When it enters a trigger tagged
 * FinEscenario, it puts the object back at a fixed x and keeps its current y and z, so the object
 * loops across the scene.
 */
using UnityEngine;

public class EnviadorEnemigosMov : UnityEngine.MonoBehaviour {
    public virtual void Start() {
    }
    public virtual void Update() {
        transform.Translate(1 * Time.deltaTime, 0, 0);
    }
    public virtual void OnTriggerEnter(UnityEngine.Collider collisionInfo) {
        if (collisionInfo.gameObject.tag == "FinEscenario") {
            var posicion = new UnityEngine.Vector3();
            posicion.y = transform.position.y;
            posicion.z = transform.position.z;
            posicion.x = 194.3715f;
            transform.position = posicion;
        }
    }
}
