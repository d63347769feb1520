using UnityEngine;
using Xunit;

/// <summary>
/// The fighting game of stage 1: the player's fighter on the on-screen buttons, the
/// computer opponent, the HUD and the cameras.
/// </summary>
public class Pelea : Escena
{
    const string Luchador = "add pad FastControlsRenderer\nadd luchador controlador Animation\nset luchador.controlador.anim luchador\n"
        + "set luchador.controlador.fastControlsRenderer pad\nmove luchador -5 10 0\nframes 1";
    const string Rival = "add rival enemy Animation\nset rival.enemy.anim rival\nframes 1";

    /// <summary>
    /// The fight's flags, scores and positions are static, so every test sets them back first.
    /// </summary>
    public Pelea()
    {
        enemy.perdio = enemy.pespecial = enemy.iespecial = enemy.golpeextra = false;
        controlador.perdio = controlador.pespecial = controlador.iespecial = false;
        game.palomitawarrio = game.palomitaenemy = 0;
        game.round = 1;
        game.mensaje = "";
        game.xw = game.xe = 0;
    }

    static string Clip(string nombre)
    {
        return GameObject.Find(nombre).GetComponent<Animation>().reproduciendo;
    }

    [Fact]
    public void ElDisparoDePoderLanzaElProyectilYCuesta50DeEnergia()
    {
        // Power starts at 256 and the shot costs 50, leaving 206.
        Correr(Luchador + "\npress ButtonF\nframes 1\nrelease ButtonF\nframes 40");
        Assert.NotNull(GameObject.Find("spoder(Clone)"));
        Assert.Equal(206f, barravida.vida3);
        Assert.Equal("Attack2", Clip("luchador"));
        // A hit cuts the shot short; the next one still fires.
        Correr("add Box03\nhit luchador Box03\nframes 30\npress ButtonF\nframes 1\nrelease ButtonF\nframes 40");
        // The first projectile is still in the scene, so two clones count.
        Assert.Equal(2, Motor.escena.FindAll(o => o.name == "spoder(Clone)").Count);
        // No refill comes within 300 frames, so 206 - 50 = 156.
        Assert.Equal(156f, barravida.vida3);
    }

    [Theory]
    [InlineData("")]
    [InlineData("2")]
    [InlineData("3")]
    [InlineData("4")]
    [InlineData("5")]
    public void ElEspecialConMenosDe150DeEnergiaSeNiegaEnCadaEtapa(string etapa)
    {
        // Stage 1 uses the unsuffixed classes; stages 2 to 5 add their number to each class name.
        System.Reflection.Assembly juego = typeof(game).Assembly;
        foreach (string campo in new[] { "perdio", "pespecial", "iespecial" })
            juego.GetType("enemy" + etapa).GetField(campo).SetValue(null, false);
        juego.GetType("game" + etapa).GetField("mensaje").SetValue(null, "");
        // 100 power is below the 150 the special needs.
        Correr(Luchador.Replace("controlador", "controlador" + etapa) + "\nset luchador.controlador" + etapa + ".poder 100\npress ButtonA\nframes 2");
        Assert.Equal("Low Energy for this Attack", juego.GetType("game" + etapa).GetField("mensaje").GetValue(null));
        Assert.Equal(false, juego.GetType("controlador" + etapa).GetField("iespecial").GetValue(null));
    }

    [Fact]
    public void LaEnergiaVuelve50CadaCincoSegundosHasta256()
    {
        // Shield 20 and shot 50 take power from 256 to 186; at frame 92 no refill has come.
        Correr(Luchador + "\npress ButtonC\nframes 1\nrelease ButtonC\nframes 30\npress ButtonF\nframes 1\nrelease ButtonF\nframes 60");
        Assert.Equal(186f, barravida.vida3);
        // Past frame 300 one refill of 50 lands: 236.
        Correr("frames 220");
        Assert.Equal(236f, barravida.vida3);
        // A second refill would give 286, but power stops at 256.
        Correr("frames 300");
        Assert.Equal(256f, barravida.vida3);
    }

