/*
 * Checks the menu scripts through drawn GUI and simulated input: the main menu, weapon shop, level
 * picker, retry screen, overlay and tilt display. Tocar finds a drawn element by its text, usually
 * a texture Armar named after its field, and touches its center. A Host.Step must therefore draw
 * the GUI before any touch. Results are read from Application.loadedLevelName, Host.quit,
 * PlayerPrefs and what was drawn.
 */
using UnityEngine;
using Xunit;

public class MenusTest : Escena
{
    [Fact]
    public void MenuPrincipal_PlayDeslizaLosBotonesYPideElNivelTras15s()
    {
        var menu = Armar(Poner<MENUprincipalONGUI>());
        menu.LuegoIrA = "armas";
        // One step draws the buttons, and Tocar needs their rects in Host.gui.
        Host.Step(0.02f);
        Tocar("play");
        Host.Step(0.02f);
        Assert.True(sonidoCamara.botonTocado);
        // At 1.44 s no level is loaded yet, with play slid past x -1000 and quit past x 1000. By
        // 1.64 s the level named in LuegoIrA is loaded.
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
        Armar(Poner<MENUprincipalONGUI>());
        Host.Step(0.02f);
        Tocar("quit");
        Host.Step(0.02f);
        Assert.True(Host.quit);
        // Clearing the quit flag lets Escape show on its own that it quits.
        Host.quit = false;
        Host.PressKey(KeyCode.Escape);
        Host.Step(0.02f);
        Assert.True(Host.quit);
        Assert.Null(Application.loadedLevelName);
    }

    static void Tienda(int dinero)
    {
        // primeraVez at 10 keeps the first-visit grant from replacing the given money, as the 999
        // case shows.
        PlayerPrefs.SetInt("primeraVez", 10);
        PlayerPrefs.SetInt("dinero", dinero);
        Armar(Poner<MenuArmasBotones>()).volverA = "menu";
        Host.Step(0.02f);
    }

    [Fact]
    public void TiendaDeArmas_PrimeraVezDa1001YComprarGuardaBalasYDinero()
    {
        var tienda = Armar(Poner<MenuArmasBotones>());
        tienda.LuegoIrA = "batalla";
        Host.Step(0.02f);
        // Without primeraVez, the first visit sets money to 1001 and draws "$ 1001".
        Assert.Equal(1001, PlayerPrefs.GetInt("dinero"));
        Assert.NotNull(Dibujo("$ 1001"));
        Tocar("ametralladora");
        Host.Step(0.02f);
        // The machine gun costs 500 for 60 bullets: 1001 - 500 = 501.
        Assert.Equal((501, 60), (PlayerPrefs.GetInt("dinero"), PlayerPrefs.GetInt("balasAmetralladora")));
        Assert.NotNull(Dibujo("$ 501"));
        Assert.NotNull(Dibujo("60"));
        Tocar("play");
        // Play waits as the main menu does: nothing at 1.4 s, batalla by 1.6 s.
        Host.Run(1.4f);
        Assert.Null(Application.loadedLevelName);
        Host.Run(0.2f);
        Assert.Equal("batalla", Application.loadedLevelName);
    }

    [Fact]
    public void TiendaDeArmas_RifleCuesta500PorCincoYBazoka1000PorUna()
    {
        PlayerPrefs.SetInt("balasRifle", 2);
        Tienda(1500);
        Tocar("bazoka");
        Host.Step(0.02f);
        Tocar("rifle");
        Host.Step(0.02f);
        // Spending 1000 on one bazoka and 500 on five rifle bullets leaves 1500 at 0, and rifle
        // goes from 2 to 7.
        Assert.Equal((0, 1, 7), (PlayerPrefs.GetInt("dinero"), PlayerPrefs.GetInt("balasBazoka"), PlayerPrefs.GetInt("balasRifle")));
        Host.Step(0.02f);
        // At 0 money the machine gun button is no longer drawn.
        Assert.Null(Dibujo("ametralladora"));
    }

    [Fact]
    public void TiendaDeArmas_SinDineroSuficienteNoOfreceElBotonNiCambiaNada()
    {
        Tienda(999);
        Assert.Null(Dibujo("bazoka"));
        Assert.NotNull(Dibujo("rifle"));
        // A direct touch on a screen point, with no bazoka button drawn, must buy nothing.
        Host.Touch(553, 289);
        Host.Step(0.02f);
        Assert.Equal((999, 0), (PlayerPrefs.GetInt("dinero"), PlayerPrefs.GetInt("balasBazoka")));
    }

    [Fact]
    public void TiendaDeArmas_BackEstadoP25YEscape()
    {
        Tienda(0);
        Tocar("back");
        Host.Step(0.02f);
        Assert.Equal("menu", Application.loadedLevelName);
        // With estadoP at 25, Escape quits and leaves no level name set.
        PlayerPrefs.SetInt("estadoP", 25);
        Host.PressKey(KeyCode.Escape);
        Host.Step(0.02f);
        Assert.Null(Application.loadedLevelName);
        Assert.True(Host.quit);
    }

