using UnityEngine;

[System.Serializable]
public class EnviadorEnemigosMov : UnityEngine.MonoBehaviour {
    public EnviadorEnemigosMov() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
        transform.Translate(1 * Time.deltaTime, 0, 0);
    }
    public virtual void OnTriggerEnter(UnityEngine.Collider collisionInfo) {
        if (collisionInfo.gameObject.tag == "FinEscenario") {
            var posicion = new UnityEngine.Vector3();
            posicion.y = transform.position.y;
            posicion.z = transform.position.z;
            posicion.x = 194.3715f;
            transform.position = posicion;
        }
    }
    public virtual void Main() {
    }
}
[System.Serializable]
public class HabilitadorSonidoMenus : UnityEngine.MonoBehaviour {
    public System.Int32 HabilitacionDeSonido;
    public HabilitadorSonidoMenus() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
        
        HabilitacionDeSonido = PlayerPrefs.GetInt("SonidoGeneral");
        
        
        if (HabilitacionDeSonido == 10) audio.volume = 1;
        if (HabilitacionDeSonido == 20) audio.volume = 0;
    }
    public virtual void Main() {
    }
}
[System.Serializable]
public class MENUprincipalONGUI : UnityEngine.MonoBehaviour {
    public UnityEngine.GUISkin menuSkin;
    public System.Single areaWidth;
    public System.Single areaHeight;
    public System.String LuegoIrA;
    public System.String volverA;
    public System.Single contadorFloat1;
    public System.Boolean habilitoSalida;
    public System.Boolean BotonPrendido = true;
    public UnityEngine.Texture botonS;
    public UnityEngine.Texture botonSHab;
    public UnityEngine.Texture quit;
    public UnityEngine.Texture play;
    public System.Single contTiempo;
    public MENUprincipalONGUI() {
    }
    public virtual void Start() {
    }
    public virtual void OnGUI() {
        
        
        var ratioX = Screen.width / 800f;
        var ratioY = Screen.height / 480f;
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new UnityEngine.Vector3(ratioX, ratioY, 1f));
        
        
        UnityEngine.GUI.skin = menuSkin;
        
         var centeredPosX = Screen.width * -0f - ratioX * 0.5f;
        var centeredPosY = Screen.height * -0f - ratioY * 0.5f;
        UnityEngine.GUILayout.BeginArea(new UnityEngine.Rect(centeredPosX, centeredPosY, areaWidth, areaHeight));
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
            if (contadorFloat1 > 1.5f) {
                Application.LoadLevel(LuegoIrA);
            }
        }
    }
    public virtual void Main() {
    }
}
[System.Serializable]
public class MENUretryONgui : UnityEngine.MonoBehaviour {
    public UnityEngine.GUISkin menuSkin;
    public System.Single areaWidth;
    public System.Single areaHeight;
    public System.Single contadorFloat1;
    public System.Boolean habilitoSalida;
    public System.String nivelParaRetry;
    public MENUretryONgui() {
    }
    public virtual void Start() {
    }
    public virtual void OnGUI() {
        
        
        var ratioX = Screen.width / 800f;
        var ratioY = Screen.height / 480f;
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new UnityEngine.Vector3(ratioX, ratioY, 1f));
        
        
        UnityEngine.GUI.skin = menuSkin;
        
