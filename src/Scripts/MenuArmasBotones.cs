using UnityEngine;

public class MenuArmasBotones : MonoBehaviour {
	
	
	public GUISkin menuSkin;
	public float areaWidth;
	public float areaHeight;
	public string LuegoIrA;
	public string volverA;
	public float contadorFloat1;
	public bool habilitoSalida;
	public Texture botonS;
	public Texture botonSHab;
	public Texture back;
	public Texture play;
	public int dinero;
	public float contTiempo;

	public Texture ametralladora;
	public Texture bazoka;
	public Texture rifle;
	public int cantBalasAmetralladora;
	public int cantBalasRifle;
	public int cantBalasBazoka;

	void Start () {
		// The slide of the play and back buttons is driven by deltaTime and would freeze at
		// timeScale 0, so it is set to 1 here.
		Time.timeScale = 1;
		cantBalasAmetralladora = PlayerPrefs.GetInt("balasAmetralladora");
		cantBalasRifle = PlayerPrefs.GetInt("balasRifle");
		cantBalasBazoka = PlayerPrefs.GetInt("balasBazoka");

		// GetInt returns 0 for a missing key. So on the first run the key is set to 10 and 1001
		// money is seeded; later runs keep the saved amount.
		if(PlayerPrefs.GetInt("primeraVez") == 0){  // sistema de persistencia
			PlayerPrefs.SetInt("primeraVez", 10);    // la primera vez que se comienza el juego se le da un valor a "dinero"
			PlayerPrefs.SetInt("dinero", 1001);
		}
		dinero = PlayerPrefs.GetInt("dinero"); // asignamos el dinero guardado al contador "dinero".
	
	}

	void OnGUI() {
		
		// Compute a scaling value based on current resolution:
		float scaleW, scaleH;
		scaleW = Screen.width/800f; 
		scaleH = Screen.height/480f; 
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (scaleW, scaleH, 1));
		GUI.skin = menuSkin;
		// calculamos posiciones en la pantalla 2D
		float x = Screen.width * 0 - scaleW * 0.5f;  // centramos la posicion del GUI.box
		float y = Screen.height * 0 - scaleH * 0.5f; // centramos la posicion del GUI.box
		// creamos un area que abarca las dimensiones del GUI.box
		GUILayout.BeginArea(new Rect(x,y,areaWidth,areaHeight));





	//para cada uno de los botones.----------------------------------------------

		if((dinero >=  500) &&GUI.Button (new Rect(3,279, ametralladora.width ,ametralladora.height), ametralladora, GUIStyle.none)) 
		{    dinero -= 500; // si compramos restamos al contador de dinero.
			// Money is saved right after each purchase, before the ammo count. All three buttons
			// follow the same order.
			PlayerPrefs.SetInt("dinero", dinero); //guardamos el dinero.

			sonidoCamara.botonTocado = true;
			cantBalasAmetralladora += 60;
			PlayerPrefs.SetInt("balasAmetralladora", cantBalasAmetralladora); 
		} 
		

		// When dinero is below the price, && skips GUI.Button, so the button is not drawn at all.
		if(dinero >=  500 && GUI.Button (new Rect(273, 279, rifle.width ,rifle.height), rifle, GUIStyle.none)) 
		{    dinero -= 500;
			PlayerPrefs.SetInt("dinero", dinero);
			
			sonidoCamara.botonTocado = true;
			cantBalasRifle += 5; // agregamos la cantidad de balas extra.
			PlayerPrefs.SetInt("balasRifle", cantBalasRifle);
		} 
		if( dinero >= 1000 &&GUI.Button (new Rect(543,279, bazoka.width,bazoka.height), bazoka, GUIStyle.none)) 
		{   dinero -= 1000;
			
			PlayerPrefs.SetInt("dinero", dinero);
			sonidoCamara.botonTocado = true;
			cantBalasBazoka += 1;
			PlayerPrefs.SetInt("balasBazoka", cantBalasBazoka);
		} 
		// Play and back slide apart by 1000 units per second of contadorFloat1. At 0.5 s they are
		// offset by 500; the level loads after 1.5 s.
		if(GUI.Button (new Rect(10 - (contadorFloat1*1000),100, play.width *0.7f, play.height *0.7f), play, GUIStyle.none)) 
		{
			sonidoCamara.botonTocado = true;
			habilitoSalida = true;
		} 
		if(GUI.Button (new Rect(700+ (contadorFloat1*1000),100, back.width *0.7f, back.height *0.7f), back, GUIStyle.none)) 
			// al disparar OnClick el boton regresa a la seccion determinada del juego.
			Application.LoadLevel(volverA);
		
		GUI.Label(new Rect(250,150, 250, 50),"$ " + dinero); // etiquetas de imprimir.

		GUI.Label(new Rect(150,230, 90, 50), "" + cantBalasAmetralladora);
		// These labels repeat the literal prices used in the purchase checks (500, 500, 1000).
		// Change both together.
		GUI.Label(new Rect(10,430, 100,50), "$"+500);
		GUI.Label(new Rect(440,230, 90, 50), "" + cantBalasRifle);
		GUI.Label(new Rect(300,430, 100,50), "$"+500);
		GUI.Label(new Rect(710,230, 90, 50), "" + cantBalasBazoka);
		GUI.Label(new Rect(570,430, 150,50), "$"+1000);
		// cerramos el area
		GUILayout.EndArea();

		
	}
	
	
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)) //si presiona la tecla escape sale (en android funciona con atras)
	{
		Application.Quit();}
		// Checked every frame; a saved "estadoP" of 25 loads LuegoIrA directly.
		if(PlayerPrefs.GetInt("estadoP") == 25)
		{
			Application.LoadLevel(LuegoIrA); // si el estado es 25 automaticamente se pasa a la siguiente seccion
		}
		//___________________movimiento de los botones del menu armas (play y back)
		if(habilitoSalida == true)
		{contadorFloat1 = contadorFloat1 +  Time.deltaTime ;

			if(contadorFloat1 > 1.5f){ // con un tiempo fijo
				Application.LoadLevel(LuegoIrA);
		}
	
	}}

}