    [Fact]
    public void Niveles_Level0SiempreYLosDemasSegunPlayerPrefs()
    {
        PlayerPrefs.SetInt("level2", 1);
        Armar(Poner<MenuLevels1>());
        Host.Step(0.02f);
        // level0 is always open and level2 is unlocked, giving 2 green buttons; the other 4 are
        // red.
        Assert.Equal((2, 4), (Host.gui.FindAll(d => d.text == "botonBatallaverde").Count, Host.gui.FindAll(d => d.text == "botonBatallaRojo").Count));
        // These fixed points hit the level0 and level2 buttons.
        Host.Touch(50, 10);
        Host.Step(0.02f);
        Assert.Equal("level0", Application.loadedLevelName);
        Host.Touch(345, 60);
        Host.Step(0.02f);
        Assert.Equal("level2", Application.loadedLevelName);
        Host.PressKey(KeyCode.Escape);
        Host.Step(0.02f);
        Assert.Equal("menu", Application.loadedLevelName);
    }

    [Fact]
    public void Niveles_TocarUnNivelCerradoNoPideNivel()
    {
        Armar(Poner<MenuLevels1>());
        Host.Step(0.02f);
        // With nothing unlocked, touching this point loads no level, and 5 buttons stay red.
        Host.Touch(180, 35);
        Host.Step(0.02f);
        Assert.Equal(5, Host.gui.FindAll(d => d.text == "botonBatallaRojo").Count);
        Assert.Null(Application.loadedLevelName);
    }

    static void Reintentar()
    {
        // The retry window is 300 by 200 and retries level1.
        var menu = Poner<MENUretryONgui>();
        (menu.areaWidth, menu.areaHeight, menu.nivelParaRetry) = (300, 200, "level1");
    }

    [Fact]
    public void Reintentar_MuestraElRecordYConHasta200000LaTiendaVuelveAEmpezar()
    {
        PlayerPrefs.SetInt("record", 7000);
        PlayerPrefs.SetInt("dinero", 200000);
        PlayerPrefs.SetInt("primeraVez", 10);
        Reintentar();
        Host.Step(0.02f);
        // The record is drawn with this exact spacing.
        Assert.NotNull(Dibujo("   Top     7000"));
        Tocar("Retry");
        Host.Step(0.02f);
        // With money at 200000, Retry loads level1 and resets primeraVez to 0, so the shop grants
        // again.
        Assert.Equal(("level1", 0), (Application.loadedLevelName, PlayerPrefs.GetInt("primeraVez")));
    }

    [Fact]
    public void Reintentar_ConMasDe200000GuardaLaTiendaYQuitOEscapeVanAlMenu()
    {
        PlayerPrefs.SetInt("dinero", 200001);
        PlayerPrefs.SetInt("primeraVez", 10);
        Reintentar();
        Host.Step(0.02f);
        Tocar("Retry");
        Host.Step(0.02f);
        // One above 200000 keeps primeraVez at 10. Quit and Escape both load Menu with a capital
        // M.
        Assert.Equal(10, PlayerPrefs.GetInt("primeraVez"));
        Tocar("Quit");
        Host.Step(0.02f);
        Assert.Equal("Menu", Application.loadedLevelName);
        // Clearing the level name keeps the Escape check from passing on Quit's earlier load.
        Application.LoadLevel(null);
        Host.PressKey(KeyCode.Escape);
        Host.Step(0.02f);
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void Superpuesto_TrasSuTiempoMuestraElLogoBackYQuit()
    {
        var gui = Armar(Poner<Gui>());
        (gui.aparecerEnSegundos, gui.habilitoLogo, gui.conReturnIrA) = (2, true, "menu");
        // The overlay draws nothing at 1.9 s and shows the logo at 2.1 s, after
        // aparecerEnSegundos.
        Host.Run(1.9f);
        Assert.Empty(Host.gui);
        Host.Run(0.2f);
        Assert.NotNull(Dibujo("logoEmpresa"));
        Tocar("Back");
        Host.Step(0.02f);
        Assert.Equal("menu", Application.loadedLevelName);
        Tocar("Quit");
        Host.Step(0.02f);
        Assert.True(Host.quit);
        // Turning habilitoLogo off removes the logo on the very next frame.
        gui.habilitoLogo = false;
        Host.Step(0.02f);
        Assert.Null(Dibujo("logoEmpresa"));
    }

    [Fact]
    public void Metros_MuestraLaInclinacionYAlFinGuardaElMejorTiempo()
    {
        PlayerPrefs.SetFloat("record", 0.5f);
        Poner<MetrosGui>();
        // The tilt is shown negated with two decimals: 0.25, -0.5 and 1 become -0.25, 0.50 and
        // -1.00.
        Host.Tilt(0.25f, -0.5f, 1);
        Host.Run(1);
        Assert.Equal(new[] { "-0.25Valor X", "0.50Valor Y", "-1.00Valor Z" }, Host.gui.ConvertAll(d => d.text));
        // The record stays at 0.5 while fin is unset.
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("record"));
        MetrosGui.fin = true;
        Host.Step(0.02f);
        // The saved 1.02 equals the time run so far, 1 s plus one 0.02 s step.
        Assert.Equal(1.02f, PlayerPrefs.GetFloat("record"), 0.001f);
        Host.PressKey(KeyCode.Escape);
        Host.Step(0.02f);
        Assert.Equal("Menu", Application.loadedLevelName);
    }
}
