/*
 * Draws the retry screen on the 800x480 virtual canvas. It shows the saved record, a Retry button
 * that requests nivelParaRetry and a Quit button that requests the Menu level, and Escape also
 * goes to Menu.
 */
using UnityEngine;

public class MENUretryONgui : UnityEngine.MonoBehaviour {
    public UnityEngine.GUISkin menuSkin;
    public float areaWidth;
    public float areaHeight;
    public float contadorFloat1;
    public bool habilitoSalida;
    public string nivelParaRetry;
    public virtual void Start() {
    }
    public virtual void OnGUI() {
        
        
        var ratioX = Screen.width / 800f;
        var ratioY = Screen.height / 480f;
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new UnityEngine.Vector3(ratioX, ratioY, 1f));
        
        
        UnityEngine.GUI.skin = menuSkin;
        
        // The area's top-left sits at 30% of the screen size minus half a ratio, which is (239.5,
        // 143.5) on 800x480.
        var centeredPosX = Screen.width * 0.3f - ratioX * 0.5f;
        var centeredPosY = Screen.height * 0.3f - ratioY * 0.5f;
        UnityEngine.GUILayout.BeginArea(new UnityEngine.Rect(centeredPosX, centeredPosY, areaWidth, areaHeight));
        // GUILayout stacks this label and the two buttons in rows from the area's top; a record
        // never saved shows as 0.
        UnityEngine.GUILayout.Label("   Top     " + PlayerPrefs.GetInt("record"));
        if (UnityEngine.GUILayout.Button("Retry")) {
            Application.LoadLevel(nivelParaRetry);
            // Runs in the same click that requests the level: when the saved dinero is 200000 or
            // less, primeraVez is reset to 0.
            if (PlayerPrefs.GetInt("dinero") <= 200000) PlayerPrefs.SetInt("primeraVez", 0);
        }
        if (UnityEngine.GUILayout.Button("Quit")) {
            Application.LoadLevel("Menu");
        }
        UnityEngine.GUILayout.EndArea();
    }
    public virtual void Update() {
        if (Input.GetKeyDown(KeyCode.Escape)) {
            Application.LoadLevel("Menu");
        }
        // Once habilitoSalida is true, 0.7 seconds of accumulated frame time request the principal
        // level.
        if (habilitoSalida == true) {
            contadorFloat1 += Time.deltaTime;
            if (contadorFloat1 > 0.7f) {
                Application.LoadLevel("principal");
            }
        }
    }
}
