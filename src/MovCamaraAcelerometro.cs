/*
 * Pitches its object around local x and tracks the total in rotacion, keeping it between about -20
 * and 10 degrees. The z and a keys pitch at veloRota degrees per second, and while detener is
 * false the negated z acceleration does the same. Everything is skipped while the static zoom is
 * true, and Escape quits the application.
 */
using UnityEngine;

public class MovCamaraAcelerometro : UnityEngine.MonoBehaviour {
    public float speed = 200f;
    public static bool detener;
    public float rotacion;
    public static bool zoom;
    public static int veloRota = 20;
    public virtual void Start() {
        detener = false;
    }
    public virtual void Update() {
        
        if (Input.GetKeyDown(KeyCode.Escape)){
            Application.Quit();
        } 

        if (zoom==false){
            // The limits are checked before each step, so rotacion can pass them by one step: at
            // 20 degrees per second and 0.02 s frames it can reach 10.4.
            if (rotacion <10) {
            if (Input.GetKey("z")){
            rotacion += veloRota*Time.deltaTime;
            transform.Rotate(veloRota*Time.deltaTime, 0, 0);
            }
        }
            // A key and the tilt can both act in one frame. With a held and the phone tilted the
            // same way, rotacion falls 0.8 in a 0.02 s frame and can end near -20.8.
            if (rotacion >-20) {
            if (Input.GetKey("a")){
            rotacion -= veloRota*Time.deltaTime;
            transform.Rotate(-veloRota*Time.deltaTime, 0, 0);
            }
        }
        if (detener ==false){     
        var dir = Vector3.zero;
        
        // negar axis, x lateral y vertical, asignado a acelerómetro
        dir.x = -Input.acceleration.x;
        dir.y = -Input.acceleration.y;
        dir.z = -Input.acceleration.z;
        
        // Normalising caps the vector's length at 1, so (0, -1, -1) becomes about (0, -0.71,
        // -0.71).
        if(dir.sqrMagnitude> 1) 
         dir.Normalize();
        
        // movimiento en base al tiempo.
        dir *= Time.deltaTime;
        
            if (rotacion <10) {
                if (dir.z > 0.001f){
                    rotacion += veloRota*Time.deltaTime;
                    transform.Rotate(veloRota*Time.deltaTime, 0, 0);
                    }
            }
            if (rotacion >-20) {
                if (dir.z < -0.001f){
                    rotacion -= veloRota*Time.deltaTime;
                    transform.Rotate(-veloRota*Time.deltaTime, 0, 0);
                    }
            }
        
        }
        }
    }
}
