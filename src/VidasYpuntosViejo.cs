/*
 * Keeps points and lives in statics and shows them as one text label. It saves the record while
 * points exceed the value read at start. When lives run out it stops the enemy senders, disables
 * the button panel and spawns the retry object named perdio, all once. Start resets points to 0
 * and lives to 5.
 */
using UnityEngine;

public class VidasYpuntosViejo : UnityEngine.MonoBehaviour {
    public UnityEngine.GUISkin menuSkin;
    public float areaWidth;
    public float areaHeight;
    public UnityEngine.Texture texturaBoton;
    public static int vidas =3;
    public int vidasLocal;
    public int recordPrevio;
    public int puntosNecesarios;
    public bool primera;
    public static int puntos;
    public float tiempo;
    public UnityEngine.GameObject retry;
    public string nivelParaHabilitar;
    public virtual void Start() {
        recordPrevio = PlayerPrefs.GetInt("record");
        
        puntos =0;
        primera = true;
        tiempo =0;
        vidas =5;
    }
    public virtual void OnGUI() {
        
        
        var ratioX = Screen.width / 800f;
        var ratioY = Screen.height / 480f;
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new UnityEngine.Vector3(ratioX, ratioY, 1f));
        
        
        UnityEngine.GUI.skin = menuSkin;
        
        var centeredPosX = Screen.width * .01f - ratioX * 0.5f;
        var centeredPosY = Screen.height * 0f - ratioY * 0.5f;
        UnityEngine.GUILayout.BeginArea(new UnityEngine.Rect(centeredPosX, centeredPosY, areaWidth, areaHeight));
        // With 12 points and 5 lives the label reads "12 Points        5 - lives".
        UnityEngine.GUILayout.Label(((puntos).ToString()+ " Points        ")+ vidas.ToString() +" - lives");
        UnityEngine.GUILayout.EndArea();
    }
    public virtual void Update() {
        // There is no win target here; any score above the starting record is written every frame.
        if (puntos>recordPrevio){
        PlayerPrefs.SetInt("record", puntos);
        }
        vidasLocal = vidas;
        // Lives are not clamped here, so the label can show a negative count; primera still limits
        // the loss handling to one frame.
        if(vidas<=0){
            if(primera==true){
                EnviadorEnemigos.destruir=true;
                EnviadorEnemigos2.destruir=true;
                BOTONERACAMARA.deshabilitar=true;
                UnityEngine.GameObject nuevoObjeto;
                nuevoObjeto = (UnityEngine.GameObject)Instantiate(retry, transform.position, transform.rotation);
                nuevoObjeto.name = "perdio";
                primera = false;
            }
        }
    }
}
