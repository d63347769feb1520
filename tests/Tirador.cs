using UnityEngine;
using Xunit;

/// <summary>
/// The rescue shooter: the player's hits and death, the enemies, keys, civilians,
/// pickups, floors, cameras, effects, the HUD and the thumb stick.
/// </summary>
public class Tirador : Escena
{
    const string Jugador = "add player1 colisionplayer Animation\nset player1.colisionplayer.animac player1\nadd pane Image\n"
        + "set player1.colisionplayer.pane pane\nset pane.Image.enabled false\nadd \"ElectricBeam(Clone)\"\nframes 1";

    /// <summary>
    /// Player, enemy, key and gun flags are static, so each test resets them.
    /// </summary>
    public Tirador()
    {
        SimpleFastControlsDemo_Character.life = 1.0f;
        SimpleFastControlsDemo_Character.machine = SimpleFastControlsDemo_Character.aliens = SimpleFastControlsDemo_Character.llaves = 0;
        SimpleFastControlsDemo_Character.bomb = SimpleFastControlsDemo_Character.Arma = 0;
        SimpleFastControlsDemo_Character.perdio = SimpleFastControlsDemo_Character.gano = false;
        SimpleFastControlsDemo_Character.golpeado = SimpleFastControlsDemo_Character.golpeado2 = false;
        SimpleFastControlsDemo_Character.adactivado = SimpleFastControlsDemo_Character.adactivado2 = false;
        gunelectric.destruir = gunazul.destruir = gunamarilla.destruir = gunceleste.destruir = gunverde.destruir = bazocadestruir.destruir = false;
        colisionllave.llave = false;
        colisionenemy.impacto = false;
        moveenemy.perdio = moveenemy7.perdio = false;
        carcel.activado = true;
        game.playersc = 0;
    }

    static Transform Lugar(string nombre)
    {
        return GameObject.Find(nombre).transform;
    }

    static string Texto(string nombre)
    {
        return GameObject.Find(nombre).GetComponent<UnityEngine.UI.Text>().text;
    }

    /// <summary>
    /// Waiting 61 frames after each hit passes the one-second block, so every hit counts.
    /// </summary>
    static string Disparos(int n)
    {
        return string.Concat(System.Linq.Enumerable.Repeat("\nhit player1 \"ElectricBeam(Clone)\"\nframes 61", n));
    }

    [Fact]
    public void TreceDisparosMatanYAbrenElMenuDeMuerte()
    {
        // Each counted hit takes 0.08 life: 12 leave 0.04 and the 13th kills.
        Correr(Jugador + Disparos(12));
        Assert.Equal(0, SimpleFastControlsDemo_Character.machine);
        Assert.False(SimpleFastControlsDemo_Character.adactivado);
        Correr(Disparos(1));
        Assert.Equal(1, SimpleFastControlsDemo_Character.machine);
        Assert.True(SimpleFastControlsDemo_Character.perdio);
        Assert.True(SimpleFastControlsDemo_Character.golpeado);
        // After the death life reads 1.0 again.
        Assert.Equal(1.0f, SimpleFastControlsDemo_Character.life);
        Assert.True(GameObject.Find("pane").GetComponent<UnityEngine.UI.Image>().enabled);
        Assert.Equal("deat", GameObject.Find("player1").GetComponent<Animation>().reproduciendo);
        // The death menu offers exactly these two buttons, in this order.
        Assert.Equal(new[] { "Obtener Vida", "Salir del juego" }, GUI.botones);
    }

    [Fact]
    public void ObtenerVidaYJugarReanudanConCincoBombas()
    {
        Correr(Jugador + Disparos(13));
        Assert.Contains("Anuncio intersticial mostrado", Correr("tap \"Obtener Vida\"\nframes 1"));
        // Resuming refills bombs to 5, closes the death menu, hides the pane and removes its
        // buttons.
        Correr("tap Jugar\nframes 1\nframes 1");
        Assert.Equal(5, SimpleFastControlsDemo_Character.bomb);
        Assert.False(SimpleFastControlsDemo_Character.adactivado);
        Assert.False(GameObject.Find("pane").GetComponent<UnityEngine.UI.Image>().enabled);
        Assert.Empty(GUI.botones);
    }

