using UnityEngine;
using Xunit;

public class MenusTest : Escena
{
    [Fact]
    public void MenuPrincipal_PlayDeslizaLosBotonesYPideElNivelTras15s()
    {
        var menu = Poner<MENUprincipalONGUI>();
        (menu.play, menu.quit, menu.LuegoIrA) = (Tex("play"), Tex("quit"), "armas");
        Host.Step(0.02f);
        Tocar("play");
        Host.Step(0.02f);
        Assert.True(sonidoCamara.botonTocado);
        Host.Run(1.4f);
        Assert.Null(Application.loadedLevelName);
        Assert.True(Dibujo("play").rect.x < -1000 && Dibujo("quit").rect.x > 1000);
        Host.Run(0.2f);
        Assert.Equal("armas", Application.loadedLevelName);
        Assert.False(Host.quit);
    }

    [Fact]
    public void MenuPrincipal_QuitYEscapeSalen()
    {
        var menu = Poner<MENUprincipalONGUI>();
        (menu.play, menu.quit) = (Tex("play"), Tex("quit"));
        Host.Step(0.02f);
        Tocar("quit");
        Host.Step(0.02f);
        Assert.True(Host.quit);
        Host.quit = false;
        Host.PressKey(KeyCode.Escape);
        Host.Step(0.02f);
        Assert.True(Host.quit);
        Assert.Null(Application.loadedLevelName);
    }
}