    [Theory]
    [InlineData(0, "LoadScene 1", 2)]
    [InlineData(1, "LoadScene 6", 1)]
    public void GanarLaPrimeraRondaRecargaLaEtapaYLaSegundaPasaDeEscena(int ganadas, string escena, int ronda)
    {
        // With 0 wins the stage reloads for round 2; a second win moves on to scene 6.
        game.palomitawarrio = ganadas;
        enemy.perdio = true;
        string s = Correr(Luchador + "\nframes 125");
        Assert.Contains(escena, s);
        Assert.Equal(ganadas + 1, game.palomitawarrio);
        Assert.Equal(ronda, game.round);
    }

    [Fact]
    public void UnGolpeDelRivalCuesta5SalvoConEscudo()
    {
        // A blow from the rival costs 5 life.
        Correr(Luchador + "\nadd Box03\nhit luchador Box03\nframes 1");
        Assert.Equal(295f, barravida.vida);
        Assert.Equal("Hit", Clip("luchador"));
        // With the shield up neither the blow nor the slime ball costs life; the shield's 20
        // leaves power at 236.
        Correr("frames 30\nadd \"SlimeBallMobile(Clone)\"\npress ButtonC\nframes 1\nrelease ButtonC\nhit luchador Box03\nhit luchador \"SlimeBallMobile(Clone)\"\nframes 1");
        Assert.Equal(295f, barravida.vida);
        Assert.Equal(236f, barravida.vida3);
        Assert.Equal("Escudo Activado", game.mensaje);
    }

    [Fact]
    public void ElEspecialDelRivalDerribaYSinVidaElLuchadorMuere()
    {
        Correr(Luchador);
        // The rival's special costs 35 life, plays Recover and clears its flag.
        enemy.pespecial = true;
        Correr("frames 1");
        Assert.Equal(265f, barravida.vida);
        Assert.Equal("Recover", Clip("luchador"));
        Assert.False(enemy.pespecial);
        Correr("set luchador.controlador.vida 0\nframes 1");
        Assert.Equal("Death", Clip("luchador"));
        Assert.True(controlador.perdio);
    }

    [Fact]
    public void ElRivalLlegaCorriendoYEligeUnAtaqueAlAzar()
    {
        game.xw = 0;
        // A fixed seed makes the rival's attack roll repeatable.
        UnityEngine.Random.InitState(5);
        Correr(Rival + "\nmove rival 5 10 0\nframes 30");
        // From x 5 toward the player at 0, it covers 3 units in 30 frames.
        Assert.Equal(2f, enemy.x, 3);
        Assert.Equal("run", Clip("rival"));
        // Within one to two units of the player it stops and rolls 0.34: the special.
        Correr("move rival 1.5 10 0\nframes 1");
        Assert.Equal("Attack20", Clip("rival"));
        Assert.True(enemy.iespecial);
        // After 61 more frames the special lands, and the rival's spent power reads 150.
        Correr("frames 61");
        Assert.True(enemy.pespecial);
        Assert.Equal(150f, barravida.vida9);
        // A kick ends the special, so the player's special and sword hits count again.
        Correr("add mob enemyMob\nadd Bip02_R_Toe0Nub\nhit mob Bip02_R_Toe0Nub\nframes 1");
        Assert.False(enemy.iespecial);
    }

    [Theory]
    [InlineData(0, 5f, 0f, "Beaten")]
    [InlineData(1, 0f, 5f, null)]
    public void LaEspadaDelJugadorGolpeaOElRivalSeCubre(int semilla, float danio, float energiaGastada, string clip)
    {
        // Seed 0 gives a hit of 5 and Beaten; seed 1 makes the rival cover, spending 5 power
        // instead.
        UnityEngine.Random.InitState(semilla);
        Correr(Rival + "\nmove rival 50 10 0\nadd espada01\nhit rival espada01\nframes 1");
        Assert.Equal(danio, barravida.vida2);
        Assert.Equal(energiaGastada, barravida.vida9);
        if (clip != null) Assert.Equal(clip, Clip("rival"));
        else Assert.NotNull(GameObject.Find("ecubriendo(Clone)"));
        // Power refills to its 256 at most, and the spent-power bar back to 0.
        Correr("frames 310");
        // 310 frames pass the 300 of one refill, so the 5 spent is back to 0.
        Assert.Equal(0f, barravida.vida9);
    }

