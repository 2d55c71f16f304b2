/*
 * Polls the saved SonidoGeneral setting every frame and applies it to the attached audio: 10 gives
 * full volume, 20 mutes, and any other value leaves the volume as it is.
 */
using UnityEngine;

public class HabilitadorSonidoMenus : UnityEngine.MonoBehaviour {
    public int HabilitacionDeSonido;
    public virtual void Start() {
    }
    public virtual void Update() {
        
        HabilitacionDeSonido = PlayerPrefs.GetInt("SonidoGeneral");
        
        
        if (HabilitacionDeSonido == 10) audio.volume = 1;
        if (HabilitacionDeSonido == 20) audio.volume = 0;
    }
}
