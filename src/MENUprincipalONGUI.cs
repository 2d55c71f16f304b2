/*
 * Draws the main menu's play and quit image buttons on an 800x480 virtual canvas. Touching play
 * sets sonidoCamara.botonTocado and habilitoSalida. Update then grows a timer that slides the two
 * buttons apart, play to the left and quit to the right, and after 1.5 seconds it requests the
 * level named in LuegoIrA. The quit button, or Escape at any time, calls Application.Quit.
 */
using UnityEngine;

public class MENUprincipalONGUI : UnityEngine.MonoBehaviour {
    public UnityEngine.GUISkin menuSkin;
    public float areaWidth;
    public float areaHeight;
    public string LuegoIrA;
    public string volverA;
    public float contadorFloat1;
    public bool habilitoSalida;
    public bool BotonPrendido = true;
    public UnityEngine.Texture botonS;
    public UnityEngine.Texture botonSHab;
    public UnityEngine.Texture quit;
    public UnityEngine.Texture play;
    public float contTiempo;
    public virtual void Start() {
    }
    public virtual void OnGUI() {
        
        
        // Scales the GUI so coordinates written for 800x480 fill any screen; at 1600x960 both
        // ratios are 2, so the play button drawn at x 20 lands at x 40.
        var ratioX = Screen.width / 800f;
        var ratioY = Screen.height / 480f;
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new UnityEngine.Vector3(ratioX, ratioY, 1f));
        
        
        UnityEngine.GUI.skin = menuSkin;
        
         // The -0f factor cancels the screen size, so the area starts at minus half a ratio, for
         // example -1 on both axes at 1600x960.
         var centeredPosX = Screen.width * -0f - ratioX * 0.5f;
        var centeredPosY = Screen.height * -0f - ratioY * 0.5f;
        UnityEngine.GUILayout.BeginArea(new UnityEngine.Rect(centeredPosX, centeredPosY, areaWidth, areaHeight));
        // contadorFloat1 grows by elapsed seconds once habilitoSalida is set, so each button moves
        // 1000 units per second; after 0.1 s play sits at x -80. Buttons are drawn at 80% of their
        // texture size.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect((20-(contadorFloat1*1000)), 40, play.width*.8f, play.height*.8f), play, GUIStyle.none)) {
        sonidoCamara.botonTocado =true;
        habilitoSalida = true;
        }
        
        if (UnityEngine.GUI.Button(new UnityEngine.Rect((20+(contadorFloat1*1000)), 160 , quit.width*.8f, quit.height*.8f), quit ,GUIStyle.none)) {
        Application.Quit();
        }
        
        UnityEngine.GUILayout.EndArea();
    }
    public virtual void Update() {
        if (Input.GetKeyDown(KeyCode.Escape)) {
            Application.Quit();
        }
        if (habilitoSalida == true) {
            contadorFloat1 += Time.deltaTime;
            // Checked every frame once the timer runs, so the level request comes on the first
            // frame past 1.5 seconds.
            if (contadorFloat1 > 1.5f) {
                Application.LoadLevel(LuegoIrA);
            }
        }
    }
}
