/*
 * Plays one battle level without the engine. Main builds the camera, the player's plane, the
 * scoreboard and an enemy sender from the game's scripts, gives them clips, textures and
 * templates, then steps Host in 0.02 s frames. Input is set between frames: Tocar finds a control
 * by the name that the previous frame's OnGUI recorded in Host.gui, then taps or holds its centre,
 * and the next Step's OnGUI answers it. Each frame the loop tilts, holds forward, taps the trigger
 * and prints now and then, stopping when an object named "gano" or "perdio" appears.
 */
using System;
using System.Linq;
using UnityEngine;

// El arranque: hace la parte del motor para un nivel de batalla. Arma la escena con los scripts
// del juego, como la tendria el nivel, avanza cuadros, toca los botones donde los dibujan los
// scripts, inclina el telefono y muestra lo que el juego muestra.
class Ejemplo
{
    static Texture Tex(string nombre, int ancho, int alto) => new Texture(nombre, ancho, alto);

    /// <summary>
    /// Host.Template keeps the object out of the scene, so its scripts run only in instances; a
    /// positive radius adds a SphereCollider for trigger tests, and the default 0 adds none.
    /// </summary>
    static GameObject Plantilla(string nombre, string tag, float radio = 0)
    {
        var g = Host.Template(nombre);
        g.tag = tag;
        if (radio > 0) g.AddComponent<SphereCollider>().radius = radio;
        return g;
    }

    /// <summary>
    /// Each call makes a new template, so the player and the enemy get separate explosions.
    /// </summary>
    static GameObject Explosion()
    {
        var g = Plantilla("explosion", "Untagged");
        g.AddComponent<desaparecer>();
        return g;
    }

