/*
 * Draws the player's touch HUD in a fixed 800 by 480 layout and turns presses into shared static
 * flags that other scripts read: movement, weapon choice, firing and camera tilt. OnGUI selects
 * one of four weapons by toggling their GameObjects and one of four selection flags, then shows
 * that weapon's trigger, crosshair and ammo count, with ammo kept in PlayerPrefs. Update runs the
 * timers that re-arm the pistol and machine-gun triggers after a shot, limits damage to one life
 * per 0.2 s, flashes the blood overlay, raises the altitude alarm and loads the menu on Escape.
 * OnTriggerEnter applies hits from enemy bullets.
 */
using System;
using UnityEngine;

public class BOTONERACAMARA : MonoBehaviour
{
    public GameObject bazoka;
    public GameObject rifle;
    public GameObject ametralladora;
    public GameObject pistola;
    public Texture miraA;
    public Texture miraB;
    public Texture muestraAmetralladora;
    public Texture muestraPistola;
    public Texture muestraRifle;
    public Texture muestraBazoka;
    public Texture botonPistola;
    public Texture botonOJO;
    public GameObject camara3;
    public bool presentar = false;
    public Texture presentaMision;
    public GUISkin menuSkin;
    /// <summary>
    /// Size of the GUILayout area in 800x480 reference units; the GUI matrix scales it along with
    /// everything else.
    /// </summary>
    public float areaWidth;
    public float areaHeight;
    public float cont = 0;
    public float contadorFloat1 = 0;
    public bool habilitoSalida;
    [NonSerialized]
    public static bool deshabilitar;
    [NonSerialized]
    public static bool alarmaMisil;
    public string nivelToLoad;
    public int estadoMira = 0;
    /// <summary>
    /// habBoton, habBotonAMET, habBotonBAZO and habBotonRifle mark the selected weapon. A weapon
    /// button sets its own flag and clears the rest. The pistol and machine-gun flags are also
    /// cleared briefly after each shot, which hides that trigger.
    /// </summary>
    public bool habBotonRifle = false;
    public Texture gatillo;
    public Texture sangre;
    public Texture botonGiroA;
    public Texture botonGiroB;
    public Texture botonSatelite;
    public Texture fuelTexture;
    public Texture botonRifle;
    public Texture botonBazoka;
    public Texture botonAmetra;
    public GameObject bala;
    public bool habBoton = false;
    public bool habContador = false;
    public float contFloat = 0;
    public float contadorAlarmaM = 0;
    public float contF = 0;
    public int cantMisil1Local = 0;
    public int cantMisil2Local = 0;
    public int cantMisil3Local = 0;
    [NonSerialized]
    public static float fuel;
    public Texture botonAvanzarT;
    public bool habAlarmM = false;
    [NonSerialized]
    public static bool meDieron;
    public float posicionVert = 0;
    [NonSerialized]
    public static bool botonAvanzar;
    public bool habBotonAMET = false;
    public bool habContador2 = false;
    public float contFloat2 = 0;
    public bool habBotonBAZO = false;
    /// <summary>
    /// When true, the next enemy bullet costs a life; the hit clears it, and miniCont brings it
    /// back 0.2 s later.
    /// </summary>
    public bool habilitoRestar = false;
    public float contadorcito = 0;
    public bool miniCont = false;
    public Texture miraP;
    public Texture botonAvRoj;

    /// <summary>
    /// Starts with the pistol selected, camara3 off and the forward button shown. It also resets
    /// the statics, which keep their values across scene loads, and sets fuel to 120.
    /// </summary>
    public virtual void Start()
    {
        habBoton = true;
        habBotonRifle = false;
        habBotonBAZO = false;
        habBotonAMET = false;
        camara3.SetActiveRecursively(false);
        botonAvanzar = true;
        habilitoRestar = true;
        presentar = true;
        estadoMira = 0;
        deshabilitar = false;
        habContador = false;
        habContador2 = false;
        fuel = 120;
    }

    public virtual void OnGUI()
    {
        // Scale factors from the 800x480 reference; on a 1600x960 screen both are 2, so a button
        // at x 10 lands at pixel 20.
        float currentWidth = Screen.width / 800F;
        float currentHeight = Screen.height / 480F;
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(currentWidth, currentHeight, 1));
        GUI.skin = menuSkin;
        // Screen.width * 0 is zero, so the area starts slightly left of and above the origin. On
        // 1600x960 the offsets are -1 and -0.1 before the matrix scaling.
        float centeredX = ((Screen.width * 0) - (currentWidth * 0.5F));
        float centeredY = ((Screen.height * 0) - (currentHeight * 0.05F));
        GUILayout.BeginArea(new Rect(centeredX, centeredY, areaWidth, areaHeight));

        // Blood overlay, drawn while Update has the missile alarm active.
        if ((habAlarmM == true))
        {
            GUI.DrawTexture(new Rect(0, 0, sangre.width, sangre.height), sangre, ScaleMode.ScaleToFit);
        }

