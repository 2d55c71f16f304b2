/*
 * Drives the enemy, enemy-fire and wave-spawner scripts through the Host simulation and checks
 * hits, movement, firing cadence and spawn schedules. Each case places objects with Poner or
 * Objeto and fills inspector fields with Armar. It then advances time with Host.Run or Host.Step
 * and reads positions, PlayerPrefs, static flags and name counts. The scripts share statics, so
 * each case relies on Escena's constructor resetting the scene, the boolean statics and the
 * points.
 */
using UnityEngine;
using Xunit;

public class EnemigosTest : Escena
{
    [Fact]
    public void AvionEnemigo_UnMisilLoDerribaConExplosionDineroPuntosYSonido()
    {
        // The player sits 100 units behind, so only the missile at the origin overlaps the plane's
        // radius-2 sphere.
        Poner<movimientoJugador>("jugador", z: -100);
        // Armar gives the plane's empty GameObject fields templates made from their field names,
        // so the explosions it spawns can be counted by name.
        var avion = Armar(Poner<AvionEnemigo>("avionEnemigo", radio: 2));
        PlayerPrefs.SetInt("dinero", 1000);
        Objeto("misil", 0);
        Host.Run(0.04f);
        // Money starts at 1000, so the expected 201000 means one kill is worth 200000 money plus
        // 5000 points.
        Assert.Equal((201000, 5000), (PlayerPrefs.GetInt("dinero"), VidasYPuntosPara1Nivel.puntos));
        Assert.True(sonidoCamara.huboMuerte);
        // A single kill is expected to leave two explotaa copies.
        Assert.Equal(2, Cuantos("explotaa"));
        Assert.DoesNotContain(avion.gameObject, Host.scene);
    }

    [Fact]
    public void AvionEnemigo_UnaBalaQuitaUnaDeSusQuinceVidas()
    {
        Poner<movimientoJugador>("jugador", z: -100);
        var avion = Armar(Poner<AvionEnemigo>("avionEnemigo", radio: 2));
        Objeto("bala", 0);
        Host.Run(0.04f);
        // One bullet takes the plane from 15 lives to 14 and spawns no explosion.
        Assert.Equal(14, avion.vidas);
        Assert.Equal(0, Cuantos("explotaa"));
    }

    [Fact]
    public void AvionEnemigo_AvanzaGiraHaciaElJugadorYTrasPasarCercaLoDeja5s()
    {
        // The player is at x 100 and the plane at the origin, so the direct heading is 90 degrees;
        // a heading above 30 after one second shows the plane has turned toward the player.
        var jugador = Poner<movimientoJugador>("jugador", x: 100, radio: 1);
        var avion = Poner<AvionEnemigo>("avionEnemigo", radio: 1);
        avion.velocidadEnem = 10;
        Host.Run(1);
        Assert.True(Rumbo(avion) > 30);
        Assert.True(avion.transform.position.z > 5);
        // Putting the player on the plane for one step counts as passing close. The player then
        // goes to x -100, which would pull the heading below its current value.
        jugador.transform.position = avion.transform.position;
        Host.Step(0.02f);
        jugador.transform.position = new Vector3(-100, 0, 0);
        float rumbo = Rumbo(avion);
        // The heading holds through 4.9 s and only drops after 5.1 s, so the plane ignores the
        // player for about five seconds.
        Host.Run(4.9f);
        Assert.Equal(rumbo, Rumbo(avion));
        Host.Run(0.2f);
        Assert.True(Rumbo(avion) < rumbo);
    }

    [Fact]
    public void Terrestre_UnMisilLoDestruyeConExplosionDineroPuntosYSonido()
    {
        var terrestre = Armar(Poner<enemigoTerrestre1>(radio: 1));
        Objeto("misil", 0);
        Host.Run(0.04f);
        // A ground kill gives 1000 money and 1000 points and raises the low death-cry flag instead
        // of huboMuerte.
        Assert.Equal((1000, 1000), (PlayerPrefs.GetInt("dinero"), VidasYPuntosPara1Nivel.puntos));
        Assert.True(sonidoCamara.gritarMuerteBajo);
        Assert.Equal(1, Cuantos("explotaa"));
        Assert.DoesNotContain(terrestre.gameObject, Host.scene);
    }

    [Fact]
    public void Terrestre_ElMovilAvanzaUnaBalaLeQuitaUnaDeVeinteYSeVaTras120s()
    {
        var terrestre = Poner<enemigoTerrestre1>(radio: 1);
        terrestre.soyMovil = true;
        Host.Run(10);
        // The mobile ground enemy covers 20 units of z in 10 s, which is 2 units per second.
        Assert.Equal(20, terrestre.transform.position.z, 0.01);
        Objeto("bala", 20);
        Host.Step(0.02f);
        Assert.Equal(19, terrestre.vidasEnemigo);
        // Elapsed time here is 119.52 s with the enemy still present; after the next run it is
        // 120.52 s, and the enemy must be gone.
        Host.Run(109.5f, 0.1f);
        Assert.Contains(terrestre.gameObject, Host.scene);
        Host.Run(1, 0.1f);
        Assert.DoesNotContain(terrestre.gameObject, Host.scene);
    }

    [Fact]
    public void FuegoEnemigo_DisparaCada2sMientrasElJugadorEstaEnSuAlcance()
    {
        Armar(Poner<DisparadorDeEnemigo>(radio: 20));
        var jugador = Objeto("jugador", 10);
        // The player at z 10 is inside the radius-20 range. One bullet appears by 0.6 s and a
        // second 2 s later, and none come after the player moves to z 100.
        Host.Run(0.6f);
        Assert.Equal(1, Cuantos("bala"));
        Host.Run(2);
        Assert.Equal(2, Cuantos("bala"));
        jugador.transform.position = new Vector3(0, 0, 100);
        Host.Run(5);
        Assert.Equal(2, Cuantos("bala"));
    }

