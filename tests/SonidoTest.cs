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
        Assert.Equal((0f, 0f), (escena.volume, menus.volume));
        PlayerPrefs.SetInt("SonidoGeneral", 10);
        menus.volume = escena.volume = 0.5f;
        Host.Step(0.02f);
        Assert.Equal((0.5f, 1f), (escena.volume, menus.volume));
    }
}
