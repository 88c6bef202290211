// Stand-in for the Unity engine, which cannot run on these machines: objects, components and
// behaviours with only the members the game's scripts and the example call.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static void Destroy(Object target)
        {
            if (target is Component component)
            {
                component.gameObject.components.Remove(component);
            }
            else if (target is GameObject gameObject)
            {
                Engine.objects.Remove(gameObject);
                gameObject.destroyed = true;
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            (target as GameObject ?? (target as Component)?.gameObject).keptOnLoad = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        internal bool keptOnLoad, destroyed;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform => GetComponent<Transform>();

        public bool activeSelf => active;

        public void SetActive(bool value)
        {
            active = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }

        public T[] GetComponents<T>() where T : class => components.OfType<T>().ToArray();

        /// <summary>The active object of that name; the newest where a kept one shares it.</summary>
        public static GameObject Find(string name) => Engine.Lookup(name, true);
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>Calls the named method, public or not, after that much scaled time.</summary>
        public void Invoke(string methodName, float time)
        {
            Engine.Schedule(time, gameObject, () => Engine.Call(this, methodName));
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;

        /// <summary>Turns to face the target (yaw about y, pitch about x); a null target is ignored.</summary>
        public void LookAt(Transform target)
        {
            if (target == null)
            {
                return;
            }
            Vector3 d = target.position - position;
            double yaw = System.Math.Atan2(d.x, d.z) * 180 / System.Math.PI;
            double pitch = -System.Math.Atan2(d.y, System.Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / System.Math.PI;
            rotation = Quaternion.Euler((float)pitch, (float)yaw, 0);
        }
    }
}
