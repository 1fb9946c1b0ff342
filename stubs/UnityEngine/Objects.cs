// A stand-in for the Unity engine's objects and components (Unity can't run here and isn't
// rebuilt): only the members that the scripts, the start and the tests call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity, Object has no == overload, so a destroyed object never compares equal to null,
    /// and SetActive and enabled are plain flags that call no OnEnable or OnDisable.
    /// </summary>
    public class Object
    {
        public string name;

        /// <summary>Copies the object, its place and its components into the scene.</summary>
        public static GameObject Instantiate(GameObject original)
        {
            // Unlike Unity's Instantiate, the copy takes none of the original's children.
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.SetActive(original.activeSelf);
            copy.transform.position = original.transform.position;
            copy.transform.rotation = original.transform.rotation;
            foreach (var component in original.components)
                copy.components.Add(component.CopyTo(copy));
            Console.WriteLine("Instantiated " + copy.name);
            return copy;
        }

        /// <summary>Removes the object and its children at the end of the frame.</summary>
        public static void Destroy(GameObject obj) => Engine.Doomed.Add(obj);
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.Objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component, new()
        {
            // Unity runs Awake inside AddComponent on an active object; here it waits for the next
            // Engine.Frame.
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public static GameObject FindGameObjectWithTag(string tag) =>
            Engine.Objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);

        /// <summary>Calls the method on every script of the object, with the value if it takes one.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var script in GetComponents<MonoBehaviour>())
                Engine.Call(script, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public string tag => gameObject.tag;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal Component CopyTo(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Transform : Component
    {
        Vector3 place;
        Transform above;
        readonly List<Transform> children = new();
        public Quaternion rotation = Quaternion.identity;

        /// <summary>The place in the world; the children move with it.</summary>
        public Vector3 position
        {
            get => place;
            set
            {
                Vector3 shift = value - place;
                place = value;
                foreach (var child in children)
                    child.position += shift;
            }
        }

        public Vector3 forward => rotation * Vector3.forward;

        public Transform parent
        {
            get => above;
            set
            {
                above?.children.Remove(this);
                above = value;
                value?.children.Add(this);
            }
        }

        public Transform root => above == null ? this : above.root;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) => Engine.Schedule(this, methodName, time);

        public static void print(object message) => Console.WriteLine(message);
    }

    public class Collider : Component
    {
    }

    public enum RigidbodyConstraints
    {
        None = 0,
        FreezeAll = 126
    }

    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints;
    }

    public class Animator : Behaviour
    {
        public void Play(string stateName) => Console.WriteLine($"{gameObject.name} plays animation {stateName}");
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public void Play() => Console.WriteLine($"{gameObject.name} plays sound {clip?.name}");
    }

    public class Light : Behaviour
    {
        public float intensity = 1;
    }
}
