// Stand-in for the Unity engine's input, immediate GUI, screen, time, log and application
// (Input, Touch, GUI, GUIStyle, Screen, Time, Debug, Application): each frame they give what the
// host set for it, else nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        static readonly List<Touch> toques = new List<Touch>();
        static readonly Dictionary<string, float> ejes = new Dictionary<string, float>();
        static readonly Dictionary<string, float> ejesActuales = new Dictionary<string, float>();
        static bool clic, clicActual;
        static Vector3 raton, ratonActual;

        public static Touch[] touches { get; private set; } = new Touch[0];
        public static Vector3 mousePosition { get { return ratonActual; } }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && clicActual;
        }

        public static float GetAxis(string axisName)
        {
            return ejesActuales.TryGetValue(axisName, out float v) ? v : 0f;
        }

        // The host: a touch at that screen point in the next frame; Began also clicks the mouse there.
        public static void Tocar(float x, float y, TouchPhase fase)
        {
            toques.Add(new Touch { position = new Vector2(x, y), phase = fase });
            raton = new Vector3(x, y, 0);
            clic |= fase == TouchPhase.Began;
        }

        public static void PonerEje(string nombre, float valor)
        {
            ejes[nombre] = valor;
        }

        internal static void Empezar()
        {
            touches = toques.ToArray();
            ratonActual = raton;
            clicActual = clic;
            foreach (var e in ejes) ejesActuales[e.Key] = e.Value;
            toques.Clear();
            ejes.Clear();
            clic = false;
            raton = Vector3.zero;
        }

        internal static void Terminar()
        {
            touches = new Touch[0];
            ratonActual = Vector3.zero;
            clicActual = false;
            ejesActuales.Clear();
        }
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class GUI
    {
        public static Color contentColor = Color.white;
        // What OnGUI drew in the last frame.
        public static readonly List<string> botones = new List<string>();
        public static readonly List<string> etiquetas = new List<string>();
        static string pulsado, porPulsar;

        // True in the frame in which the host taps this label.
        public static bool Button(Rect position, string text)
        {
            botones.Add(text);
            return text == pulsado;
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            etiquetas.Add(text);
        }

        // The host: the button with this label is pressed in the next frame.
        public static void Pulsar(string texto)
        {
            porPulsar = texto;
        }

        internal static void Empezar()
        {
            botones.Clear();
            etiquetas.Clear();
            pulsado = porPulsar;
            porPulsar = null;
        }
    }

    public static class Screen
    {
        public static int width { get { return 1920; } }
        public static int height { get { return 1080; } }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            Motor.Salir();
        }
    }
}
