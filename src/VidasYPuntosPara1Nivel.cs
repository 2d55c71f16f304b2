/*
 * Tracks the level's points and lives in statics that other code changes, and draws them on the
 * 800x480 canvas as a points-over-target label plus one icon per life. When points pass
 * puntosParaGanar, Update saves a new record and spawns the go object once. When lives reach zero,
 * it stops the enemy senders and disables the button panel through their static flags, then spawns
 * the retry object, all once. Start resets points to 0 and lives to 5.
 */
using UnityEngine;

public class VidasYPuntosPara1Nivel : UnityEngine.MonoBehaviour {
    public int puntosParaGanar;
    public UnityEngine.GUISkin menuSkin;
    public float areaWidth;
    public float areaHeight;
    public UnityEngine.Texture botiquin;
    /// <summary>
    /// The initializer gives 3, but Start sets 5 before any frame runs, so a level begins with 5
    /// lives.
    /// </summary>
    public static int vidas =3;
    public int vidasLocal;
    public int recordPrevio;
    public int puntosNecesarios;
    public bool primera;
    public bool yaGano;
    public static int puntos;
    public float tiempo;
    public UnityEngine.GameObject retry;
    public UnityEngine.GameObject go;
    public virtual void Start() {
        // Read only once, so the record check in Update compares against the value saved before
        // this level began.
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
        UnityEngine.GUILayout.Label(((puntos).ToString()+ " / ")+puntosParaGanar);
        // Draws one icon per life from x 500 rightwards in 50-unit steps, so 3 lives draw at 500,
        // 550 and 600. Counts above 5 or below 1 draw no icons.
        if (vidas ==5){       
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0+(700*1), 0, botiquin.width, botiquin.height), botiquin ,ScaleMode.ScaleToFit);
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0+(650*1), 0, botiquin.width, botiquin.height), botiquin ,ScaleMode.ScaleToFit);
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0+(600*1), 0, botiquin.width, botiquin.height), botiquin ,ScaleMode.ScaleToFit);
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0+(550*1), 0, botiquin.width, botiquin.height), botiquin ,ScaleMode.ScaleToFit);
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0+(500*1), 0, botiquin.width, botiquin.height), botiquin ,ScaleMode.ScaleToFit);
        }         
        if (vidas ==4){UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0+(650*1), 0, botiquin.width, botiquin.height), botiquin ,ScaleMode.ScaleToFit);
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0+(600*1), 0, botiquin.width, botiquin.height), botiquin ,ScaleMode.ScaleToFit);
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0+(550*1), 0, botiquin.width, botiquin.height), botiquin ,ScaleMode.ScaleToFit);
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0+(500*1), 0, botiquin.width, botiquin.height), botiquin ,ScaleMode.ScaleToFit);
        }
        if (vidas ==3){
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0+(600*1), 0, botiquin.width, botiquin.height), botiquin ,ScaleMode.ScaleToFit);
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0+(550*1), 0, botiquin.width, botiquin.height), botiquin ,ScaleMode.ScaleToFit);
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0+(500*1), 0, botiquin.width, botiquin.height), botiquin ,ScaleMode.ScaleToFit);
        }
        if (vidas ==2){
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0+(550*1), 0, botiquin.width, botiquin.height), botiquin ,ScaleMode.ScaleToFit);
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0+(500*1), 0, botiquin.width, botiquin.height), botiquin ,ScaleMode.ScaleToFit);
        }
        if (vidas ==1){
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0+(500*1), 0, botiquin.width, botiquin.height), botiquin ,ScaleMode.ScaleToFit);
        } 
        UnityEngine.GUILayout.EndArea();
    }
    public virtual void Update() {
        
        puntosNecesarios = puntos;
        // The test is strictly greater: with puntosParaGanar at 10, the win needs 11 points.
        if (puntos>puntosParaGanar){
        UnityEngine.GameObject nuevoObjeto;
        // recordPrevio is not updated, so the record is written again every frame while points
        // stay above it.
        if (puntos>recordPrevio) PlayerPrefs.SetInt("record", puntos);
        // Nothing in this class clears yaGano, so the win object appears only once.
        if (yaGano==false){
         nuevoObjeto = (UnityEngine.GameObject)Instantiate(go, transform.position, transform.rotation);
        nuevoObjeto.name = "gano";
        yaGano = true;
        }
        }
        vidasLocal = vidas;
        // Clamped to 0, so repeated hits cannot leave a negative count for the icons or other
        // readers.
        if(vidas<=0){
            vidas =0;
            // primera limits the loss handling to the first frame in which lives hit 0; the
            // spawned copy is named perdio.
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