    [Fact]
    public void UnDisparoDentroDelSegundoDeBloqueoNoCuentaYLaSegundaMuerteMarcaElOtroPunto()
    {
        // The second hit comes 30 frames later, inside the block, so life drops once: 1 - 0.08 =
        // 0.92.
        Correr(Jugador + "\nhit player1 \"ElectricBeam(Clone)\"\nframes 30\nhit player1 \"ElectricBeam(Clone)\"\nframes 1");
        Assert.Equal(0.92f, SimpleFastControlsDemo_Character.life, 3);
        // From 0.92, 12 hits give the first death and 13 more the second: 25 in all.
        Correr("frames 60" + Disparos(25));
        Assert.Equal(2, SimpleFastControlsDemo_Character.machine);
        Assert.True(SimpleFastControlsDemo_Character.golpeado2);
    }

    [Theory]
    [InlineData("electricgun", "gunelectric", 1)]
    [InlineData("azulgun", "gunazul", 2)]
    [InlineData("amarillagun", "gunamarilla", 3)]
    [InlineData("Pistol", "gunceleste", 4)]
    [InlineData("hellwailer", "gunverde", 5)]
    [InlineData("bozoca", "bazocadestruir", 0)]
    public void RecogerUnArmaLaEquipaYQuitaLasDeSuClase(string recogida, string clase, int arma)
    {
        // 9 matches no row's weapon, so each pickup must overwrite it; the bazooka sets 0.
        SimpleFastControlsDemo_Character.Arma = 9;
        Correr(Jugador + "\nadd arma " + clase + "\nadd " + recogida + "\nhit player1 " + recogida + "\nframes 1");
        Assert.Equal(arma, SimpleFastControlsDemo_Character.Arma);
        // Picking up removes the object holding that gun's class.
        Assert.Null(GameObject.Find("arma"));
    }

    [Fact]
    public void LaLlaveYLosHumanosSeAvisanAlTocarlos()
    {
        Correr(Jugador + "\nadd \"llave(Clone)\"\nadd humanos\nhit player1 \"llave(Clone)\"\nhit player1 humanos\nframes 1");
        Assert.True(colisionllave.llave);
        Assert.True(SimpleFastControlsDemo_Character.gano);
    }

    const string Enemigo = "add desierto colisionenemy Animation\nset desierto.colisionenemy.animac desierto\nadd \"EX_Fire(Clone)\"\nframes 1";

    [Fact]
    public void DosGolpesDeFuegoMatanAlEnemigoYLaMuerteCuentaUnaVez()
    {
        // Two fire hits kill; the first leaves the kill count at 0.
        Correr(Enemigo + "\nhit desierto \"EX_Fire(Clone)\"\nframes 1");
        Assert.Equal(0, SimpleFastControlsDemo_Character.machine);
        Correr("hit desierto \"EX_Fire(Clone)\"\nframes 1");
        Assert.Equal(1, SimpleFastControlsDemo_Character.machine);
        // Hits on an enemy already dead add no further kill.
        Correr("hit desierto \"EX_Fire(Clone)\"\nframes 1\nhit desierto \"EX_Fire(Clone)\"\nframes 1");
        Assert.Equal(1, SimpleFastControlsDemo_Character.machine);
        Assert.Equal(0f, moveenemy1.vida);
        Assert.True(moveenemy1.cae);
        Assert.True(moveenemy1.golpeado);
        Assert.Equal(" Jungle killer -> desert", game.cadena);
        Assert.Equal("deat", GameObject.Find("desierto").GetComponent<Animation>().reproduciendo);
        // Fire hits leave the life bar's scale at 1.
        Assert.Equal(1f, Lugar("LifeG").localScale.x);
    }

    [Fact]
    public void CadaDisparoDelJugadorQuitaUnQuintoDeLaBarra()
    {
        // A player's shot takes 0.2 of the bar: 1 - 0.2 = 0.8.
        Correr(Enemigo + "\nadd \"PGreenTrail(Clone)\"\nhit desierto \"PGreenTrail(Clone)\"\nframes 1");
        Assert.Equal(0.8f, Lugar("LifeG").localScale.x, 3);
        Assert.True(colisionenemy.impacto);
        Assert.True(SimpleFastControlsDemo_Character.activaimpacto);
        Assert.Equal("infantry_take_damage", GameObject.Find("desierto").GetComponent<Animation>().reproduciendo);
    }