    [Fact]
    public void ElEspecialYLaPatadaDelJugadorDanAlRival()
    {
        Correr(Rival + "\nmove rival 50 10 0\nadd mob enemyMob\nadd Bip02_R_Toe0Nub\nframes 1");
        controlador.pespecial = true;
        Correr("frames 1");
        Assert.Equal(50f, barravida.vida2);
        Assert.Equal("recover", Clip("rival"));
        Assert.False(controlador.pespecial);
        Correr("frames 120\nhit mob Bip02_R_Toe0Nub\nframes 1");
        // The special dealt 50 and the kick adds 10: 60.
        Assert.Equal(60f, barravida.vida2);
        Assert.Equal("Beaten", Clip("rival"));
    }

    [Theory]
    [InlineData(0, "LoadScene 1")]
    [InlineData(1, "LoadScene 4")]
    public void ElRivalGanaRondasYAlaSegundaTerminaElJuego(int ganadas, string escena)
    {
        // One rival win reloads scene 1 with YOU LOSE; a second ends the game on scene 4.
        game.palomitaenemy = ganadas;
        controlador.perdio = true;
        Assert.Contains(escena, Correr(Rival + "\nframes 125"));
        Assert.Equal(ganadas + 1, game.palomitaenemy);
        if (ganadas == 0) Assert.Equal("YOU LOSE", game.cadena);
    }

    [Fact]
    public void ElMarcadorMuestraElEstadoCompartido()
    {
        game.round = 2;
        game.mensaje = "Escudo Activado";
        game.cadena = "YOU WIN";
        game.enemysc = 3;
        controlador.x = -3;
        enemy.x = 4;
        Correr("add estado game\nadd ronda Text textround\nadd msg Text mensajes\nadd ganador Text textganador\nadd marcador Text enemysc\nframes 1");
        Assert.Equal("Round : 2", GameObject.Find("ronda").GetComponent<UnityEngine.UI.Text>().text);
        Assert.Equal("Escudo Activado", GameObject.Find("msg").GetComponent<UnityEngine.UI.Text>().text);
        Assert.Equal(">>YOU WIN", GameObject.Find("ganador").GetComponent<UnityEngine.UI.Text>().text);
        Assert.Equal("CANDY: 3", GameObject.Find("marcador").GetComponent<UnityEngine.UI.Text>().text);
        // The HUD also copies both fighters' x into xw and xe.
        Assert.Equal(-3f, game.xw);
        Assert.Equal(4f, game.xe);
    }

    [Fact]
    public void LasCamarasSiguenLaXDeLosLuchadores()
    {
        controlador.x = 2;
        enemy.x = 6;
        Correr("add k1 movekamera\nadd k2 movekamera2\nadd k3 movecamerasalto\nframes 1");
        Assert.Equal(10f, GameObject.Find("k1").transform.position.x);
        Assert.Equal(-2f, GameObject.Find("k2").transform.position.x);
        Assert.Equal(-2f, GameObject.Find("k3").transform.position.x);
    }

    [Fact]
    public void LaCamaraDeLaEtapa2SeAcercaPocoAPocoYSaltaCuandoSeLePide()
    {
        // With the player at x 5 the camera eases toward it, reaching only x 1 after 10 frames.
        controlador2.x = 5;
        Correr("add cam movecamera2\nframes 10");
        Assert.Equal(1f, GameObject.Find("cam").transform.position.x, 3);
        // The flag makes it jump to the player's x plus 0.1, then clears itself.
        movecamera2.posicion = true;
        Correr("frames 1");
        Assert.Equal(5.1f, GameObject.Find("cam").transform.position.x, 3);
        Assert.False(movecamera2.posicion);
    }
}
