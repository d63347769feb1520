// Stand-in for the Unity engine's built-in components (Camera, Animation, Animator, Rigidbody,
// colliders, NavMeshAgent, LineRenderer, Physics, Collision): plain, with no renderer and no
// physics solver; only what the game's scripts and the host use.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        // The scene's first camera.
        public static Camera main
        {
            get
            {
                return Motor.escena.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);
            }
        }

        // Screen pixels map one to one onto world units.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }

    public class AnimationState
    {
        public float speed = 1f;
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> estados = new Dictionary<string, AnimationState>();
        // The clip that plays.
        public string reproduciendo { get; private set; }

        public AnimationState this[string name]
        {
            get
            {
                if (!estados.ContainsKey(name)) estados[name] = new AnimationState();
                return estados[name];
            }
        }

        public void CrossFade(string animation)
        {
            reproduciendo = animation;
        }
    }

    public class Animator : Behaviour
    {
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    // The box is the object's position plus or minus half its localScale.
    public class BoxCollider : Collider
    {
    }

    public class CharacterController : Collider
    {
    }

    public class BoxCollider2D : Behaviour
    {
        public bool OverlapPoint(Vector2 point)
        {
            Vector3 p = transform.position, medio = transform.localScale / 2;
            return point.x >= p.x - medio.x && point.x <= p.x + medio.x && point.y >= p.y - medio.y && point.y <= p.y + medio.y;
        }
    }

    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        Vector3 destino;
        bool conDestino;

        public bool SetDestination(Vector3 target)
        {
            destino = target;
            conDestino = true;
            return true;
        }

        // Each frame the object moves straight toward the destination by at most speed x deltaTime,
        // and turns to face the horizontal part of that step.
        void Update()
        {
            if (!conDestino) return;
            Vector3 falta = destino - transform.position;
            float paso = speed * Time.deltaTime;
            transform.position = falta.magnitude <= paso ? destino : transform.position + falta.normalized * paso;
            falta.y = 0;
            if (falta != Vector3.zero) transform.rotation = Quaternion.LookRotation(falta);
        }
    }

    public class LineRenderer : Component
    {
        public Vector3[] posiciones = new Vector3[2];

        public void SetPosition(int index, Vector3 position)
        {
            posiciones[index] = position;
        }
    }

    public class Collision
    {
        public GameObject gameObject { get; }

        public Collision(GameObject otro)
        {
            gameObject = otro;
        }
    }

    public struct RaycastHit
    {
        public float distance;
    }

    public static class Physics
    {
        // The nearest enabled BoxCollider that the ray enters within maxDistance.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit { distance = float.MaxValue };
            Vector3 d = direction.normalized;
            foreach (GameObject o in Motor.escena)
            {
                BoxCollider caja = o.GetComponent<BoxCollider>();
                if (caja == null || !caja.enabled || !o.activeSelf) continue;
                Vector3 minimo = o.transform.position - o.transform.localScale / 2, maximo = o.transform.position + o.transform.localScale / 2;
                float entrada = float.MinValue, salida = float.MaxValue;
                float[] de = { origin.x, origin.y, origin.z }, di = { d.x, d.y, d.z }, mi = { minimo.x, minimo.y, minimo.z }, ma = { maximo.x, maximo.y, maximo.z };
                for (int i = 0; i < 3; i++)
                {
                    if (di[i] == 0)
                    {
                        if (de[i] < mi[i] || de[i] > ma[i]) salida = float.MinValue;
                        continue;
                    }
                    float t1 = (mi[i] - de[i]) / di[i], t2 = (ma[i] - de[i]) / di[i];
                    entrada = System.Math.Max(entrada, System.Math.Min(t1, t2));
                    salida = System.Math.Min(salida, System.Math.Max(t1, t2));
                }
                if (entrada <= salida && entrada >= 0 && entrada <= maxDistance && entrada < hitInfo.distance) hitInfo.distance = entrada;
            }
            if (hitInfo.distance < float.MaxValue) return true;
            hitInfo = default;
            return false;
        }
    }
}