    [Fact]
    public void ElRayoElectricoTambienQuitaUnQuintoYSeisMatan()
    {
        Correr(Enemigo + "\nadd \"ElectricBeam(Clone)\"\nhit desierto \"ElectricBeam(Clone)\"\nframes 1");
        Assert.Equal(0.8f, Lugar("LifeG").localScale.x, 3);
        // Five hits so far leave it standing; the sixth drops it.
        Correr(string.Concat(System.Linq.Enumerable.Repeat("hit desierto \"ElectricBeam(Clone)\"\nframes 1\n", 4)));
        Assert.False(moveenemy1.cae);
        Correr("hit desierto \"ElectricBeam(Clone)\"\nframes 1");
        Assert.True(moveenemy1.cae);
        Assert.Equal(1, SimpleFastControlsDemo_Character.machine);
    }

    [Fact]
    public void LaMuerteDeCadaEnemigoMarcaSusPropiasBanderas()
    {
        // moveenemy1's flags start false, so the asserts show this death leaves them alone.
        moveenemy1.cae = moveenemy1.golpeado = moveenemy4.cae = moveenemy4.golpeado = false;
        Correr("add jungla colisionenemy4\nadd \"FlamingBoltMobile(Clone)\"\nframes 1"
            + string.Concat(System.Linq.Enumerable.Repeat("\nhit jungla \"FlamingBoltMobile(Clone)\"\nframes 1", 6)));
        // Six bolts kill this enemy; its death sets moveenemy4's flags and the Jungle text.
        Assert.Equal(1, SimpleFastControlsDemo_Character.machine);
        Assert.Equal(" DYZ killer -> Jungle", game.cadena);
        Assert.True(moveenemy4.cae);
        Assert.True(moveenemy4.golpeado);
        Assert.False(moveenemy1.cae);
        Assert.False(moveenemy1.golpeado);
    }

    /// <summary>
    /// The enemy starts at the origin, with the player 20 away along z.
    /// </summary>
    const string Patrulla = "add jugador1\nadd desierto moveenemy1 Animation NavMeshAgent CharacterController\n"
        + "set desierto.moveenemy1.animac desierto\nset desierto.moveenemy1.player jugador1\nadd hechizo EffectSettings\n"
        + "set desierto.moveenemy1.spoder hechizo\nmove jugador1 0 0 20";

    [Fact]
    public void ElEnemigoPersigueAlJugadorLejanoYLeLanzaUnHechizo()
    {
        Correr(Patrulla + "\nframes 30");
        Assert.True(moveenemy1.luchando);
        // The spell clone starts 1 unit ahead and moves 1 unit a second along z for 29 frames.
        Assert.Equal(29f / 60, Lugar("hechizo(Clone)").position.z - 1, 3);
        Assert.Equal(new Vector3(0, 0, 1), GameObject.Find("hechizo(Clone)").GetComponent<EffectSettings>().MoveVector);
        // Chasing at 3.5 units a second, 0.5 s gives 1.75.
        Assert.Equal(1.75f, Lugar("desierto").position.z, 2);
        Assert.Equal("run", GameObject.Find("desierto").GetComponent<Animation>().reproduciendo);
    }

    [Fact]
    public void SinVidaElEnemigoSueltaUnaSolaLlaveSeHundeYALos40SegundosVuelveASuInicio()
    {
        Correr(Patrulla + "\nadd origen\nmove origen 7 0 0\nset desierto.moveenemy1.inicio origen\nframes 1");
        moveenemy1.vida = 0;
        // Three frames at life 0 must still drop only one key.
        Correr("frames 3");
        Assert.Single(Motor.escena.FindAll(o => o.name == "llave(Clone)"));
        // The body sinks to about y -30.
        Assert.Equal(-30f, Lugar("desierto").position.y, 0);
        // 2400 frames are the 40 seconds before it returns to its start at x 7.
        Correr("frames 2400");
        Assert.True(Vector3.Distance(new Vector3(7, 0, 0), Lugar("desierto").position) < 0.5f);
    }

    [Fact]
    public void ConElMenuDeMuerteLosEnemigosSeDetienen()
    {
        // With the death menu up the enemy neither casts nor moves.
        SimpleFastControlsDemo_Character.adactivado = true;
        Correr(Patrulla + "\nframes 30");
        Assert.Null(GameObject.Find("hechizo(Clone)"));
        Assert.Equal(0f, Lugar("desierto").position.z);
    }

