/*
 * Shows the device acceleration, negated, as three two-decimal labels near the lower right of the
 * 800x480 canvas, and counts seconds since the object started. While the static fin flag is true,
 * each frame compares that count with the saved float record and stores it when larger. Escape
 * requests the Menu level, and Start resets the static contador.
 */
using UnityEngine;

[UnityEngine.RequireComponent(typeof(AudioSource))]
public class MetrosGui : UnityEngine.MonoBehaviour {
    public UnityEngine.GUISkin menuSkin;
    public float areaWidth;
    public float areaHeight;
    /// <summary>
    /// Static, so any code can raise fin. Nothing in this class clears it, so once it is set the
    /// record check runs every frame.
    /// </summary>
    public static bool fin;
    public static float contadorFloat1;
    public bool habilitoSalida;
    public bool unaVez =true;
    public float paraComparacion;
    public static int contador;
    public float contFloat;
    public string contString;
    public float x;
    public float y;
    public float z;
    public virtual void Start() {
        contador = 0;
    }
    public virtual void OnGUI() {
        
        
        var ratioX = Screen.width / 800f;
        var ratioY = Screen.height / 480f;
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new UnityEngine.Vector3(ratioX, ratioY, 1f));
        
        UnityEngine.GUI.skin = menuSkin;
        
        // The area origin is 80% of the screen minus half a ratio, which is (639.5, 383.5) on
        // 800x480.
        var centeredPosX = Screen.width * .8f - ratioX * 0.5f;
        var centeredPosY = Screen.height * .8f - ratioY * 0.5f;
        UnityEngine.GUILayout.BeginArea(new UnityEngine.Rect(centeredPosX, centeredPosY, areaWidth, areaHeight));
        // F2 rounds to two decimals and the text follows the number directly, so 0.5 shows as
        // 0.50Valor X.
        UnityEngine.GUILayout.Label(x.ToString ("F2")+"Valor X");
        UnityEngine.GUILayout.Label(y.ToString ("F2")+"Valor Y");
        UnityEngine.GUILayout.Label(z.ToString ("F2")+"Valor Z");
        UnityEngine.GUILayout.EndArea();
    }
    public virtual void Update() {
        
        var dir = Vector3.zero;
        
        // negar axis, x lateral y vertical, asignado a acelerómetro
        dir.x = -Input.acceleration.x;
        dir.y = -Input.acceleration.y;
        dir.z = -Input.acceleration.z;
        
        // pasar valores a float
        x = (dir.x);
        y = (dir.y);
        z = (dir.z);
        // x, y and z were copied before this step, so the labels show the raw negated reading even
        // when its length is over 1.
        if(dir.sqrMagnitude> 1) 
         dir.Normalize();
        
        contFloat += Time.deltaTime;
        if(fin==true){
            paraComparacion = PlayerPrefs.GetFloat("record");
            // With a saved record of 12.5 and contFloat at 13, 13 is stored and unaVez is cleared.
            // Later frames keep overwriting the record as contFloat grows. A missing record reads
            // 0, so the first check stores any positive time.
            if( paraComparacion < contFloat){
                PlayerPrefs.SetFloat("record", contFloat);
                unaVez =false;
            }
            
        }
        
        
        
        if (Input.GetKeyDown(KeyCode.Escape)) {
            Application.LoadLevel("Menu");
        }
    }
}