        if ((botonAvanzar == true))
        {
            // RepeatButton reports true on every frame the finger is held, so the player keeps
            // moving while it is pressed; movimientoJugador clears avanzar after each step. The
            // red texture covers the button only during those frames.
            if (GUI.RepeatButton(new Rect(10, 300, botonAvanzarT.width, botonAvanzarT.height), botonAvanzarT, GUIStyle.none))
            {
                efectoARMA.habilitoEFECTO = true;
                GUI.DrawTexture(new Rect(10, 300, botonAvRoj.width, botonAvRoj.height), botonAvRoj, ScaleMode.ScaleToFit);
                movimientoJugador.avanzar = true;
            }
        }

        // Each weapon button activates its own weapon object, deactivates the other three and sets
        // only its own selection flag; only the rifle also turns camara3 on. Button fires once per
        // click, and each click sets the click-sound flag.
        if (GUI.Button(new Rect(10, 410, (botonPistola.width * 0.5F), (botonPistola.height * 0.5F)), botonPistola, GUIStyle.none))
        {
            sonidoCamara.botonTocado = true;
            habBoton = true;
            habBotonAMET = false;
            habBotonBAZO = false;
            camara3.SetActiveRecursively(false);
            ametralladora.SetActiveRecursively(false);
            bazoka.SetActiveRecursively(false);
            rifle.SetActiveRecursively(false);
            pistola.SetActiveRecursively(true);
            habBotonRifle = false;
        }

        if (GUI.Button(new Rect(90, 410, (botonAmetra.width * 0.5F), (botonAmetra.height * 0.5F)), botonAmetra, GUIStyle.none))
        {
            sonidoCamara.botonTocado = true;
            habBoton = false;
            habBotonAMET = true;
            habBotonBAZO = false;
            camara3.SetActiveRecursively(false);
            ametralladora.SetActiveRecursively(true);
            bazoka.SetActiveRecursively(false);
            rifle.SetActiveRecursively(false);
            pistola.SetActiveRecursively(false);
            habBotonRifle = false;
        }

        if (GUI.Button(new Rect(170, 410, (botonBazoka.width * 0.5F), (botonBazoka.height * 0.5F)), botonBazoka, GUIStyle.none))
        {
            sonidoCamara.botonTocado = true;
            habBoton = false;
            habBotonAMET = false;
            habBotonBAZO = true;
            camara3.SetActiveRecursively(false);
            ametralladora.SetActiveRecursively(false);
            bazoka.SetActiveRecursively(true);
            rifle.SetActiveRecursively(false);
            pistola.SetActiveRecursively(false);
            habBotonRifle = false;
        }

        if (GUI.Button(new Rect(250, 410, (botonRifle.width * 0.5F), (botonRifle.height * 0.5F)), botonRifle, GUIStyle.none))
        {
            sonidoCamara.botonTocado = true;
            habBotonRifle = true;
            habBoton = false;
            habBotonAMET = false;
            habBotonBAZO = false;
            camara3.SetActiveRecursively(true);
            ametralladora.SetActiveRecursively(false);
            bazoka.SetActiveRecursively(false);
            rifle.SetActiveRecursively(true);
            pistola.SetActiveRecursively(false);
        }

        // Pistol: a trigger press fires and hides the trigger, crosshair and preview. They return
        // when Update's 0.7 s timer restores habBoton, and only if the pistol object is still
        // active.
        if ((habBoton == true))
        {
            GUI.DrawTexture(new Rect(400, 5, muestraPistola.width, muestraPistola.height), muestraPistola, ScaleMode.ScaleToFit);
            GUI.DrawTexture(new Rect(320, 180, miraP.width, miraP.height), miraP, ScaleMode.ScaleToFit);

            if (GUI.Button(new Rect(580, 350, gatillo.width, gatillo.height), gatillo, GUIStyle.none))
            {
                disparador.disparar = true;
                sonidoCamara.huboDisparo = true;
                habBoton = false;
                habContador = true;
            }
        }

        // The machine-gun block shows only while ammo is left in PlayerPrefs; at zero the trigger,
        // crosshair and count all disappear.
        if ((habBotonAMET == true && (PlayerPrefs.GetInt("balasAmetralladora") > 0)))
        {
            GUI.DrawTexture(new Rect(320, 180, miraA.width, miraA.height), miraA, ScaleMode.ScaleToFit);
            GUI.Label(new Rect(10, 120, 90, 50), (string.Empty + PlayerPrefs.GetInt("balasAmetralladora")));
            GUI.DrawTexture(new Rect(400, 5, muestraAmetralladora.width, muestraAmetralladora.height), muestraAmetralladora, ScaleMode.ScaleToFit);

            // The trigger can be held, but each shot clears habBotonAMET, so the block vanishes
            // until Update's 0.1 s timer re-enables it. Holding therefore fires about once per 0.1
            // s and spends one round per shot; 30 rounds last roughly three seconds of holding.
            if (GUI.RepeatButton(new Rect(580, 350, gatillo.width, gatillo.height), gatillo, GUIStyle.none))
            {
                PlayerPrefs.SetInt("balasAmetralladora", (PlayerPrefs.GetInt("balasAmetralladora") - 1));
                disparador.disparar = true;
                sonidoCamara.disparoAmetralla = true;
                habBotonAMET = false;
                habContador2 = true;
            }
        }