    [Fact]
    public void ElEnemigoVuelveASuPuntoDeInicioTrasSuMuerte()
    {
        Correr(Patrulla + "\nadd origen\nmove origen 7 0 0\nset desierto.moveenemy1.inicio origen\nframes 1");
        // With both flags set it walks back to within 0.2 of its start in 31 frames, idle.
        moveenemy1.cae = moveenemy1.golpeado = true;
        Correr("frames 31");
        Assert.True(Vector3.Distance(new Vector3(7, 0, 0), Lugar("desierto").position) < 0.2f);
        Assert.Equal("idle", GameObject.Find("desierto").GetComponent<Animation>().reproduciendo);
    }

    [Fact]
    public void UnAlienAlcanzadoExplotaYCuentaUnaVez()
    {
        Correr("add jugador1\nmove jugador1 20 0 0\nadd alien moveenemy7 colisionenemy6 NavMeshAgent CharacterController\n"
            + "set alien.moveenemy7.player jugador1\nadd hechizo EffectSettings\nset alien.moveenemy7.spoder hechizo\nframes 122");
        // After 122 frames the alien has cast toward the player along +x.
        Assert.Equal(new Vector3(1, 0, 0), Motor.escena.FindLast(o => o.name == "hechizo(Clone)").GetComponent<EffectSettings>().MoveVector);
        // One fire-beam hit kills the alien: it counts once, is removed and leaves an explosion.
        Correr("add \"FireBeamMobile(Clone)\"\nframes 1\nhit alien \"FireBeamMobile(Clone)\"\nframes 1\nframes 1");
        Assert.Equal(1, SimpleFastControlsDemo_Character.aliens);
        Assert.Null(GameObject.Find("alien"));
        Assert.NotNull(GameObject.Find("Explosion2(Clone)"));
    }

    [Fact]
    public void ElRobotCercanoSeDetieneYDispara()
    {
        Correr("add jugador1\nmove jugador1 5 0 0\nadd robot robot Animation NavMeshAgent CharacterController\nset robot.robot.player jugador1\n"
            + "set robot.robot.animac robot\nadd bala EffectSettings\nset robot.robot.spoder bala\nframes 1");
        // At 5 units the robot stops its agent and fires along its facing.
        Assert.Equal(0f, GameObject.Find("robot").GetComponent<NavMeshAgent>().speed);
        Assert.Equal("shoot", GameObject.Find("robot").GetComponent<Animation>().reproduciendo);
        Assert.Equal(Lugar("robot").forward, GameObject.Find("bala(Clone)").GetComponent<EffectSettings>().MoveVector);
    }

    [Fact]
    public void LaJaulaDeUnNivelNuevoEsperaASuCivil()
    {
        // A new level's cage, with activado false, is kept.
        carcel.activado = false;
        Correr("add jaula carcel\nframes 2");
        Assert.NotNull(GameObject.Find("jaula"));
    }

    [Fact]
    public void LaLlaveSeCuentaYLasBarrerasCaenPasadasLasDoce()
    {
        // 11 keys plus this one make 12, which still leaves the barriers; they fall only above 12.
        SimpleFastControlsDemo_Character.llaves = 11;
        Correr("add cofre colisionllave\nadd barrera KeyLimit12Destroyer\nadd otra AltKeyLimit12Destroyer\nadd txt Text txtllaves\nframes 1");
        colisionllave.llave = true;
        Correr("frames 2");
        Assert.Equal(12, SimpleFastControlsDemo_Character.llaves);
        Assert.False(colisionllave.llave);
        Assert.Null(GameObject.Find("cofre"));
        // The chest is replaced by an item drop.
        Assert.NotNull(GameObject.Find("item(Clone)"));
        Assert.NotNull(GameObject.Find("barrera"));
        Assert.Equal("Llaves recuperadas: 12", Texto("txt"));
        SimpleFastControlsDemo_Character.llaves = 13;
        Correr("frames 1");
        Assert.Null(GameObject.Find("barrera"));
        Assert.Null(GameObject.Find("otra"));
    }

