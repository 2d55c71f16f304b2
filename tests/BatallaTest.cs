/*
 * Drives the battle scripts frame by frame inside the process. Each test places objects, sets
 * saved ammo, tilt, keys and touches, then advances time with Host.Step or Host.Run. It checks
 * flags, saved values, positions, drawn controls and spawned objects. The tests cover the weapon
 * panel, player hits, flight rotation limits and projectile flight. Static fields keep their
 * values, so tests set the ones they rely on, such as the lives count, before acting.
 */
using UnityEngine;
using Xunit;

public class BatallaTest : Escena
{
    /// <summary>
    /// One 0.02 s step lets the panel draw its first frame of controls, so later lookups and
    /// touches can find them.
    /// </summary>
    static BOTONERACAMARA Botonera()
    {
        var botonera = Armar(Poner<BOTONERACAMARA>("jugador", radio: 1));
        Host.Step(0.02f);
        return botonera;
    }

    [Fact]
    public void Botonera_CambiaDeArmaYElGatilloDisparaLaElegida()
    {
        // Two rounds are saved, so the ammo label reads 2 and a single shot leaves 1.
        PlayerPrefs.SetInt("balasAmetralladora", 2);
        var b = Botonera();
        Assert.False(b.camara3.activeSelf);
        Assert.NotNull(Dibujo("miraP"));
        Tocar("botonAmetra");
        Host.Step(0.02f);
        Assert.Equal((true, false, false, false), (b.ametralladora.activeSelf, b.pistola.activeSelf, b.bazoka.activeSelf, b.rifle.activeSelf));
        Assert.NotNull(Dibujo("miraA"));
        Assert.NotNull(Dibujo("2"));
        Tocar("gatillo");
        Host.Step(0.02f);
        // The trigger raises the static disparador.disparar and the machine-gun sound flag, and
        // spends one saved round.
        Assert.True(disparador.disparar && sonidoCamara.disparoAmetralla);
        Assert.Equal(1, PlayerPrefs.GetInt("balasAmetralladora"));
        Tocar("botonRifle");
        Host.Step(0.02f);
        // The rifle shows camara3 and hides the machine gun and its sight.
        Assert.Equal((true, true, false), (b.camara3.activeSelf, b.rifle.activeSelf, b.ametralladora.activeSelf));
        Assert.Null(Dibujo("miraA"));
        Host.PressKey(KeyCode.Escape);
        Host.Step(0.02f);
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void Botonera_PistolaEsperaSieteDecimasEntreDisparos()
    {
        PlayerPrefs.SetInt("balasAmetralladora", 5);
        Botonera();
        Tocar("gatillo");
        Host.Step(0.02f);
        Assert.True(disparador.disparar && sonidoCamara.huboDisparo);
        // The pistol trigger is still hidden 0.62 s after the shot and is back by 0.82 s, which
        // brackets the seven-tenths wait.
        Host.Run(0.6f);
        Assert.Null(Dibujo("gatillo"));
        Host.Run(0.2f);
        Assert.NotNull(Dibujo("gatillo"));
        // Al terminar la espera no vuelve el arma si ya se eligio otra.
        Tocar("gatillo");
        Host.Step(0.02f);
        Tocar("botonAmetra");
        // 0.8 s is past the wait, and the pistol sight stays away because the machine gun was
        // chosen meanwhile.
        Host.Run(0.8f);
        Assert.Null(Dibujo("miraP"));
        Tocar("gatillo");
        Host.Step(0.02f);
        Tocar("botonPistola");
        Host.Run(0.2f);
        Assert.Null(Dibujo("miraA"));
    }

    [Fact]
    public void Botonera_AmetralladoraMantenidaGastaUnaBalaCadaDecima()
    {
        // Holding the trigger for 1.2 s in 0.02 s steps spends 9 to 11 rounds, about one per
        // tenth, allowing for where the tenths fall.
        PlayerPrefs.SetInt("balasAmetralladora", 50);
        Botonera();
        Tocar("botonAmetra");
        Host.Step(0.02f);
        Tocar("gatillo", mantener: true);
        Host.Run(1.2f);
        Assert.InRange(50 - PlayerPrefs.GetInt("balasAmetralladora"), 9, 11);
    }

    [Fact]
    public void Botonera_BazokaLanzaUnMisilYRifleUnaBalaPorBala()
    {
        // Two missiles and one rifle round are saved, so the two trigger pulls leave 1 and 0; the
        // bazooka raises dispararM1, not disparar.
        PlayerPrefs.SetInt("balasBazoka", 2);
        PlayerPrefs.SetInt("balasRifle", 1);
        Botonera();
        Tocar("botonBazoka");
        Host.Step(0.02f);
        Tocar("gatillo");
        Host.Step(0.02f);
        Assert.True(disparador.dispararM1 && sonidoCamara.disparoMisil && !disparador.disparar);
        Assert.Equal(1, PlayerPrefs.GetInt("balasBazoka"));
        Tocar("botonRifle");
        Host.Step(0.02f);
        Tocar("gatillo");
        Host.Step(0.02f);
        Assert.True(disparador.disparar && sonidoCamara.huboDisparo);
        Assert.Equal(0, PlayerPrefs.GetInt("balasRifle"));
    }

    [Fact]
    public void Botonera_SinBalasNoHayGatillo()
    {
        // No ammo is saved, so each count reads 0 and no trigger is drawn; a raw touch at (630,
        // 380) fires nothing either.
        Botonera();
        foreach (var arma in new[] { "botonAmetra", "botonBazoka", "botonRifle" })
        {
            Tocar(arma);
            Host.Step(0.02f);
            Host.Touch(630, 380);
            Host.Step(0.02f);
            Assert.Null(Dibujo("gatillo"));
        }
        Assert.False(disparador.disparar || disparador.dispararM1);
    }

    [Fact]
    public void Botonera_AvanzarMueveElAvionYSacudeElArmaYElOjoDejaInclinarLaVista()
    {
        var b = Botonera();
        // With velocidad 10, one second of holding forward moves the player 9.5 to 10 along z. It
        // also shakes the weapon and keeps the view tilt at 0. Holding the eye stops forward
        // motion and lets the view pitch past 30 degrees in half a second.
        b.gameObject.AddComponent<movimientoJugador>().velocidad = 10;
        var arma = Poner<efectoARMA>();
        var vista = Poner<acelerometroCamara>();
        vista.veloRotaVert = 20;
        Host.Tilt(0, 0, -1);
        Tocar("botonAvanzarT", mantener: true);
        Host.Run(1);
        Assert.InRange(b.transform.position.z, 9.5f, 10);
        Assert.NotEqual(0, arma.transform.position.y);
        Assert.Equal(0, vista.rotacionV);
        Host.Release();
        Tocar("botonOJO", mantener: true);
        Host.Run(0.5f);
        Assert.InRange(b.transform.position.z, 9.5f, 10);
        Assert.True(vista.rotacionV > 30);
    }

    [Fact]
    public void Jugador_BalaEnemigaQuitaUnaVidaNoDosEn02sYPrendeLaAlarma()
    {
        var b = Botonera();
        // Lives start at 5. A second bullet one step later takes nothing. A third bullet, after
        // the blood overlay clears 0.2 s later, takes one more and leaves 3.
        VidasYPuntosPara1Nivel.vidas = 5;
        Objeto("balaEnemigo", 0);
        Host.Step(0.02f);
        Assert.Equal(4, VidasYPuntosPara1Nivel.vidas);
        Assert.True(vibrador.vibrar && sonidoCamara.gritarMuerte);
        Objeto("balaEnemigo", 0.5f);
        Host.Step(0.02f);
        Assert.Equal(4, VidasYPuntosPara1Nivel.vidas);
        Assert.NotNull(Dibujo("sangre"));
        Host.Run(0.2f);
        Assert.Null(Dibujo("sangre"));
        Objeto("balaEnemigo", -0.5f);
        Host.Step(0.02f);
        Assert.Equal(3, VidasYPuntosPara1Nivel.vidas);
    }

    [Fact]
    public void Jugador_VolarSobre500SuenaLaAlarmaDeMisil()
    {
        var b = Botonera();
        // A height of 500 keeps the missile alarm off, while 501 sets it within 0.52 s.
        b.transform.position = new Vector3(0, 500, 0);
        Host.Run(1);
        Assert.False(sonidoCamara.alarmaMisil);
        b.transform.position = new Vector3(0, 501, 0);
        Host.Run(0.52f);
        Assert.True(sonidoCamara.alarmaMisil);
    }

    [Theory]
    [InlineData("misilEnemigo", "huboMuerte")]
    [InlineData("campoMinado", "exploLejos")]
    public void Jugador_MisilEnemigoOMinaExplotanYMatanTras05s(string tag, string sonido)
    {
        // A mine or enemy missile gives one explosion at once, with vibration and the named sound
        // flag. Lives are still 5 after 0.48 s and 0 after about 1.04 s.
        var jugador = Armar(Poner<movimientoJugador>("jugador", radio: 1));
        VidasYPuntosPara1Nivel.vidas = 5;
        Objeto(tag, 0);
        Host.Step(0.02f);
        Assert.Equal(1, Cuantos("explosion"));
        Assert.True(vibrador.vibrar && (bool)typeof(sonidoCamara).GetField(sonido).GetValue(null));
        Host.Run(0.46f);
        Assert.Equal(5, VidasYPuntosPara1Nivel.vidas);
        Host.Run(0.56f);
        Assert.Equal(0, VidasYPuntosPara1Nivel.vidas);
    }

    [Fact]
    public void Jugador_RadioDeMuerteQuitaUnaVidaYUnObstaculoEscondeAvanzar()
    {
        var b = Botonera();
        b.gameObject.AddComponent<movimientoJugador>();
        VidasYPuntosPara1Nivel.vidas = 5;
        // The death radius takes one life. An obstacle 1 unit ahead hides the forward button until
        // it is moved 50 units away.
        Objeto("radioDeMuerte", 0);
        Host.Step(0.02f);
        Assert.Equal(4, VidasYPuntosPara1Nivel.vidas);
        Assert.True(vibrador.vibrar);
        var obstaculo = Objeto("obstaculo", 1);
        Host.Run(0.04f);
        Assert.Null(Dibujo("botonAvanzarT"));
        obstaculo.transform.position = new Vector3(0, 0, 50);
        Host.Step(0.02f);
        Assert.NotNull(Dibujo("botonAvanzarT"));
    }

    [Fact]
    public void Vibrador_UnGolpeVibraUnaVezPorRafagaDe15s()
    {
        // Hits at about 0 and 0.6 s give one vibration, and a hit at about 1.7 s gives the second,
        // so the window ends between 1.1 and 1.7 s after the first.
        Botonera().gameObject.AddComponent<vibrador>().unaVez = true;
        Objeto("balaEnemigo", 0);
        Host.Run(0.1f);
        Assert.Equal(1, Host.vibrations);
        Host.Run(0.5f);
        Objeto("balaEnemigo", 0);
        Host.Run(0.5f);
        Assert.Equal(1, Host.vibrations);
        Host.Run(0.6f);
        Objeto("balaEnemigo", 0);
        Host.Run(0.1f);
        Assert.Equal(2, Host.vibrations);
    }

    [Fact]
    public void Vuelo_InclinarOLasTeclasGiranElAvion()
    {
        var avion = Poner<MovimientoConAcelerometro>();
        // Headings are compared after rounding to one decimal. Tilt 0.5 for a second gives 70, and
        // tilt 0.1 for another second adds 10. The q key with no tilt then takes the heading to
        // 10.
        avion.velRotacionHoriz = 10;
        Host.Tilt(0.5f, 0, 0);
        Host.Run(1);
        Assert.Equal(70, Rumbo(avion), 1);
        Host.Tilt(0.1f, 0, 0);
        Host.Run(1);
        Assert.Equal(80, Rumbo(avion), 1);
        Host.Tilt(0, 0, 0);
        Host.Keys("q");
        Host.Run(1);
        Assert.Equal(10, Rumbo(avion), 1);
    }

    [Fact]
    public void Vuelo_LaVistaYElLadeoQuedanDentroDeSusLimites()
    {
        var vista = Poner<acelerometroCamara>();
        vista.veloRotaVert = 20;
        var camara = Poner<MovCamaraAcelerometro>();
        var giro = Poner<EfectoGiroAvion>();
        var contenedor = Poner<contenedorCamaraMov>();
        // 400 steps of 0.02 s give 8 seconds, enough to reach every limit; habilitoArribaAbajo is
        // set again before each step.
        void Volar(float inclinacion, params string[] teclas)
        {
            Host.Tilt(0, inclinacion, inclinacion);
            Host.Keys(teclas);
            for (int i = 0; i < 400; i++)
            {
                acelerometroCamara.habilitoArribaAbajo = true;
                Host.Step(0.02f);
            }
        }
        Volar(-1);
        // Each range allows one frame past its limit, which is 0.4 at 20 degrees per second for
        // the camera and the container.
        Assert.InRange(vista.rotacionV, 50, 51.6f);
        Assert.InRange(camara.rotacion, 10, 10.4f);
        Assert.InRange(giro.rotacionH, 30, 30.8f);
        Assert.InRange(contenedor.rotacion, 30, 30.4f);
        Volar(1, "a");
        Assert.InRange(vista.rotacionV, -51.6f, -50);
        // With a held and the tilt both pitching down, MovCamaraAcelerometro moves 0.8 a frame, so
        // it may end as low as -20.8.
        Assert.InRange(camara.rotacion, -20.8f, -20);
        Assert.InRange(giro.rotacionH, -30.8f, -30);
        Assert.InRange(contenedor.rotacion, -30.4f, -30);
    }

    [Fact]
    public void Vuelo_LaCamaraSeguidoraSigueLaPosicionDelAvion()
    {
        var seguidor = Armar(Poner<seguidorDeJugadorCamara>());
        var jugador = Poner<movimientoJugador>("jugador", 3, 4, 5);
        // After 0.04 s the follower stands at the player's (3, 4, 5) and its camara is inactive.
        Host.Run(0.04f);
        Assert.Equal((3f, 4f, 5f), (seguidor.transform.position.x, seguidor.transform.position.y, seguidor.transform.position.z));
        Assert.False(seguidor.camara.activeSelf);
    }

    [Fact]
    public void Disparos_ElDisparoCreaBalaYFogonazoDondeEstaElArma()
    {
        var arma = Armar(Poner<disparador>(x: 5));
        arma.bala.AddComponent<balaMovimiento>();
        arma.exploDisparo.AddComponent<desaparecer>();
        // One shot spawns a bullet named Disparo and a flash named explo at the arm's x of 5, and
        // clears the flag. The flash is gone within 0.1 s, while the bullet at 100 per second sits
        // near z 10.
        disparador.disparar = true;
        Host.Step(0.02f);
        Assert.Equal((1, 1), (Cuantos("Disparo"), Cuantos("explo")));
        Assert.Equal(5, GameObject.Find("Disparo").transform.position.x);
        Assert.False(disparador.disparar);
        Host.Run(0.1f);
        Assert.Equal(0, Cuantos("explo"));
        Assert.InRange(GameObject.Find("Disparo").transform.position.z, 9, 11);
        // dispararM1 adds a missile, and disparador2 with the same bullet prefab adds a second
        // Disparo.
        disparador.dispararM1 = true;
        Poner<disparador2>().bala = arma.bala;
        disparador2.disparar2 = true;
        Host.Step(0.02f);
        Assert.Equal((1, 2), (Cuantos("DisparoM1"), Cuantos("Disparo")));
    }

    [Fact]
    public void Disparos_BalasYMisilesVuelanASuVelocidadYDuranSuTiempo()
    {
        var pistola = Poner<balaMovimiento>();
        var metralla = Poner<balaMovimiento>();
        metralla.soyBalaAmetrallador = true;
        var misil = Poner<balaMovimiento>();
        misil.soyMisil = true;
        // After one second a plain shot is at z 100, a machine-gun shot at 120 and a missile at
        // 30. At 2.1 s only the machine-gun shot is gone, and at 3.1 s nothing remains.
        Host.Run(1);
        Assert.Equal(100, pistola.transform.position.z, 0.01);
        Assert.Equal(120, metralla.transform.position.z, 0.01);
        Assert.Equal(30, misil.transform.position.z, 0.01);
        Host.Run(1.1f);
        Assert.Equal((true, false, true), (Host.scene.Contains(pistola.gameObject), Host.scene.Contains(metralla.gameObject), Host.scene.Contains(misil.gameObject)));
        Host.Run(1);
        Assert.Empty(Host.scene);
    }

    [Fact]
    public void Disparos_MisilQueTocaUnObstaculoExplotaYDejaRadioDeMuerte()
    {
        var misil = Armar(Poner<balaMovimiento>(radio: 1));
        misil.soyMisil = true;
        var enemigo = Armar(Poner<balaMovimiento>(x: 100, radio: 1));
        (enemigo.soyMisil, enemigo.soyMisilEnemigo) = (true, true);
        // Both missiles get an obstacle 5 ahead, but only the player missile spawns explotarr and
        // radioDeMuerte. After its 1-second delay it is gone, while the enemy missile, still
        // within its 3 seconds, remains.
        Objeto("obstaculo", 5);
        Objeto("obstaculo", 5).transform.position = new Vector3(100, 0, 5);
        Host.Run(0.2f);
        Assert.Equal((1, 1), (Cuantos("explotarr"), Cuantos("radioDeMuerte")));
        Assert.True(sonidoCamara.exploLejos);
        Host.Run(1);
        Assert.DoesNotContain(misil.gameObject, Host.scene);
        Assert.Contains(enemigo.gameObject, Host.scene);
    }

    [Fact]
    public void Disparos_MisilInteligenteGiraHaciaElAvionEnemigoQueEntraEnSuAlcance()
    {
        var misil = Poner<balaMovimiento>(radio: 30);
        misil.soyMisilInteligente = true;
        misil.gameObject.AddComponent<misilInteligente>();
        Objeto("avionEnemigo", 0).transform.position = new Vector3(20, 0, 60);
        // After 0.2 s the missile still heads straight. By 0.4 s following is enabled and the
        // heading has turned past 20 degrees. A nube placed at the missile's spot leaves the
        // target on the enemy plane.
        Host.Run(0.2f);
        Assert.Equal(0, Rumbo(misil), 0.01);
        Host.Run(0.2f);
        Assert.True(balaMovimiento.habilitoSeguimiento);
        Assert.True(Rumbo(misil) > 20);
        Objeto("nube", 0).transform.position = misil.transform.position;
        Host.Step(0.02f);
        Assert.Equal("avionEnemigo", misilInteligente.hubicacionEnemigo.gameObject.tag);
    }
}
