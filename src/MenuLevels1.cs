/*
 * Draws the level-select screen as six image buttons at fixed spots on the 800x480 canvas. The
 * first button is always green and loads level0. Each later button is green and loadable only when
 * Start found its unlock key saved as 1; otherwise it is red and does nothing. Start reads the
 * keys only once, so unlocks saved while the screen is open show only after it starts again.
 * Escape requests the level named menu.
 */
using UnityEngine;

public class MenuLevels1 : UnityEngine.MonoBehaviour {
    public UnityEngine.GUISkin menuSkin;
    public float areaWidth;
    public float areaHeight;
    public float contadorFloat1;
    public bool habilitoSalida;
    public UnityEngine.Texture candado;
    public UnityEngine.Texture botonS;
    public UnityEngine.Texture botonSHab;
    public bool M2habilitada;
    public bool M3habilitada;
    public bool M4habilitada;
    public bool M5habilitada;
    public bool M6habilitada;
    public int recordPrevio;
    public UnityEngine.Texture botonBatallaRojo;
    public UnityEngine.Texture botonBatallaverde;
    public virtual void Start() {
        recordPrevio = PlayerPrefs.GetInt("record");
        
        // Cleared before reading, so any saved value other than 1, including a missing key read as
        // 0, leaves the button locked. level1 unlocks the second button, level2 the third, and so
        // on through level5 for the sixth.
        M2habilitada = false;
        M3habilitada = false;
        M4habilitada = false;
        M5habilitada = false;
        M6habilitada = false;
        if (PlayerPrefs.GetInt("level1") == 1) M2habilitada = true;
        if (PlayerPrefs.GetInt("level2") == 1) M3habilitada = true;
        if (PlayerPrefs.GetInt("level3") == 1) M4habilitada = true;
        if (PlayerPrefs.GetInt("level4") == 1) M5habilitada = true;
        if (PlayerPrefs.GetInt("level5") == 1) M6habilitada = true;
    }
    public virtual void OnGUI() {
        
        
        var ratioX = Screen.width / 800f;
        var ratioY = Screen.height / 480f;
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new UnityEngine.Vector3(ratioX, ratioY, 1f));
        
        UnityEngine.GUI.skin = menuSkin;
        
        // The area origin is 1% of the screen minus half a ratio, which is (7.5, 4.3) on 800x480.
        var centeredPosX = Screen.width * .01f - ratioX * 0.5f;
        var centeredPosY = Screen.height * .01f - ratioY * 0.5f;
        UnityEngine.GUILayout.BeginArea(new UnityEngine.Rect(centeredPosX, centeredPosY, areaWidth, areaHeight));
        
        // Buttons use 30% of their texture size, so a 200x200 texture gives a 60x60 button; the x
        // values are on the 800-wide canvas.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(0+(40*1), 0, botonBatallaverde.width *.3f, botonBatallaverde.height*.3f), botonBatallaverde, GUIStyle.none)) {
        Application.LoadLevel("level0");
        }
        
        // A locked button is still a real button at the same spot as its green twin, so a touch
        // there is taken but nothing happens.
        if (M2habilitada == false) {
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(0+(170*1), 25, botonBatallaRojo.width *.3f, botonBatallaRojo.height*.3f), botonBatallaRojo, GUIStyle.none)) {
        }
        }
        
        // Exactly one of each pair is drawn per frame, because the flag is either false or true.
        if (M2habilitada == true) {
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(0+(170*1), 25, botonBatallaverde.width *.3f, botonBatallaverde.height*.3f), botonBatallaverde, GUIStyle.none)) {
        Application.LoadLevel("level1");
        }
        }
        
        if (M3habilitada == false) {
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(0+(335*1), 50, botonBatallaRojo.width *.3f, botonBatallaRojo.height*.3f), botonBatallaRojo, GUIStyle.none)) {
        }
        }
        
        if (M3habilitada == true) {
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(0+(335*1), 50, botonBatallaverde.width *.3f, botonBatallaverde.height*.3f), botonBatallaverde, GUIStyle.none)) {
        Application.LoadLevel("level2");
        }
        }
        
        if (M4habilitada == false) {
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(0+(330*1), 280, botonBatallaRojo.width *.3f, botonBatallaRojo.height*.3f), botonBatallaRojo, GUIStyle.none)) {
        }
        }
        
        // Only while the fourth button is open, two full-width text buttons fill the strip from y
        // 350 to 450; they do nothing when touched.
        if (M4habilitada == true) {
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(0+(330*1), 280, botonBatallaverde.width *.3f, botonBatallaverde.height*.3f), botonBatallaverde, GUIStyle.none)) {
        Application.LoadLevel("level3");
        }
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(0+(0*1), 350, 800, 50), "Please, wait the update")) {
        }
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(0+(0*1), 400, 800, 50), "for more levels")) {
        }
        }
        
        if (M5habilitada == false) {
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(0+(550*1), 280, botonBatallaRojo.width *.3f, botonBatallaRojo.height*.3f), botonBatallaRojo, GUIStyle.none)) {
        }
        }
        
        if (M5habilitada == true) {
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(0+(550*1), 280, botonBatallaverde.width *.3f, botonBatallaverde.height*.3f), botonBatallaverde, GUIStyle.none)) {
        Application.LoadLevel("level4");
        }
        }
        
        if (M6habilitada == false) {
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(0+(600*1), 70, botonBatallaRojo.width *.3f, botonBatallaRojo.height*.3f), botonBatallaRojo, GUIStyle.none)) {
        }
        }
        
        if (M6habilitada == true) {
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(0+(600*1), 70, botonBatallaverde.width *.3f, botonBatallaverde.height*.3f), botonBatallaverde, GUIStyle.none)) {
        Application.LoadLevel("level5");
        }
        }
        
        UnityEngine.GUILayout.EndArea();
    }
    /// <summary>
    /// Escape requests the level named menu, written in lower case.
    /// </summary>
    public virtual void Update() {
        if (Input.GetKeyDown(KeyCode.Escape)) {
            Application.LoadLevel("menu");
        }
        // Works like the retry screen's timer: 0.7 s after habilitoSalida is set, the principal
        // level is requested.
        if (habilitoSalida == true) {
            contadorFloat1 += Time.deltaTime;
            if (contadorFloat1 > 0.7f) {
                Application.LoadLevel("principal");
            }
        }
    }
}
