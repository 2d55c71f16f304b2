/*
 * Checks the sound scripts and small helper behaviours. Sounds are requested through static flags
 * on sonidoCamara, and the clips it plays are recorded in Host.played. The volume enablers read
 * the SonidoGeneral preference, and each helper is checked by heading, position or removal after
 * set times.
 */
using UnityEngine;
using Xunit;

public class SonidoTest : Escena
{
    [Fact]
    public void SonidoCamara_CadaPedidoSuenaUnaVezEnLaCamara()
    {
        var camara = Poner<AudioSource>();
        var sonido = camara.gameObject.AddComponent<sonidoCamara>();
        (sonido.sonidoBoton, sonido.sonidoMuerte) = (new AudioClip("boton"), new AudioClip("explosion"));
        var menu = Poner<MENUprincipalONGUI>();
        (menu.play, menu.quit) = (Tex("play"), Tex("quit"));
        Host.Step(0.02f);
        Tocar("play");
        Host.Step(0.02f);
        sonidoCamara.huboMuerte = true;
        Host.Run(0.1f);
        // Each request plays once, in request order, and both flags are cleared afterwards.
        Assert.Equal(new[] { "boton", "explosion" }, Host.played);
        Assert.False(sonidoCamara.botonTocado || sonidoCamara.huboMuerte);
    }

    [Fact]
    public void SonidoGeneral_10SuenaY20Silencia()
    {
        PlayerPrefs.SetInt("SonidoGeneral", 20);
        var escena = Poner<AudioSource>();
        escena.gameObject.AddComponent<SONIDOhabilitador>();
        var menus = Poner<AudioSource>();
        menus.gameObject.AddComponent<HabilitadorSonidoMenus>();
        Host.Step(0.02f);
        // SonidoGeneral 20 silences both sources.
        Assert.Equal((0f, 0f), (escena.volume, menus.volume));
        PlayerPrefs.SetInt("SonidoGeneral", 10);
        menus.volume = escena.volume = 0.5f;
        Host.Step(0.02f);
        // With 10, the scene source keeps its 0.5 while the menu source goes to full volume.
        Assert.Equal((0.5f, 1f), (escena.volume, menus.volume));
    }

    [Fact]
    public void Ayudantes_MiranAlJugadorVuelanYDesaparecenASuTiempo()
    {
        var jugador = Poner<movimientoJugador>("jugador", x: 10);
        var sigue = Poner<SigueJugador>();
        sigue.target = jugador.transform;
        var apunta = Poner<apuntaAjugador>();
        apunta.jugador = jugador.transform;
        var cartel = Poner<cartelApuntaJugador>();
        var avion = Poner<movimientoAvion>();
        var aviso = Poner<avisoMisil>();
        var chispa = Poner<desaparecer>();
        var radio = Poner<radioDeMuerte>();
        Host.Run(0.1f);
        // With the player at x 10, the three aiming helpers face 90 degrees.
        Assert.All(new Component[] { sigue, apunta, cartel }, c => Assert.Equal(90, Rumbo(c), 0.01));
        // The plane has moved to z -1 in 0.1 s, 10 units per second backward.
        Assert.Equal(-1, avion.transform.position.z, 0.01);
        Assert.DoesNotContain(chispa.gameObject, Host.scene);
        Host.Run(0.65f);
        // The missile warning is gone by 0.75 s; the death radius outlasts it but is gone by 1.05
        // s.
        Assert.DoesNotContain(aviso.gameObject, Host.scene);
        Assert.Contains(radio.gameObject, Host.scene);
        Host.Run(0.3f);
        Assert.DoesNotContain(radio.gameObject, Host.scene);
    }
}
