using UnityEngine;
public class Gui : MonoBehaviour {
	public GUISkin menuSkin;
	public float areaWidth;
	public float areaHeight;
	public string conReturnIrA;

	public Texture tanksTexture;
	public Texture logoEmpresa;
	public bool habilitoLogo;
	public float contadorAparecer;
	public float aparecerEnSegundos;

	void Start () {
	

	}
	void Update () {
		contadorAparecer = contadorAparecer + Time.deltaTime;
	}

	void OnGUI() {

		// Compute a scaling value based on current resolution:
		float scaleW, scaleH;
		// Layout is authored for 800x480. On a 1600x960 screen both factors are 2 and every Rect
		// doubles.
		scaleW = Screen.width/800f; 
		scaleH = Screen.height/480f; 
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (scaleW, scaleH, 1));
		GUI.skin = menuSkin;
		// calculamos posiciones en la pantalla 2D
		float x = Screen.width * 0 - scaleW * 0.5f;  // centramos la posicion del GUI.box
		float y = Screen.height * 0 - scaleH * 0.050f; // centramos la posicion del GUI.box

		// creamos un area que abarca las dimensiones del GUI.box
		GUILayout.BeginArea(new Rect(x,y,areaWidth,areaHeight));
		// Logo and buttons appear only after aparecerEnSegundos of accumulated time. The area is
		// still begun and ended every call, so BeginArea and EndArea stay paired.
		if(contadorAparecer > aparecerEnSegundos){
		if(habilitoLogo)
			GUI.DrawTexture(new Rect(250,100, logoEmpresa.width, logoEmpresa.height), logoEmpresa, ScaleMode.ScaleToFit);
		// creamos un grupo de botones
			// boton de regresar (izquierda del GUI.box) boton de salir (derecha del GUI.box)
		if (GUI.Button(new Rect(350, 50, 200, 80), "Back"))
			// al disparar OnClick el boton regresa a la seccion determinada del juego o al splash screen.
			Application.LoadLevel(conReturnIrA);
		if (GUI.Button(new Rect(570, 50, 200, 80), "Quit"))
			Application.Quit();
		}
		// cerramos el area
		GUILayout.EndArea();
	}

}
