/*
 * Yaws its object around local y between about -30 and 30 degrees, tracked in rotacion. The
 * turning comes from the negated y acceleration and from the w and q keys, and all of it is
 * skipped while the static detener is true. It prints the three negated axes every frame, and
 * Escape requests the level named menu.
 */
using UnityEngine;

public class contenedorCamaraMov : UnityEngine.MonoBehaviour {
    public float speed = 200f;
    public static bool detener;
    public float rotacion;
    public static int velRotacion = 20;
    public virtual void Start() {
        detener = false;
    }
    public virtual void Update() {
        if (Input.GetKeyDown(KeyCode.Escape)){
            Application.LoadLevel("menu");
        }
        if (detener ==false){     
        var dir = Vector3.zero;
        
        // negar axis, x lateral y vertical, asignado a acelerómetro
        dir.x = -Input.acceleration.x;
        dir.y = -Input.acceleration.y;
        dir.z = -Input.acceleration.z;
        // Writes three log lines on every frame while turning is active.
        print("Valor de X: "+ dir.x);
        print("Valor de Y: "+ dir.y);
        print("Valor de Z: "+ dir.z);
        if(dir.sqrMagnitude> 1) 
         dir.Normalize();
        
        // movimiento en base al tiempo.
        dir *= Time.deltaTime;
        
            // velRotacion is static, so changing it changes every instance. The limit is checked
            // before the step, so rotacion can reach 30.4 with 0.02 s frames at 20 degrees per
            // second.
            if (rotacion <30) {
                if (dir.y > 0.001f){
                    rotacion += velRotacion*Time.deltaTime;
                    transform.Rotate(0, velRotacion*Time.deltaTime, 0);
                    }
            }
            if (rotacion >-30) {
                if (dir.y < -0.001f){
                    rotacion -= velRotacion*Time.deltaTime;
                    transform.Rotate(0, -velRotacion*Time.deltaTime, 0);
                    }
            }
        
        
            // The keys add to the tilt, and each check uses the rotacion already changed by the
            // tilt this frame, so a key cannot push further once the tilt has crossed the limit.
            if (rotacion <30) {
            if (Input.GetKey("w")){
            rotacion += velRotacion*Time.deltaTime;
            transform.Rotate(0, velRotacion*Time.deltaTime, 0);
            }
        }
            if (rotacion >-30) {
            if (Input.GetKey("q")){
            rotacion -= velRotacion*Time.deltaTime;
            transform.Rotate(0, -velRotacion*Time.deltaTime, 0);
            }
        }
        }
    }
}
