/*
 * Applies the saved SonidoGeneral setting to the attached audio only once, when the object starts:
 * 10 gives full volume, 20 mutes, and other values leave it as is. Later changes to the setting
 * are not picked up.
 */
using UnityEngine;

public class SONIDOhabilitador : UnityEngine.MonoBehaviour {
    public int HabilitacionDeSonido;
    public virtual void Start() {
        
        HabilitacionDeSonido = PlayerPrefs.GetInt("SonidoGeneral");
        
        
        if (HabilitacionDeSonido == 10) audio.volume = 1;
        if (HabilitacionDeSonido == 20) audio.volume = 0;
    }
    public virtual void Update() {
    }
}
