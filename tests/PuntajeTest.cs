/*
 * Checks the pickups, the pointer aimed at them and the two scoreboards. A pickup is a fuelScript
 * whose type is a public bool flag set by reflection. Scoreboard state lives in statics such as
 * VidasYPuntosPara1Nivel.puntos and vidas, which cases set directly before stepping.
 */
using UnityEngine;
using Xunit;

public class PuntajeTest : Escena
{
    [Fact]
    public void Premios_AlTocarlosElJugadorDanVidaDineroOMunicionYDesaparecen()
    {
        VidasYPuntosPara1Nivel.vidas = 3;
        PlayerPrefs.SetInt("dinero", 100);
        var tipos = new[] { "soyMedicina", "soyDinero", "soyAmetralladora", "soyBazoka", "soyRifle" };
        // Each pickup gets one type flag and sits 10 units further along z.
        for (int i = 0; i < tipos.Length; i++)
            typeof(fuelScript).GetField(tipos[i]).SetValue(Poner<fuelScript>(z: i * 10, radio: 1), true);
        Objeto("enemigo", 0);
        Host.Step(0.02f);
        // An enemy overlapping the first pickup collects nothing, so all five remain.
        Assert.Equal(5, Cuantos("fuelScript"));
        var jugador = Objeto("jugador", 0);
        for (int i = 0; i < tipos.Length; i++)
        {
            jugador.transform.position = new Vector3(0, 0, i * 10);
            Host.Step(0.02f);
        }
        // Medicine adds one life, 3 to 4, and money adds 500, 100 to 600.
        Assert.Equal((4, 600), (VidasYPuntosPara1Nivel.vidas, PlayerPrefs.GetInt("dinero")));
        // The ammo pickups give 30 machine-gun, 2 bazooka and 5 rifle bullets, and the button
        // sound flag is raised.
        Assert.Equal((30, 2, 5), (PlayerPrefs.GetInt("balasAmetralladora"), PlayerPrefs.GetInt("balasBazoka"), PlayerPrefs.GetInt("balasRifle")));
        Assert.True(sonidoCamara.botonTocado);
        Assert.Equal(0, Cuantos("fuelScript"));
    }

    [Fact]
    public void Premios_GiraYElSenaladorLoApunta()
    {
        var premio = Poner<fuelScript>(x: 10);
        var senalador = Poner<senaladorFuel>();
        Host.Step(0.02f);
        // The pickup at x 10 puts the pointer's heading at 90 degrees.
        Assert.Equal(90, Rumbo(senalador), 0.01);
        Assert.NotEqual(0, premio.transform.rotation.x);
    }

    static void Marcador()
    {
        // The win goal is 10000 points.
        Armar(Poner<VidasYPuntosPara1Nivel>()).puntosParaGanar = 10000;
        Host.Step(0.02f);
    }

    [Fact]
    public void Marcador_MuestraPuntosSobreLaMetaYUnBotiquinPorVida()
    {
        Marcador();
        Assert.NotNull(Dibujo("0 / 10000"));
        VidasYPuntosPara1Nivel.puntos = 5000;
        for (int vidas = 5; vidas >= 1; vidas--)
        {
            VidasYPuntosPara1Nivel.vidas = vidas;
            Host.Step(0.02f);
            // One botiquin is drawn per life, from 5 down to 1.
            Assert.Equal(vidas, Host.gui.FindAll(d => d.text == "botiquin").Count);
        }
        Assert.NotNull(Dibujo("5000 / 10000"));
    }

    [Fact]
    public void Marcador_PasarLaMetaGuardaElRecordYHaceAparecerGano()
    {
        PlayerPrefs.SetInt("record", 10002);
        Marcador();
        VidasYPuntosPara1Nivel.puntos = 10000;
        Host.Step(0.02f);
        // Exactly 10000 is not enough; gano appears only above the goal.
        Assert.Null(GameObject.Find("gano"));
        VidasYPuntosPara1Nivel.puntos = 10001;
        Host.Step(0.02f);
        Assert.NotNull(GameObject.Find("gano"));
        // At 10001 the higher record of 10002 is kept.
        Assert.Equal(10002, PlayerPrefs.GetInt("record"));
        VidasYPuntosPara1Nivel.puntos = 10003;
        Host.Run(0.1f);
        // 10003 replaces the record, and later frames add no second gano.
        Assert.Equal((1, 10003), (Cuantos("gano"), PlayerPrefs.GetInt("record")));
    }

    [Fact]
    public void Marcador_SinVidasDestruyeLosEnviadoresApagaLosControlesYApareceperdioUnaVez()
    {
        var enviadores = new Component[] { Armar(Poner<EnviadorEnemigos>()), Armar(Poner<EnviadorEnemigos2>()) };
        Marcador();
        VidasYPuntosPara1Nivel.vidas = -4;
        Host.Run(0.1f);
        // Lives of -4 are reset to 0, and one perdio appears within 0.1 s.
        Assert.Equal((0, 1), (VidasYPuntosPara1Nivel.vidas, Cuantos("perdio")));
        Assert.True(BOTONERACAMARA.deshabilitar);
        Assert.DoesNotContain(enviadores[0].gameObject, Host.scene);
        Assert.DoesNotContain(enviadores[1].gameObject, Host.scene);
    }

    [Fact]
    public void MarcadorViejo_MuestraPuntosYVidasYGuardaElRecord()
    {
        PlayerPrefs.SetInt("record", 100);
        Poner<VidasYpuntosViejo>();
        VidasYpuntosViejo.puntos = 50;
        Host.Step(0.02f);
        // 50 is below the record of 100, so the record is kept; 150 then replaces it.
        Assert.Equal(100, PlayerPrefs.GetInt("record"));
        VidasYpuntosViejo.puntos = 150;
        Host.Step(0.02f);
        Assert.Equal(150, PlayerPrefs.GetInt("record"));
        Assert.NotNull(Dibujo("150 Points        5 - lives"));
    }
}