        var centeredPosX = Screen.width * 0.3f - ratioX * 0.5f;
        var centeredPosY = Screen.height * 0.3f - ratioY * 0.5f;
        UnityEngine.GUILayout.BeginArea(new UnityEngine.Rect(centeredPosX, centeredPosY, areaWidth, areaHeight));
        UnityEngine.GUILayout.Label("   Top     " + PlayerPrefs.GetInt("record"));
        if (UnityEngine.GUILayout.Button("Retry")) {
            Application.LoadLevel(nivelParaRetry);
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
        if (habilitoSalida == true) {
            contadorFloat1 += Time.deltaTime;
            if (contadorFloat1 > 0.7f) {
                Application.LoadLevel("principal");
            }
        }
    }
    public virtual void Main() {
    }
}
[System.Serializable]
public class MenuLevels1 : UnityEngine.MonoBehaviour {
    public UnityEngine.GUISkin menuSkin;
    public System.Single areaWidth;
    public System.Single areaHeight;
    public System.Single contadorFloat1;
    public System.Boolean habilitoSalida;
    public UnityEngine.Texture candado;
    public UnityEngine.Texture botonS;
    public UnityEngine.Texture botonSHab;
    public System.Boolean M2habilitada;
    public System.Boolean M3habilitada;
    public System.Boolean M4habilitada;
    public System.Boolean M5habilitada;
    public System.Boolean M6habilitada;
    public System.Int32 recordPrevio;
    public UnityEngine.Texture botonBatallaRojo;
    public UnityEngine.Texture botonBatallaverde;
    public MenuLevels1() {
    }
    public virtual void Start() {
        recordPrevio = PlayerPrefs.GetInt("record");
        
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
        
        var centeredPosX = Screen.width * .01f - ratioX * 0.5f;
        var centeredPosY = Screen.height * .01f - ratioY * 0.5f;
        UnityEngine.GUILayout.BeginArea(new UnityEngine.Rect(centeredPosX, centeredPosY, areaWidth, areaHeight));
        
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(0+(40*1), 0, botonBatallaverde.width *.3f, botonBatallaverde.height*.3f), botonBatallaverde, GUIStyle.none)) {
        Application.LoadLevel("level0");
        }
        
        if (M2habilitada == false) {
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(0+(170*1), 25, botonBatallaRojo.width *.3f, botonBatallaRojo.height*.3f), botonBatallaRojo, GUIStyle.none)) {
        }
        }
        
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
    public virtual void Update() {
        if (Input.GetKeyDown(KeyCode.Escape)) {
            Application.LoadLevel("menu");
        }
        if (habilitoSalida == true) {
            contadorFloat1 += Time.deltaTime;
            if (contadorFloat1 > 0.7f) {
                Application.LoadLevel("principal");
            }
        }
    }
    public virtual void Main() {
    }
}
[System.Serializable]
[UnityEngine.RequireComponent(typeof(AudioSource))]
public class MetrosGui : UnityEngine.MonoBehaviour {
    public UnityEngine.GUISkin menuSkin;
    public System.Single areaWidth;
    public System.Single areaHeight;
    public static System.Boolean fin;
    public static System.Single contadorFloat1;
    public System.Boolean habilitoSalida;
    public System.Boolean unaVez =true;
    public System.Single paraComparacion;
    public static System.Int32 contador;
    public System.Single contFloat;
    public System.String contString;
    public System.Single x;
    public System.Single y;
    public System.Single z;
    static MetrosGui() {
    }
    public virtual void Start() {
        contador = 0;
    }
    public virtual void OnGUI() {
        
        
        var ratioX = Screen.width / 800f;
        var ratioY = Screen.height / 480f;
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new UnityEngine.Vector3(ratioX, ratioY, 1f));
        
        UnityEngine.GUI.skin = menuSkin;
        
        var centeredPosX = Screen.width * .8f - ratioX * 0.5f;
        var centeredPosY = Screen.height * .8f - ratioY * 0.5f;
        UnityEngine.GUILayout.BeginArea(new UnityEngine.Rect(centeredPosX, centeredPosY, areaWidth, areaHeight));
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
        if(dir.sqrMagnitude> 1) 
         dir.Normalize();
        
        contFloat += Time.deltaTime;
        if(fin==true){
            paraComparacion = PlayerPrefs.GetFloat("record");
            if( paraComparacion < contFloat){
                PlayerPrefs.SetFloat("record", contFloat);
                unaVez =false;
            }
            
        }
        
        
        