    static void Main()
    {
        // Reset also clears PlayerPrefs, so the bullet count must be set after it.
        Host.Reset();
        PlayerPrefs.SetInt("balasAmetralladora", 60); // las balas compradas en la tienda de armas

        // la camara con sus sonidos
        var camara = new GameObject("Main Camera");
        // The stub ignores RequireComponent, so the AudioSource that sonidoCamara plays through is
        // added by hand.
        camara.AddComponent<AudioSource>();
        var sonido = camara.AddComponent<sonidoCamara>();
        sonido.sonidoBoton = new AudioClip("boton");
        sonido.sonidoDisparo = new AudioClip("disparo");
        sonido.sonidoAmetralla = new AudioClip("ametralladora");
        sonido.sonidoMisil = new AudioClip("misil");
        sonido.sonidoMuerte = new AudioClip("explosion");
        sonido.sonidoExploLejos = new AudioClip("explosionLejos");
        sonido.sonidoGrito = new AudioClip("grito");
        sonido.sonidoGritoBajo = new AudioClip("gritoBajo");
        sonido.sonidoAlarmaMisil = new AudioClip("alarma");

        // el avion del jugador
        var jugador = new GameObject("jugador") { tag = "jugador" };
        // Triggers need centres no farther apart than the summed radii: 42 units against the
        // enemy's radius of 40.
        jugador.AddComponent<SphereCollider>().radius = 2;
        var movimiento = jugador.AddComponent<movimientoJugador>();
        movimiento.velocidad = 20;
        movimiento.explosion = Explosion();
        var botonera = jugador.AddComponent<BOTONERACAMARA>();
        (botonera.areaWidth, botonera.areaHeight) = (800, 480);
        (botonera.pistola, botonera.ametralladora) = (new GameObject("pistola"), new GameObject("ametralladora"));
        (botonera.bazoka, botonera.rifle, botonera.camara3) = (new GameObject("bazoka"), new GameObject("rifle"), new GameObject("camaraRifle"));
        // Texture controls are recorded under the texture's name, and those are the names Tocar
        // searches for: "avanzar", "gatillo", "botonPistola" and "botonAmetralladora".
        botonera.botonAvanzarT = Tex("avanzar", 128, 128);
        botonera.botonAvRoj = Tex("avanzarRojo", 128, 128);
        botonera.botonPistola = Tex("botonPistola", 128, 128);
        botonera.botonAmetra = Tex("botonAmetralladora", 128, 128);
        botonera.botonBazoka = Tex("botonBazoka", 128, 128);
        botonera.botonRifle = Tex("botonRifle", 128, 128);
        botonera.botonOJO = Tex("ojo", 96, 96);
        botonera.gatillo = Tex("gatillo", 150, 120);
        botonera.sangre = Tex("sangre", 800, 480);
        (botonera.miraP, botonera.miraA, botonera.miraB) = (Tex("miraP", 160, 120), Tex("miraA", 160, 120), Tex("miraB", 160, 120));
        botonera.muestraPistola = Tex("muestraPistola", 200, 100);
        botonera.muestraAmetralladora = Tex("muestraAmetralladora", 200, 100);
        botonera.muestraBazoka = Tex("muestraBazoka", 200, 100);
        botonera.muestraRifle = Tex("muestraRifle", 200, 100);
        var arma = jugador.AddComponent<disparador>();
        arma.bala = Plantilla("bala", "bala", 1);
        arma.bala.AddComponent<balaMovimiento>();
        arma.exploDisparo = Plantilla("fogonazo", "Untagged");
        arma.exploDisparo.AddComponent<desaparecer>();
        arma.misil1 = Plantilla("misil", "misil", 1);
        arma.misil1.AddComponent<balaMovimiento>().soyMisil = true;
        jugador.AddComponent<MovimientoConAcelerometro>().velRotacionHoriz = 10;
        jugador.AddComponent<vibrador>().unaVez = true;

        // el marcador del nivel
        var marcador = new GameObject("marcador").AddComponent<VidasYPuntosPara1Nivel>();
        (marcador.areaWidth, marcador.areaHeight, marcador.puntosParaGanar) = (800, 480, 10000);
        marcador.botiquin = Tex("botiquin", 48, 48);
        marcador.go = Plantilla("ganaste", "Untagged");
        marcador.retry = Plantilla("reintentar", "Untagged");
        var reintentar = marcador.retry.AddComponent<MENUretryONgui>();
        (reintentar.areaWidth, reintentar.areaHeight, reintentar.nivelParaRetry) = (300, 200, "level0");

        // los aviones enemigos, enviados desde adelante
        var avion = Plantilla("avionEnemigo", "avionEnemigo", 40);
        var enemigo = avion.AddComponent<AvionEnemigo>();
        enemigo.velocidadEnem = 8;
        enemigo.explosion = Explosion();
        var canon = avion.AddComponent<DisparadorDeEnemigo>();
        canon.balazo = Plantilla("balaEnemigo", "balaEnemigo", 1);
        canon.balazo.AddComponent<movBalaEnemigo>();
        var enviador = new GameObject("enviador").AddComponent<EnviadorEnemigos>();
        enviador.transform.position = new Vector3(0, 0, 200);
        // LookRotation of (0, 0, -1) yields (0, 1, 0, 0), half a turn about y, so the sender at z
        // = 200 faces the origin, where the player starts.
        enviador.transform.rotation = Quaternion.LookRotation(new Vector3(0, 0, -1));
        enviador.Enemigo1 = enviador.Enemigo2 = enviador.Enemigo3 = avion;
        enviador.Enemigo4 = enviador.Enemigo5 = enviador.Enemigo6 = avion;

        const float paso = 0.02f;
        bool conPistola = false;
        // This Step runs Start and OnGUI so that Host.gui has buttons to find; the second Step is
        // the one whose OnGUI answers the tap.
        Host.Step(paso);
        Tocar("botonAmetralladora", mantener: false);
        Host.Step(paso);
        // At most 6000 frames, which is 120 s of game time if timeScale stays 1.
        for (int cuadro = 1; cuadro <= 120 / paso; cuadro++)
        {
            float segundos = cuadro * paso;
            // se inclina el telefono a un lado y vuelve; se avanza 3 s y se toca el gatillo
            Host.Tilt(segundos > 1 && segundos < 1.5f ? 0.3f : segundos > 1.5f && segundos < 2 ? -0.3f : 0, 0, 0);
            // A hold lasts until Release and is answered only by RepeatButton controls, while a
            // tap lasts one Step.
            if (segundos < 3) Tocar("avanzar", mantener: true);
            else Host.Release();
            // sin balas de ametralladora el gatillo no aparece: se vuelve una vez a la pistola
            bool cambiar = !conPistola && PlayerPrefs.GetInt("balasAmetralladora") == 0;
            Tocar(cambiar ? "botonPistola" : "gatillo", mantener: false);
            conPistola |= cambiar;
            Host.Step(paso);
            if (cuadro % 100 == 0 || GameObject.Find("gano") != null || GameObject.Find("perdio") != null)
            {
                // First throws if no label containing " / " was drawn on the last frame.
                string puntos = Host.gui.First(d => d.kind == "Label" && d.text.Contains(" / ")).text;
                int botiquines = Host.gui.Count(d => d.text == "botiquin");
                // The sound count is cumulative since Reset.
                Console.WriteLine($"{segundos,5:F1} s  puntos {puntos}  botiquines {botiquines}  dinero {PlayerPrefs.GetInt("dinero")}  sonidos {Host.played.Count}");
            }
            if (GameObject.Find("gano") != null) { Console.WriteLine("Ganaste: apareció \"gano\"."); break; }
            if (GameObject.Find("perdio") != null) { Console.WriteLine("Perdiste: apareció \"perdio\"."); break; }
        }
        // LoadLevel only stores the name, so null means no level was asked for.
        Console.WriteLine("Nivel pedido: " + (Application.loadedLevelName ?? "ninguno"));
    }

    // Toca o mantiene el centro del boton que el GUI dibujo en el ultimo cuadro.
    static void Tocar(string boton, bool mantener)
    {
        // When several controls share one name, the last one drawn wins.
        var d = Host.gui.LastOrDefault(x => x.text == boton);
        if (d == null) return;
        // A rect at (10, 20), 128 by 128, is touched at (74, 84); the rects already include any
        // GUILayout area offset.
        float x = d.rect.x + d.rect.width / 2, y = d.rect.y + d.rect.height / 2;
        if (mantener) Host.Hold(x, y);
        else Host.Touch(x, y);
    }
}
