// Stand-in for the FastControls on-screen controls package: no touch pad is drawn; the host holds
// and lets go the buttons and the thumb stick by name.
using System.Collections.Generic;
using UnityEngine;

namespace FastControls
{
    public class Button
    {
        public bool isDown;
    }

    public class ThumbStick
    {
        public bool isDown;
        public Vector2 direction;
        public float magnitude;
    }

    public class FastControlsRenderer : MonoBehaviour
    {
        readonly Dictionary<string, Button> botones = new Dictionary<string, Button>();
        readonly Dictionary<string, ThumbStick> palancas = new Dictionary<string, ThumbStick>();

        public Button GetButtonByName(string name)
        {
            if (!botones.ContainsKey(name)) botones[name] = new Button();
            return botones[name];
        }

        public ThumbStick GetThumbStickByName(string name)
        {
            if (!palancas.ContainsKey(name)) palancas[name] = new ThumbStick();
            return palancas[name];
        }
    }
}