    [Fact]
    public void UnCivilRescatadoLiberaLaJaulaUnaVezYCorreAlHelicoptero()
    {
        Correr("add jugador1\nadd heli\nmove heli 20 0 0\nadd civil civil1 Animation NavMeshAgent CharacterController\n"
            + "set civil.civil1.animac civil\nset civil.civil1.player jugador1\nset civil.civil1.elicoptero heli\n"
            + "add jaula carcel\nadd txt Text txtcivl\nmove jugador1 1 0 0\nframes 2");
        // With the player 1 unit away the civilian is rescued at once: cage gone and count shown.
        Assert.Null(GameObject.Find("jaula"));
        Assert.Equal("Civiles Rescatados: 1 de 4", Texto("txt"));
        Assert.Equal("run_00", GameObject.Find("civil").GetComponent<Animation>().reproduciendo);
        // Moving the player away and back must not count the rescue again.
        Correr("move jugador1 50 0 0\nframes 1\nmove jugador1 0 0 0\nframes 60");
        Assert.Equal(1, game.playersc);
        // Running 5 units a second for 63 frames: 63 × 5 / 60 = 5.25 from x 0.
        Assert.Equal(63 * 5f / 60, Lugar("civil").position.x, 2);
    }

    [Fact]
    public void LosGeneradoresDejanMunicionMientrasQuedanAliens()
    {
        // Both generators drop ammo at pos only after frame 295, within 10 frames more.
        Correr("add pos\nmove pos 3 4 0\nadd gen InstanciaMun\nset gen.InstanciaMun.posicion3 pos\nadd gen2 insta2\nset gen2.insta2.posicion1 pos\nframes 295");
        Assert.Null(GameObject.Find("municion(Clone)"));
        Correr("frames 10");
        Assert.Equal(2, Motor.escena.FindAll(o => o.name == "municion(Clone)" && o.transform.position == new Vector3(3, 4, 0)).Count);
        // The InstanciaMun object itself ends at x 100.
        Assert.Equal(100f, Lugar("gen").position.x);
        // With 3 aliens counted, no more ammo appears.
        SimpleFastControlsDemo_Character.aliens = 3;
        Correr("frames 400");
        Assert.Equal(2, Motor.escena.FindAll(o => o.name == "municion(Clone)").Count);
    }

    [Fact]
    public void LasRecogidasYLaBombaDejanSuObjetoAlTocar()
    {
        Correr("add player1\nadd caja colisionitem\nmove caja 2 0 5\nadd estrella colstar\nadd barrera1\nadd bomba bomba\nadd pared\n"
            + "hit caja player1\nhit estrella barrera1\nhit bomba pared\nframes 1");
        // The item drops one unit further along z than the box: (2,0,5) gives (2,0,6).
        Assert.Null(GameObject.Find("caja"));
        Assert.Null(GameObject.Find("estrella"));
        Assert.Null(GameObject.Find("bomba"));
        Assert.Equal(new Vector3(2, 0, 6), Lugar("item(Clone)").position);
        // The bomb at the origin explodes one unit up.
        Assert.Equal(new Vector3(0, 1, 0), Lugar("Explosion(Clone)").position);
    }

    [Fact]
    public void UnPisoQueElJugadorTocaCaeTrasUnSegundo()
    {
        Correr("add player1\nadd otro caidapiso Rigidbody\nadd piso caidapiso Rigidbody\nadd lento caidopiso7 Rigidbody\nset otro.Rigidbody.isKinematic true\n"
            + "set piso.Rigidbody.isKinematic true\nset lento.Rigidbody.isKinematic true\nframes 1\nhit piso player1\nhit lento player1\nframes 59");
        // 59 frames after the touch the floor still holds, and by 61 it falls; the untouched floor
        // stays, and caidopiso7 falls only by frame 91.
        Assert.True(GameObject.Find("piso").GetComponent<Rigidbody>().isKinematic);
        Correr("frames 2");
        Assert.False(GameObject.Find("piso").GetComponent<Rigidbody>().isKinematic);
        Assert.True(GameObject.Find("otro").GetComponent<Rigidbody>().isKinematic);
        Assert.True(GameObject.Find("lento").GetComponent<Rigidbody>().isKinematic);
        Correr("frames 30");
        Assert.False(GameObject.Find("lento").GetComponent<Rigidbody>().isKinematic);
    }

