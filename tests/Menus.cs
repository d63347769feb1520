using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Menus, weapon shop and ads.
/// </summary>
public class Menus : Escena
{
    [Fact]
    public void MenuPrincipalReiniciaLaEtapa1YJugarCargaLaEscena1()
    {
        // Nonzero values, so the asserts show that opening the menu and pressing Jugar reset them.
        game.round = 3;
        game.enemysc = 4;
        Assert.Contains("Anuncio banner mostrado", Correr("add menu loadn1\nframes 1"));
        Assert.Equal(1, game.round);
        string s = Correr("tap Jugar\nframes 1");
        Assert.Contains("LoadScene 1", s);
        Assert.Equal(0, game.enemysc);
        Assert.Contains("Anuncio banner destruido", s);
        Assert.Empty(Motor.escena);
    }

    [Theory]
    [InlineData("2")]
    [InlineData("3")]
    [InlineData("4")]
    [InlineData("5")]
    public void MenuDeEtapaReiniciaSuRondaYJugarCargaLaEscena0(string etapa)
    {
        // Stages 2 to 5 keep their state in their own classes, game2 to game5, under the same
        // field names.
        Type estado = typeof(game).Assembly.GetType("game" + etapa);
        estado.GetField("round").SetValue(null, 2);
        estado.GetField("palomitawarrio").SetValue(null, 1);
        // These stage menus send Jugar to scene 0, while stage 1's menu loads scene 1.
        Assert.Contains("LoadScene 0", Correr("add menu loadn" + etapa + "\nframes 1\ntap Jugar\nframes 1"));
        Assert.Equal(1, estado.GetField("round").GetValue(null));
        Assert.Equal(0, estado.GetField("palomitawarrio").GetValue(null));
    }

    [Fact]
    public void MenuDeArmasReiniciaLaEtapa2YLlevaAlAnuncio()
    {
        game2.round = 2;
        game2.cadena = "YOU WIN";
        Assert.Contains("Anuncio banner mostrado", Correr("add menu armas\nframes 1"));
        Assert.Equal(1, game2.round);
        Assert.Equal("", game2.cadena);
        // Quotes keep a button label with spaces as one argument.
        Assert.Contains("LoadScene 14", Correr("tap \"1 Credito x AD\"\nframes 1"));
    }

    [Fact]
    public void FinDelJuegoQuitaElArmaYReiniciaLaEtapa1()
    {
        SimpleFastControlsDemo_Character.Arma = 3;
        game.round = 2;
        game.palomitaenemy = 2;
        Assert.Contains("LoadScene 5", Correr("add menu gameover\nframes 1\ntap Jugar\nframes 1"));
        Assert.Equal(0, SimpleFastControlsDemo_Character.Arma);
        Assert.Equal(1, game.round);
        Assert.Equal(0, game.palomitaenemy);
    }

    /// <summary>
    /// Each row gives the menu, the button label and text the printout must contain.
    /// </summary>
    [Theory]
    [InlineData("loadn1", "Armas", "LoadScene 13")]
    [InlineData("armas", "jugar", "LoadScene 1")]
    [InlineData("armas", "Salir", "LoadScene 5")]
    [InlineData("loadn1", "Salir", "Application.Quit")]
    [InlineData("gameover", "Salir", "Application.Quit")]
    public void CadaBotonDeMenuLlevaASuEscenaOSale(string menu, string boton, string esperado)
    {
        Assert.Contains(esperado, Correr("add menu " + menu + "\nframes 1\ntap " + boton + "\nframes 1"));
    }

    // Five weapons at x 100 to 500, y 100, with the shop's texts.
    const string Tienda = "add cam Camera\nadd verde BoxCollider2D\nadd electrico BoxCollider2D\nadd foton BoxCollider2D\n"
        + "add giro BoxCollider2D\nadd fuego BoxCollider2D\nmove verde 100 100 0\nmove electrico 200 100 0\nmove foton 300 100 0\n"
        + "move giro 400 100 0\nmove fuego 500 100 0\nadd tienda jugador\nset tienda.jugador.jugador1 verde\n"
        + "set tienda.jugador.jugador2 electrico\nset tienda.jugador.jugador3 foton\nset tienda.jugador.jugador4 giro\n"
        + "set tienda.jugador.jugador7 fuego\nadd arma Text textarma\nadd cred Text txtcred\nadd msg Text textmsg5\nframes 1";

    [Fact]
    public void TocarUnArmaQueLosCreditosCubrenLaCompra()
    {
        SimpleFastControlsDemo_Character.Arma = 0;
        SimpleFastControlsDemo_Character.creditos = 6;
        // Touches electrico at x 200: it costs 5, so 6 credits leave 1 and Arma becomes 5.
        Correr(Tienda + "\ntouch 200 100\nframes 1");
        Assert.Equal(5, SimpleFastControlsDemo_Character.Arma);
        Assert.Equal(1, SimpleFastControlsDemo_Character.creditos);
        Assert.Equal(" :Arma Adquirida", GameObject.Find("msg").GetComponent<UnityEngine.UI.Text>().text);
        Assert.Equal("Creditos: 1", GameObject.Find("cred").GetComponent<UnityEngine.UI.Text>().text);
        Assert.StartsWith("Arma : ElectricBeam", GameObject.Find("arma").GetComponent<UnityEngine.UI.Text>().text);
    }

    [Fact]
    public void SinCreditosSuficientesNadaCambiaYSeAvisa()
    {
        SimpleFastControlsDemo_Character.Arma = 0;
        SimpleFastControlsDemo_Character.creditos = 6;
        // Touches fuego at x 500, which 6 credits don't cover.
        Correr(Tienda + "\ntouch 500 100\nframes 1");
        Assert.Equal(0, SimpleFastControlsDemo_Character.Arma);
        Assert.Equal(6, SimpleFastControlsDemo_Character.creditos);
        Assert.Equal("Creditos Insuficientes para adquirir esta Arma", SimpleFastControlsDemo_Character.msgerror);
        // The weapon text still names the touched weapon though nothing was bought.
        Assert.StartsWith("FireBeam", SimpleFastControlsDemo_Character.textarma);
    }

    [Fact]
    public void UnAnuncioConRecompensaDaUnCreditoYVuelveALaTienda()
    {
        SimpleFastControlsDemo_Character.creditos = 2;
        string s = Correr("add anuncio video\nframes 1\ntap \"1 Credito x AD\"\nframes 1");
        Assert.Contains("Anuncio con recompensa mostrado", s);
        Assert.Equal(3, SimpleFastControlsDemo_Character.creditos);
        Assert.Contains("LoadScene 13", s);
    }

    [Fact]
    public void CadaVisitaDelAnuncioPagaUnSoloCredito()
    {
        SimpleFastControlsDemo_Character.creditos = 0;
        // Two full visits from 0 credits must give exactly 2.
        Correr(string.Concat(System.Linq.Enumerable.Repeat("add anuncio video\nframes 1\ntap \"1 Credito x AD\"\nframes 1\n", 2)));
        Assert.Equal(2, SimpleFastControlsDemo_Character.creditos);
    }
}