    [Fact]
    public void FuegoEnemigo_ElTerrestreDisparaCada25s()
    {
        Armar(Poner<DisparadorDeEnemigo>(radio: 20)).soyDisparadorTerrestre = true;
        Objeto("jugador", 10);
        // The first bullet appears by 3.4 s and the second between 3.4 and 3.6 s.
        Host.Run(3.4f);
        Assert.Equal(1, Cuantos("bala"));
        Host.Run(0.2f);
        Assert.Equal(2, Cuantos("bala"));
    }

    [Fact]
    public void FuegoEnemigo_LaBalaVuela2sYDesapareceAlTocarAlJugador()
    {
        var bala = Poner<movBalaEnemigo>(radio: 0.5f);
        var lejos = Poner<movBalaEnemigo>(x: 50, radio: 0.5f);
        Objeto("jugador", 10);
        // The far bullet is at z 47.5 after 1.9 s, so bullets fly at 25 units per second. The near
        // one closes the 8.5-unit gap left by radii 0.5 and 1 in about 0.34 s, before this 0.4 s
        // check.
        Host.Run(0.4f);
        Assert.DoesNotContain(bala.gameObject, Host.scene);
        Host.Run(1.5f);
        Assert.Equal(47.5f, lejos.transform.position.z, 0.01);
        Host.Run(0.2f);
        // The far bullet is gone by 2.1 s, so a bullet lives about two seconds.
        Assert.DoesNotContain(lejos.gameObject, Host.scene);
    }

    [Fact]
    public void Oleadas_EnviadorEnemigosMandaSusSeisYEmpiezaDeNuevo()
    {
        Armar(Poner<EnviadorEnemigos>()).inicioEn = 1;
        // The cumulative times are 1.1, 11.1, 16.1, 21.1, 26.1, 36.1, 45.9 and 46.1 s. The sixth
        // frutaa arrives by 36.1 s, and the seventh, after the restart, comes between 45.9 and
        // 46.1 s.
        var esperados = new[] { (1.1f, 1), (10, 2), (5, 3), (5, 4), (5, 5), (10, 6), (9.8f, 6), (0.2f, 7) };
        foreach (var (segundos, cuantos) in esperados)
        {
            Host.Run(segundos);
            Assert.Equal(cuantos, Cuantos("frutaa"));
        }
    }

    [Fact]
    public void Oleadas_LosEnviadoresDosYTresSiguenSuHorario()
    {
        Armar(Poner<EnviadorEnemigos2>());
        Armar(Poner<EnviadorEnemigos3>()).empezarApartir = 5;
        // The cumulative times for both spawners together are 12.1, 17.1, 36.1, 41.1, 50.1, 55.1,
        // 82.1 and 92.1 s.
        var esperados = new[] { (12.1f, 1), (5, 2), (19, 3), (5, 4), (9, 5), (5, 6), (27, 7), (10, 8) };
        foreach (var (segundos, cuantos) in esperados)
        {
            Host.Run(segundos, 0.1f);
            Assert.Equal(cuantos, Cuantos("frutaa"));
        }
    }

    [Fact]
    public void Oleadas_AvionesCada120sYLosTerrestresEsperanSiHayUnEnemigoEnSuArea()
    {
        Armar(Poner<enviadorAviones>());
        // This spawner's radius-5 area at the origin is what the enemy at z 0 will occupy.
        var quieto = Armar(Poner<enviadorTerrestres>(radio: 5));
        (quieto.terrestreQuieto, quieto.tiempoHastaEnvio) = (true, 10);
        Armar(Poner<enviadorTerrestres>(x: 100, radio: 5)).tiempoHastaEnvio = 10;
        Host.Step(0.1f);
        Assert.Equal((1, 1), (Cuantos("terrestre"), Cuantos("terrestreN")));
        var enemigo = Objeto("enemigo", 0);
        Host.Run(30, 0.1f);
        // At 30.1 s the blocked spawner still has one terrestre, while the free one has sent four
        // terrestreN.
        Assert.Equal((1, 4), (Cuantos("terrestre"), Cuantos("terrestreN")));
        enemigo.transform.position = new Vector3(0, 0, 50);
        // Moving the enemy to z 50 clears the area, and a second terrestre follows within 14 s.
        Host.Run(14, 0.1f);
        Assert.Equal(2, Cuantos("terrestre"));
        // At 119.8 s in total there is no plane; at 120.0 s there is one.
        Host.Run(75.7f, 0.1f);
        Assert.Equal(0, Cuantos("avionEnemigo"));
        Host.Run(0.2f, 0.1f);
        Assert.Equal(1, Cuantos("avionEnemigo"));
    }

    [Fact]
    public void Oleadas_ElEnviadorMovilVuelveAlInicioAlFinDelEscenario()
    {
        var enviador = Poner<EnviadorEnemigosMov>(radio: 1);
        Host.Run(2);
        // The mobile spawner drifts along +x at one unit per second.
        Assert.Equal(2, enviador.transform.position.x, 0.01);
        Objeto("FinEscenario", 0).transform.position = enviador.transform.position;
        // One step in contact with FinEscenario sets its x to exactly 194.3715.
        Host.Step(0.02f);
        Assert.Equal(194.3715f, enviador.transform.position.x);
    }
}