    [Fact]
    public void LaCamaraYLasBarrerasSiguenAlJugador()
    {
        Correr("add jugador1\nmove jugador1 5 0 2\nadd cam movecamera\nset cam.movecamera.player jugador1\nadd atras movebarrera\nadd frente movebarrerafrente\nframes 2");
        // The camera keeps the player's x and sits 13 behind in z: 2 - 13 = -11.
        Assert.Equal(new Vector3(5, 0, -11), Lugar("cam").position);
        // The rear barrier trails the player's x by 8: 5 - 8 = -3.
        Assert.Equal(-3f, Lugar("atras").position.x);
        Assert.Equal(0f, Lugar("frente").position.x);
        SimpleFastControlsDemo_Character.aliens = 3;
        Correr("frames 1");
        // The front barrier moves to x 90 at 3 aliens and to 100 at 4.
        Assert.Equal(90f, Lugar("frente").position.x);
        SimpleFastControlsDemo_Character.aliens = 4;
        Correr("frames 1");
        Assert.Equal(100f, Lugar("frente").position.x);
    }

    [Fact]
    public void LasCamarasDeApoyoMiranAlObjetivoYGiranConElDedo()
    {
        Correr("add blanco\nmove blanco 0 0 10\nadd camarita camarita\nset camarita.camarita.LookAt blanco\nset camarita.camarita.distance 4\n"
            + "add cartel CameraFacingBillboard\nset cartel.CameraFacingBillboard.m_Camera camarita\nadd rueda swiper");
        Lugar("rueda").eulerAngles = new Vector3(10, 30, 0);
        Correr("frames 1\naxis \"Mouse ScrollWheel\" 5\nframes 1");
        Assert.Equal(new Vector3(0, 0, 4), Lugar("camarita").position);
        // The billboard copies the support camera's rotation.
        Assert.Equal(Lugar("camarita").rotation.eulerAngles, Lugar("cartel").rotation.eulerAngles);
        Correr("touch 0 100\nframes 1\ntouch 0 0 Moved\nframes 1");
        // 100 px for one frame of 1/60 s at speed 0.5, from the starting pitch; the yaw stays.
        Assert.Equal(10f + 100f / 60 * 0.5f, Lugar("rueda").eulerAngles.x, 3);
        Assert.Equal(30f, Lugar("rueda").eulerAngles.y, 3);
        // The defeat flag removes the billboard.
        moveenemy.perdio = true;
        Correr("frames 1");
        Assert.Null(GameObject.Find("cartel"));
    }

    [Fact]
    public void ElLaserSeCortaEnLaCajaMasCercanaYElPoderSeMueveEnDiagonal()
    {
        Correr("add arma\nadd laser laser LineRenderer\nset laser.laser.jugador arma\nset laser.laser.distancia 20\n"
            + "add muro BoxCollider\nmove muro 0 0 10\nadd lejos BoxCollider\nmove lejos 0 0 15\nadd poder EffectSettings dirpoder\nframes 60");
        // The nearer box at z 10 cuts the beam at 9.5; the one at 15 is not reached.
        Assert.Equal(9.5f, GameObject.Find("laser").GetComponent<LineRenderer>().posiciones[1].z, 3);
        // The power effect moves 1 unit a second on both x and y, so 60 frames give (1, 1).
        Assert.Equal(1f, Lugar("poder").position.x, 1);
        Assert.Equal(1f, Lugar("poder").position.y, 1);
    }

    [Fact]
    public void ElMarcadorDelTiradorMuestraLosContadores()
    {
        SimpleFastControlsDemo_Character.bomb = 5;
        SimpleFastControlsDemo_Character.creditos = 2;
        Correr("add mision Text textmun\nadd bombas Text txtbombas\nadd cred Text txtcred\nframes 1");
        Assert.Equal("MISION 1: RESCATA AL CIVIL ", Texto("mision"));
        Assert.Equal("BOMB: 5", Texto("bombas"));
        Assert.Equal("Creditos: 2", Texto("cred"));
    }

    [Fact]
    public void LaPalancaPulsadaEscribeSuDireccion()
    {
        string s = Correr("add pad FastControlsRenderer\nadd lector ThumbStickPollingExample\nset lector.ThumbStickPollingExample.myFastControlsInstance pad\n"
            + "frames 1\npress LeftThumbStick 0 2\nframes 1\nrelease LeftThumbStick\nframes 1");
        // A press at (0, 2) reports a unit direction; the release prints nothing, so this is the
        // only line.
        Assert.Equal("Thumb stick down, direction is (0.00, 1.00) and magnitude 1" + System.Environment.NewLine, s);
    }
}
