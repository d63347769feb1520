/*
 * Reads one command line at a time, splits it into words (quoted text stays whole) and acts on the
 * engine's scene through reflection. The commands create objects with components, set fields and
 * properties, move objects and run frames. They also feed in taps, touches, axes, on-screen
 * controls and contacts. Components made by add wait in porRellenar until the next frames command,
 * which fills their empty engine-object fields before any frame runs. Bad input is printed and the
 * session goes on. terminado is set when the game quits, and it stops both the frame loop and the
 * line reader in Program.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using FastControls;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's host part: puts the game's scripts on objects, runs frames, delivers taps, touches,
/// axes, on-screen buttons and contacts typed by the user, and prints what the game shows.
/// </summary>
public class Anfitrion
{
    /// <summary>
    /// Used by Miembro: private members count too, but only those declared on the type itself, so
    /// Miembro walks the base types by hand and also reaches private members of a base.
    /// </summary>
    const BindingFlags Todos = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
    public bool terminado;
    /// <summary>
    /// Components added since the last frames command; Rellenar empties the list, so each component
    /// is filled at most once.
    /// </summary>
    readonly List<Component> porRellenar = new List<Component>();

    public Anfitrion()
    {
        Motor.Reiniciar();
        Motor.alCargarEscena = n => Console.WriteLine("LoadScene " + n);
        // Setting terminado ends a running frames loop early and makes Program stop reading input.
        Motor.alSalir = () => { Console.WriteLine("Application.Quit"); terminado = true; };
    }

    /// <summary>
    /// Runs one command; an unknown command, object, script or field is reported and the session
    /// goes on.
    /// </summary>
    public void Ejecutar(string linea)
    {
        List<string> p = Partir(linea);
        // Empty lines and words starting with # are skipped as comments.
        if (p.Count == 0 || p[0].StartsWith("#")) return;
        try
        {
            switch (p[0])
            {
                // Passing true to Tipo makes only Component types count, so a non-component name
                // is reported as an unknown script.
                case "add": Agregar(p[1], p.Skip(2).Select(s => Tipo(s, true)).ToList()); break;
                case "set": Poner(p[1], p[2]); break;
                case "move": Objeto(p[1]).transform.position = new Vector3(Numero(p[2]), Numero(p[3]), Numero(p[4])); break;
                case "frames":
                    Rellenar();
                    // With frames 10 and a quit during frame 3, only 3 frames run; 0 or a negative
                    // count runs none but still fills the fields.
                    for (int i = int.Parse(p[1]); i > 0 && !terminado; i--) Motor.Cuadro(); break;
                case "tap":
                    // GUI.botones holds the labels OnGUI drew in the last frame, and the press
                    // takes effect in the next frame only.
                    if (GUI.botones.Contains(p[1])) GUI.Pulsar(p[1]);
                    else Console.WriteLine("not drawn in the last frame: " + p[1]);
                    break;
                // The phase defaults to Began; an unknown phase name makes Enum.Parse throw
                // ArgumentException.
                case "touch": Input.Tocar(Numero(p[1]), Numero(p[2]), p.Count > 3 ? Enum.Parse<TouchPhase>(p[3]) : TouchPhase.Began); break;
                case "axis": Input.PonerEje(p[1], Numero(p[2])); break;
                case "press": Pulsar(p, true); break;
                case "release": Pulsar(p, false); break;
                case "hit": Motor.Tocar(Objeto(p[1]), Objeto(p[2])); break;
                case "show": Mostrar(p.Count > 1 ? p[1] : null); break;
                default: Console.WriteLine("unknown command: " + p[0]); break;
            }
        }
        catch (Exception e) when (e is ArgumentException || e is FormatException || e is OverflowException || e is InvalidCastException)
        {
            Console.WriteLine(e.Message);
        }
    }

    // A new object with those components; Awake comes with the next frame.
    void Agregar(string nombre, List<Type> tipos)
    {
        GameObject o = new GameObject(nombre);
        foreach (Type t in tipos) porRellenar.Add(o.AddComponent(t));
    }

    // Before the frame, an engine field still left empty gets a blank placeholder named after the
    // field, as a scene holds art there.
    void Rellenar()
    {
        // Only public instance fields of engine-object types that are still null are touched. A
        // GameObject field gets the placeholder itself and a Transform field its transform. Any
        // other type gets a new component of that type on it; for example, a field Animation anim
        // gets an object named anim carrying an Animation. The placeholders are not queued
        // themselves, so their own fields stay empty.
        foreach (Component c in porRellenar)
            foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                if (typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType) && f.GetValue(c) == null)
                {
                    GameObject relleno = new GameObject(f.Name);
                    f.SetValue(c, f.FieldType == typeof(GameObject) ? relleno : f.FieldType == typeof(Transform) ? relleno.transform : relleno.AddComponent(f.FieldType));
                }
        porRellenar.Clear();
    }

    // NAME.Script.field VALUE on an object, or Class.field VALUE for a static field.
    void Poner(string ruta, string texto)
    {
        // Two parts name a static member, as SimpleFastControlsDemo_Character.creditos; three
        // parts name an object, a component and a member, as Player.Nave.speed.
        string[] partes = ruta.Split('.');
        object dueño = partes.Length == 2 ? null : Componente(Objeto(partes[0]), partes[1]);
        MemberInfo m = Miembro(dueño == null ? Tipo(partes[0], false) : dueño.GetType(), partes[partes.Length - 1], dueño == null ? BindingFlags.Static : BindingFlags.Instance);
        Type tipo = m is FieldInfo f ? f.FieldType : ((PropertyInfo)m).PropertyType;
        object valor;
        // A GameObject value is looked up by name and a component value is the first component of
        // the named object that fits the type. Anything else is converted with the invariant
        // culture, so 0.5 and true work but 0,5 does not.
        if (tipo == typeof(GameObject)) valor = Objeto(texto);
        else if (typeof(Component).IsAssignableFrom(tipo)) valor = Objeto(texto).GetComponents<Component>().FirstOrDefault(tipo.IsInstanceOfType) ?? throw new ArgumentException(texto + " has no " + tipo.Name);
        else valor = Convert.ChangeType(texto, tipo, CultureInfo.InvariantCulture);
        if (m is FieldInfo campo) campo.SetValue(dueño, valor);
        else ((PropertyInfo)m).SetValue(dueño, valor);
    }

    // Holds or lets go an on-screen button, or a stick (a name with "Stick", pressed toward x y).
    void Pulsar(List<string> p, bool abajo)
    {
        // The first FastControlsRenderer in scene order receives every press.
        FastControlsRenderer r = Motor.escena.Select(o => o.GetComponent<FastControlsRenderer>()).FirstOrDefault(c => c != null);
        if (r == null) throw new ArgumentException("no FastControlsRenderer in the scene");
        // A name containing Stick is treated as a thumb stick and needs x and y after it.
        if (!p[1].Contains("Stick"))
        {
            r.GetButtonByName(p[1]).isDown = abajo;
            return;
        }
        ThumbStick palanca = r.GetThumbStickByName(p[1]);
        palanca.isDown = abajo;
        // Releasing only clears isDown; direction and magnitude keep their last values.
        if (!abajo) return;
        // For press LeftStick 3 4 the direction is (0.6, 0.8) and the magnitude 5 is clamped to 1;
        // 0 0 gives a zero direction and magnitude 0.
        Vector3 d = new Vector3(Numero(p[2]), Numero(p[3]), 0);
        palanca.direction = new Vector2(d.normalized.x, d.normalized.y);
        palanca.magnitude = Mathf.Clamp(d.magnitude, 0, 1);
    }

    void Mostrar(string nombre)
    {
        // With no name, lists every object followed by the buttons and labels of the last frame; a
        // name that is not an object is taken as a type whose static members are shown.
        if (nombre == null)
        {
            foreach (GameObject o in Motor.escena)
            {
                Animation a = o.GetComponent<Animation>();
                Text t = o.GetComponent<Text>();
                Console.WriteLine(o.name + " " + o.transform.position + (o.activeSelf ? "" : " inactive")
                    + (a != null && a.reproduciendo != null ? " clip=" + a.reproduciendo : "") + (t != null ? " text=\"" + t.text + "\"" : ""));
            }
            Console.WriteLine("buttons: " + string.Join(" | ", GUI.botones));
            Console.WriteLine("labels: " + string.Join(" | ", GUI.etiquetas));
        }
        else if (Motor.escena.Exists(o => o.name == nombre))
        {
            foreach (Component c in Objeto(nombre).GetComponents<Component>())
                Console.WriteLine(c.GetType().Name + ": " + Estado(c, BindingFlags.Instance));
        }
        else
        {
            Console.WriteLine(nombre + ": " + Estado(Tipo(nombre, false), BindingFlags.Static));
        }
    }

    // The public fields and properties, with their values.
    static string Estado(object o, BindingFlags b)
    {
        // o is either a Type, for static state read with a null owner, or an instance.
        Type t = o as Type ?? o.GetType();
        object dueño = o is Type ? null : o;
        List<string> lista = new List<string>();
        // The walk stops below UnityEngine.Object, so members of Component and Behaviour still
        // show, which is why gameObject, transform and name are filtered out below.
        for (; t != typeof(UnityEngine.Object) && t != typeof(object); t = t.BaseType)
        {
            foreach (FieldInfo f in t.GetFields(b | BindingFlags.Public | BindingFlags.DeclaredOnly))
                lista.Add(f.Name + "=" + Texto(f.GetValue(dueño)));
            foreach (PropertyInfo p in t.GetProperties(b | BindingFlags.Public | BindingFlags.DeclaredOnly))
                if (p.GetIndexParameters().Length == 0 && p.Name != "gameObject" && p.Name != "transform" && p.Name != "name")
                    lista.Add(p.Name + "=" + Texto(p.GetValue(dueño)));
        }
        return string.Join(", ", lista);
    }

    static string Texto(object valor)
    {
        if (valor is UnityEngine.Object u) return u.name;
        // An array prints as its elements joined by spaces, as [(0.00, 0.00, 0.00) (1.00, 2.00,
        // 0.00)].
        if (valor is Array a) return "[" + string.Join(" ", a.Cast<object>()) + "]";
        return valor == null ? "null" : Convert.ToString(valor, CultureInfo.InvariantCulture);
    }

    static Type Tipo(string nombre, bool componente)
    {
        // The game's assembly is searched before the engine's, and only simple names are compared,
        // so the first public type with that name wins.
        Type t = typeof(game).Assembly.GetTypes().Concat(typeof(GameObject).Assembly.GetTypes())
            .FirstOrDefault(x => x.Name == nombre && x.IsPublic && (!componente || typeof(Component).IsAssignableFrom(x)));
        return t ?? throw new ArgumentException("unknown script: " + nombre);
    }

    static GameObject Objeto(string nombre)
    {
        // With duplicate names, the first object in scene order is used.
        return Motor.escena.Find(o => o.name == nombre) ?? throw new ArgumentException("unknown object: " + nombre);
    }

    static Component Componente(GameObject o, string tipo)
    {
        // Matches the exact class name only; a base class name does not match.
        return o.GetComponents<Component>().FirstOrDefault(c => c.GetType().Name == tipo)
            ?? throw new ArgumentException("unknown script on " + o.name + ": " + tipo);
    }

    static MemberInfo Miembro(Type t, string nombre, BindingFlags b)
    {
        // The most derived type is checked first, and on each type a field is preferred to a
        // property of the same name.
        for (; t != null; t = t.BaseType)
        {
            MemberInfo m = (MemberInfo)t.GetField(nombre, b | Todos) ?? t.GetProperty(nombre, b | Todos);
            if (m != null) return m;
        }
        throw new ArgumentException("unknown field: " + nombre);
    }

    static float Numero(string texto)
    {
        return float.Parse(texto, CultureInfo.InvariantCulture);
    }

    // Splits a line into words; a name with spaces is quoted.
    static List<string> Partir(string linea)
    {
        List<string> p = new List<string>();
        // Each match is either a quoted run, whose quotes are dropped, or a run of non-space
        // characters; add "Big Ship" Nave gives add, Big Ship and Nave.
        foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(linea, "\"([^\"]*)\"|(\\S+)"))
            p.Add(m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value);
        return p;
    }
}
