// Stand-in for the Unity engine's objects and components (UnityEngine.Object, GameObject,
// Component, Transform, Behaviour, MonoBehaviour): not the engine, only the members that the
// game's scripts and the player host use.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        string nombre;
        public virtual string name { get { return nombre; } set { nombre = value; } }

        // Copies the object with its components and their field values, named original + "(Clone)".
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (original as GameObject).Copiar(position, rotation) as T;
        }

        // Removes the object at the end of the frame; null is ignored, as the engine does.
        public static void Destroy(Object obj)
        {
            if (obj != null) Motor.Destruir((GameObject)obj);
        }

        internal Object Clonar()
        {
            return (Object)MemberwiseClone();
        }
    }

    public class GameObject : Object
    {
        readonly List<Component> componentes = new List<Component>();
        public Transform transform { get; }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get; private set; } = true;

        // A new object joins the running scene.
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Unir(transform);
            Motor.escena.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in componentes) if (c is T t) return t;
            return null;
        }

        public T[] GetComponents<T>() where T : class
        {
            List<T> lista = new List<T>();
            foreach (Component c in componentes) if (c is T t) lista.Add(t);
            return lista.ToArray();
        }

        public Component AddComponent(Type componentType)
        {
            Component c = (Component)Activator.CreateInstance(componentType);
            Unir(c);
            Motor.Despertar(c);
            return c;
        }

        public static GameObject Find(string name)
        {
            return Motor.escena.Find(o => o.activeSelf && o.name == name);
        }

        void Unir(Component c)
        {
            c.gameObject = this;
            componentes.Add(c);
        }

        internal GameObject Copiar(Vector3 posicion, Quaternion rotacion)
        {
            GameObject copia = new GameObject(name + "(Clone)");
            copia.activeSelf = activeSelf;
            copia.transform.position = posicion;
            copia.transform.rotation = rotacion;
            copia.transform.localScale = transform.localScale;
            Dictionary<object, object> pares = new Dictionary<object, object> { { this, copia }, { transform, copia.transform } };
            for (int i = 1; i < componentes.Count; i++)
            {
                Component c = (Component)componentes[i].Clonar();
                pares[componentes[i]] = c;
                copia.Unir(c);
            }
            // References to the original's own parts point at the copy's, as in the engine.
            foreach (Component c in copia.componentes.GetRange(1, copia.componentes.Count - 1))
                for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (var campo in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                    {
                        object valor = campo.GetValue(c);
                        if (valor is Object && pares.TryGetValue(valor, out object nuevo)) campo.SetValue(c, nuevo);
                    }
            foreach (Component c in copia.componentes) if (c != copia.transform) Motor.Enviar(c, "Awake");
            return copia;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public void LookAt(Transform target)
        {
            LookAt(target.position, Vector3.up);
        }

        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            if (worldPosition != position) rotation = Quaternion.LookRotation(worldPosition - position, worldUp);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