        // The bazooka and rifle have no cooldown: each click spends one PlayerPrefs round. Once
        // the last round is spent, the block stops drawing on the next frame.
        if ((habBotonBAZO == true && (PlayerPrefs.GetInt("balasBazoka") > 0)))
        {
            GUI.DrawTexture(new Rect(400, 5, muestraBazoka.width, muestraBazoka.height), muestraBazoka, ScaleMode.ScaleToFit);
            GUI.Label(new Rect(10, 120, 90, 50), (string.Empty + PlayerPrefs.GetInt("balasBazoka")));
            GUI.DrawTexture(new Rect(320, 180, miraB.width, miraB.height), miraB, ScaleMode.ScaleToFit);

            if (GUI.Button(new Rect(580, 350, gatillo.width, gatillo.height), gatillo, GUIStyle.none))
            {
                PlayerPrefs.SetInt("balasBazoka", (PlayerPrefs.GetInt("balasBazoka") - 1));
                disparador.dispararM1 = true;
                sonidoCamara.disparoMisil = true;
            }
        }

        // The rifle raises the same shot flags as the pistol, while the bazooka uses dispararM1
        // and the missile sound.
        if ((habBotonRifle == true && (PlayerPrefs.GetInt("balasRifle") > 0)))
        {
            GUI.Label(new Rect(10, 120, 90, 50), (string.Empty + PlayerPrefs.GetInt("balasRifle")));
            GUI.DrawTexture(new Rect(400, 5, muestraRifle.width, muestraRifle.height), muestraRifle, ScaleMode.ScaleToFit);

            if (GUI.Button(new Rect(580, 350, gatillo.width, gatillo.height), gatillo, GUIStyle.none))
            {
                PlayerPrefs.SetInt("balasRifle", (PlayerPrefs.GetInt("balasRifle") - 1));
                disparador.disparar = true;
                sonidoCamara.huboDisparo = true;
            }
        }

        // While held, sets acelerometroCamara.habilitoArribaAbajo for up-down camera control.
        if (GUI.RepeatButton(new Rect(690, 350, botonOJO.width, botonOJO.height), botonOJO, GUIStyle.none))
            acelerometroCamara.habilitoArribaAbajo = true;

        GUILayout.EndArea();
    }

    public virtual void Update()
    {
        posicionVert = transform.position.y;

        // Above a height of 500 the alarm is raised every 0.5 s, so the overlay and sound keep
        // pulsing while the player stays that high.
        if ((posicionVert > 500))
        {
            contF = contF + Time.deltaTime;

            if ((contF > 0.5f))
            {
                alarmaMisil = true;
                contF = 0;
                sonidoCamara.alarmaMisil = true;
            }
        }

        if ((fuel <= 0))
        {
            VidasYPuntosPara1Nivel.vidas = 0;
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape, which is also the Android back key, loads the scene named Menu.
            Application.LoadLevel("Menu");
        }

        // Pistol cooldown: 0.7 s after a shot, habBoton is taken from whether the pistol is
        // active. Switching weapons during the wait therefore does not bring the pistol trigger
        // back.
        if ((habContador == true))
        {
            contFloat = contFloat + Time.deltaTime;

            if ((contFloat > 0.7f))
            {
                contFloat = 0;
                habContador = false;
                habBoton = pistola.activeSelf;
            }
        }

        // Machine-gun cooldown of 0.1 s, restored the same way from ametralladora.
        if ((habContador2 == true))
        {
            contFloat2 = contFloat2 + Time.deltaTime;

            if ((contFloat2 > 0.1f))
            {
                contFloat2 = 0;
                habContador2 = false;
                habBotonAMET = ametralladora.activeSelf;
            }
        }

        // Damage window: 0.2 s after a life is lost, bullets can cost a life again.
        if ((miniCont == true))
        {
            contadorcito = contadorcito + Time.deltaTime;

            if ((contadorcito >= 0.2f))
            {
                contadorcito = 0;
                habilitoRestar = true;
                miniCont = false;
            }
        }

        // Shows the overlay and clears the alarm after more than 0.1 s; a new alarm during that
        // time does not restart the timer.
        if ((alarmaMisil == true))
        {
            habAlarmM = true;
            contadorAlarmaM = contadorAlarmaM + Time.deltaTime;

            if ((contadorAlarmaM > 0.1f))
            {
                contadorAlarmaM = 0;
                alarmaMisil = false;
                habAlarmM = false;
            }
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // Every enemy bullet plays the scream, vibrates and flashes the overlay. A life is taken
        // only when habilitoRestar allows it, so two bullets 0.1 s apart cost one life.
        if ((other.gameObject.tag == "balaEnemigo"))
        {
            sonidoCamara.gritarMuerte = true;
            vibrador.vibrar = true;

            if ((habilitoRestar == true))
            {
                VidasYPuntosPara1Nivel.vidas = VidasYPuntosPara1Nivel.vidas - 1;
                habilitoRestar = false;
                miniCont = true;
            }

            alarmaMisil = true;
        }
    }
}
