/*
 * Start resets a set of fight-state fields plus the barravida3 and game3.cadena statics. Update is
 * empty, so during play the only effect comes from OnCollisionEnter, which raises the static
 * enemy.golpeextra on touching an object named Bip02_R_Toe0Nub.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class enemyMob : MonoBehaviour
{
    public Animation anim;

    //sonidos
    private GameObject psespada, pspuño, pspatada, pspoder, pspoder2, pcubriendo, pcaido, psla;
    //sangre
    public GameObject Sangrepokita, Sangremucha, Sangremaso;
    private GameObject pSangrepokita, pSangreMucha, psangremaso;

    private bool golpeado;
    private float tiempogolpeado;

    private float tiempocaido;
    private bool caido;

    /// <summary>
    /// Update is empty, so x stays at 0 in this class.
    /// </summary>
    public static float x = 0, y, z;
    private float vida = 300;

    /// <summary>
    /// Gives barravida3 the same vida, vida2, vida3 and vidadec values that enemy5 gives
    /// barravida5, and clears game3.cadena.
    /// </summary>
    void Start()
    {
        actip2 = false;
        ataque2 = false;
        ataque3 = false;
        ataque4 = false;
        tiempoa2 = 0;
        tiempoa3 = 0;
        tiempoa4 = 0;

        ganado = false;
        tiempoespb = 0;
        pespecialb = false;
        pespecial = false;

        tiempomover = 0;
        bmover = false;

        energia = false;
        tiempoenergia = 0;

        slah = false;
        tiempogolpe = 0;



        izq = false;



        //Valores de Barra de Vida
        barravida3.vida = 300;
        barravida3.vida2 = 0;
        barravida3.vida3 = 256;
        barravida3.vidadec = 0;

        corriendo = false;
        caido = false;

        golpeado = false;

        ataque = false;

        game3.cadena = string.Empty;




        this.vida = 300;

        tiempoparado = 0;
        tiemposonidos = 0;
        tiempoaccion = 0;
        tiempocaido = 0;
        tiempogolpeado = 0;
        tiempoperder = 0;
        perdio = false;
    }
   private bool ataque;
    float accion;
    bool accionactivada;
    float tiempoaccion;
    bool corriendo;
    float tiemposonidos;
    bool bsespada, bspuño, bpspatada;
    float escudo;
    bool parado;
    float tiempoparado;
    float tiempoperder;
    bool slah;
    float tiempomover;
    public static bool bmover;

    float tiempogolpe;

    bool pespecialb;
    bool izq;
    public static bool perdio;
    bool energia;
    float tiempoenergia;
    float tiempoespb;
    public static bool pespecial;
    bool ganado;
    bool ataque2, ataque3, ataque4;

    float tiempoa2, tiempoa3, tiempoa4;
    bool actip2;
    void Update()
    {
        
    }

    /// <summary>
    /// The guard leaves a kick that is already pending untouched, so several contacts before the
    /// flag is consumed count once, as with enemy5's own flag.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {


        if (collision.gameObject.name == "Bip02_R_Toe0Nub" && !enemy.golpeextra)
        {
            enemy.golpeextra = true;


        }


    }
}