        if (Input.GetKeyDown(KeyCode.Escape)) {
            Application.LoadLevel("Menu");
        }
    }
    public virtual void Main() {
    }
}
[System.Serializable]
public class MovCamaraAcelerometro : UnityEngine.MonoBehaviour {
    public System.Single speed = 200f;
    public static System.Boolean detener;
    public System.Single rotacion;
    public static System.Boolean zoom;
    public MovCamaraAcelerometro() {
    }
    public static System.Int32 veloRota = 20;
    public virtual void Start() {
        detener = false;
    }
    public virtual void Update() {
        
        if (Input.GetKeyDown(KeyCode.Escape)){
            Application.Quit();
        } 

        if (zoom==false){
            if (rotacion <10) {
            if (Input.GetKey("z")){
            rotacion += veloRota*Time.deltaTime;
            transform.Rotate(veloRota*Time.deltaTime, 0, 0);
            }
        }
            if (rotacion >-20) {
            if (Input.GetKey("a")){
            rotacion -= veloRota*Time.deltaTime;
            transform.Rotate(-veloRota*Time.deltaTime, 0, 0);
            }
        }
        if (detener ==false){     
        var dir = Vector3.zero;
        
        // negar axis, x lateral y vertical, asignado a acelerómetro
        dir.x = -Input.acceleration.x;
        dir.y = -Input.acceleration.y;
        dir.z = -Input.acceleration.z;
        
        if(dir.sqrMagnitude> 1) 
         dir.Normalize();
        
        // movimiento en base al tiempo.
        dir *= Time.deltaTime;
        
            if (rotacion <10) {
                if (dir.z > 0.001f){
                    rotacion += veloRota*Time.deltaTime;
                    transform.Rotate(veloRota*Time.deltaTime, 0, 0);
                    }
            }
            if (rotacion >-20) {
                if (dir.z < -0.001f){
                    rotacion -= veloRota*Time.deltaTime;
                    transform.Rotate(-veloRota*Time.deltaTime, 0, 0);
                    }
            }
        
        }
        }
    }
    public virtual void Main() {
    }
}
[System.Serializable]
public class SONIDOhabilitador : UnityEngine.MonoBehaviour {
    public System.Int32 HabilitacionDeSonido;
    public SONIDOhabilitador() {
    }
    public virtual void Start() {
        
        HabilitacionDeSonido = PlayerPrefs.GetInt("SonidoGeneral");
        
        
        if (HabilitacionDeSonido == 10) audio.volume = 1;
        if (HabilitacionDeSonido == 20) audio.volume = 0;
    }
    public virtual void Update() {
    }
    public virtual void Main() {
    }
}
[System.Serializable]
public class VidasYPuntosPara1Nivel : UnityEngine.MonoBehaviour {
    public System.Int32 puntosParaGanar;
    public UnityEngine.GUISkin menuSkin;
    public System.Single areaWidth;
    public System.Single areaHeight;
    public UnityEngine.Texture botiquin;
    public static System.Int32 vidas =3;
    public System.Int32 vidasLocal;
    public System.Int32 recordPrevio;
    public System.Int32 puntosNecesarios;
    public System.Boolean primera;
    public System.Boolean yaGano;
    public static System.Int32 puntos;
    public System.Single tiempo;
    public UnityEngine.GameObject retry;
    public UnityEngine.GameObject go;
    public VidasYPuntosPara1Nivel() {
    }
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
        UnityEngine.GUILayout.Label(((puntos).ToString()+ " / ")+puntosParaGanar);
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
        if (puntos>puntosParaGanar){
        UnityEngine.GameObject nuevoObjeto;
        if (puntos>recordPrevio) PlayerPrefs.SetInt("record", puntos);
        if (yaGano==false){
         nuevoObjeto = (UnityEngine.GameObject)Instantiate(go, transform.position, transform.rotation);
        nuevoObjeto.name = "gano";
        yaGano = true;
        }
        }
        vidasLocal = vidas;
        if(vidas<=0){
            vidas =0;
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
    public virtual void Main() {
    }
}
[System.Serializable]
public class VidasYpuntosViejo : UnityEngine.MonoBehaviour {
    public UnityEngine.GUISkin menuSkin;
    public System.Single areaWidth;
    public System.Single areaHeight;
    public UnityEngine.Texture texturaBoton;
    public static System.Int32 vidas =3;
    public System.Int32 vidasLocal;
    public System.Int32 recordPrevio;
    public System.Int32 puntosNecesarios;
    public System.Boolean primera;
    public static System.Int32 puntos;
    public System.Single tiempo;
    public UnityEngine.GameObject retry;
    public System.String nivelParaHabilitar;
    public VidasYpuntosViejo() {
    }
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
        UnityEngine.GUILayout.Label(((puntos).ToString()+ " Points        ")+ vidas.ToString() +" - lives");
        UnityEngine.GUILayout.EndArea();
    }
    public virtual void Update() {
        if (puntos>recordPrevio){
        PlayerPrefs.SetInt("record", puntos);
        }
        vidasLocal = vidas;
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
    public virtual void Main() {
    }
}
[System.Serializable]
public class balaMovimiento : UnityEngine.MonoBehaviour {
    public System.Single tiempo;
    public System.Boolean soyBalaAmetrallador;
    public System.Single tiempoHastaMuerte;
    public System.Boolean soyMisilEnemigo;
    public System.Boolean soyMisilInteligente;
    public static System.Boolean habilitoSeguimiento;
    public System.Boolean soyMisil;
    public UnityEngine.GameObject explotarr;
    public static UnityEngine.Transform targetM;
    public UnityEngine.Transform targetMlocal;
    public UnityEngine.GameObject radioDeMuerte;
    public System.Boolean soyBalaJugador;
    public balaMovimiento() {
    }
    public virtual void Start() {
        tiempoHastaMuerte = 3;
    }
    public virtual void Update() {
        targetMlocal = targetM;
        if (soyMisilInteligente == true){ 
            if (habilitoSeguimiento ==true){
            targetM = misilInteligente.hubicacionEnemigo;
            transform.LookAt(targetM);
            }
        }
        if (soyMisil==true){
        transform.Translate(0, 0, -70 *Time.deltaTime);
        }
        transform.Translate(0, 0, 100 *Time.deltaTime);
        if(soyBalaAmetrallador == true){
            transform.Translate(0, 0, 20 *Time.deltaTime);
            tiempoHastaMuerte = 2;
        }
        tiempo += Time.deltaTime;
        if (tiempo>tiempoHastaMuerte){
        tiempo=0;
        Destroy (gameObject);
        }
    }
    public virtual void OnTriggerEnter(UnityEngine.Collider collisionInfo) {
        if(collisionInfo.gameObject.tag =="blindaje"){
        Destroy (gameObject);
        }
        if(collisionInfo.gameObject.tag =="obstaculo" && soyMisil==true ){
        if(soyMisilEnemigo==true){
        return;}
        sonidoCamara.exploLejos=true;
        UnityEngine.GameObject nuevoObjeto;
        nuevoObjeto = (UnityEngine.GameObject)Instantiate(explotarr, transform.position, transform.rotation);
        UnityEngine.GameObject nuevoObjeto2;
        nuevoObjeto2 = (UnityEngine.GameObject)Instantiate(radioDeMuerte, transform.position, transform.rotation);
        Destroy (gameObject, 1);
        }
        
    }
    public virtual void Main() {
    }
}
[System.Serializable]
public class contenedorCamaraMov : UnityEngine.MonoBehaviour {
    public System.Single speed = 200f;
    public static System.Boolean detener;
    public System.Single rotacion;
    public static System.Int32 velRotacion = 20;
    public contenedorCamaraMov() {
    }
    public virtual void Start() {
        detener = false;
    }
    public virtual void Update() {
        if (Input.GetKeyDown(KeyCode.Escape)){
            Application.LoadLevel("menu");
        }
        if (detener ==false){     
        var dir = Vector3.zero;
        
        // negar axis, x lateral y vertical, asignado a acelerómetro
        dir.x = -Input.acceleration.x;
        dir.y = -Input.acceleration.y;
        dir.z = -Input.acceleration.z;
        print("Valor de X: "+ dir.x);
        print("Valor de Y: "+ dir.y);
        print("Valor de Z: "+ dir.z);
        if(dir.sqrMagnitude> 1) 
         dir.Normalize();
        
        // movimiento en base al tiempo.
        dir *= Time.deltaTime;
        
            if (rotacion <30) {
                if (dir.y > 0.001f){
                    rotacion += velRotacion*Time.deltaTime;
                    transform.Rotate(0, velRotacion*Time.deltaTime, 0);
                    }
            }
            if (rotacion >-30) {
                if (dir.y < -0.001f){
                    rotacion -= velRotacion*Time.deltaTime;
                    transform.Rotate(0, -velRotacion*Time.deltaTime, 0);
                    }
            }
        
        
            if (rotacion <30) {
            if (Input.GetKey("w")){
            rotacion += velRotacion*Time.deltaTime;
            transform.Rotate(0, velRotacion*Time.deltaTime, 0);
            }
        }
            if (rotacion >-30) {
            if (Input.GetKey("q")){
            rotacion -= velRotacion*Time.deltaTime;
            transform.Rotate(0, -velRotacion*Time.deltaTime, 0);
            }
        }
        }
    }
    public virtual void Main() {
    }
}
