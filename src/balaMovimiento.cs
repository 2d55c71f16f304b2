/*
 * Moves a projectile forward along local z every frame and destroys it after its lifetime, with
 * flags choosing the kind. Plain shots fly 100 units per second for 3 seconds, machine-gun shots
 * 120 for 2, and missiles 30 for 3. Once following is enabled, smart missiles turn toward the
 * static target taken from misilInteligente. On trigger contact, blindaje removes any projectile.
 * A non-enemy missile that touches an obstaculo raises the far-explosion sound flag, spawns its
 * explosion and death radius, and is destroyed a second later.
 */
using UnityEngine;

public class balaMovimiento : UnityEngine.MonoBehaviour {
    public float tiempo;
    public bool soyBalaAmetrallador;
    public float tiempoHastaMuerte;
    public bool soyMisilEnemigo;
    public bool soyMisilInteligente;
    public static bool habilitoSeguimiento;
    public bool soyMisil;
    public UnityEngine.GameObject explotarr;
    public static UnityEngine.Transform targetM;
    public UnityEngine.Transform targetMlocal;
    public UnityEngine.GameObject radioDeMuerte;
    public bool soyBalaJugador;
    public virtual void Start() {
        tiempoHastaMuerte = 3;
    }
    public virtual void Update() {
        // A public copy of the static target, which all projectiles share.
        targetMlocal = targetM;
        if (soyMisilInteligente == true){ 
            if (habilitoSeguimiento ==true){
            targetM = misilInteligente.hubicacionEnemigo;
            transform.LookAt(targetM);
            }
        }
        // A missile first moves back 70 and then forward 100, a net 30 units per second.
        if (soyMisil==true){
        transform.Translate(0, 0, -70 *Time.deltaTime);
        }
        transform.Translate(0, 0, 100 *Time.deltaTime);
        if(soyBalaAmetrallador == true){
            transform.Translate(0, 0, 20 *Time.deltaTime);
            // Set every frame, so a machine-gun shot lives 2 seconds instead of the 3 set in
            // Start.
            tiempoHastaMuerte = 2;
        }
        tiempo += Time.deltaTime;
        if (tiempo>tiempoHastaMuerte){
        tiempo=0;
        Destroy (gameObject);
        }
    }
    public virtual void OnTriggerEnter(UnityEngine.Collider collisionInfo) {
        if(collisionInfo.gameObject.tag =="blindaje"){
        Destroy (gameObject);
        }
        if(collisionInfo.gameObject.tag =="obstaculo" && soyMisil==true ){
        // Enemy missiles return here, ignore obstacles and keep flying.
        if(soyMisilEnemigo==true){
        return;}
        sonidoCamara.exploLejos=true;
        Instantiate(explotarr, transform.position, transform.rotation);
        Instantiate(radioDeMuerte, transform.position, transform.rotation);
        // The 1-second delay leaves the missile in the scene and still moving after the explosion.
        Destroy (gameObject, 1);
        }
        
    }
}
