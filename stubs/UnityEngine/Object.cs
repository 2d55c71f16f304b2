// Stand-in for Unity's engine: objects, GameObjects and their components, without drawing,
// real physics or a sound device. See README.md.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be cloned here: passing a component throws
            // InvalidCastException, whereas Unity clones the component's GameObject and returns
            // the copied component.
            var o = (GameObject)original ?? throw new ArgumentException("The Object you want to instantiate is null.");
            var copia = new GameObject(o.name) { tag = o.tag };
            foreach (var c in o.components)
                if (!(c is Transform)) copia.Add((Component)Activator.CreateInstance(c.GetType()));
            // Serialized (public) fields are copied; references to the original point to the copy.
            for (int i = 1; i < o.components.Count; i++)
                foreach (var f in o.components[i].GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    // Private fields marked SerializeField are not copied here, unlike Unity,
                    // which clones them too.
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute))) continue;
                    object valor = f.GetValue(o.components[i]);
                    if (valor == o) valor = copia;
                    else if (valor is Component vc && vc.go == o) valor = copia.components[o.components.IndexOf(vc)];
                    f.SetValue(copia.components[i], valor);
                }
            copia.transform.position = position;
            copia.transform.rotation = rotation;
            return copia;
        }

        public static void Destroy(Object obj) => Destroy(obj, 0);

        public static void Destroy(Object obj, float t)
        {
            // Passing a component here throws InvalidCastException, whereas Unity removes just
            // that component.
            var g = (GameObject)obj;
            g.destroyAt = Math.Min(g.destroyAt, Host.time + t);
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, destroyed;
        internal float destroyAt = float.PositiveInfinity;

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            if (inScene) Host.scene.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf => active;

        /// <summary>
        /// Attributes such as RequireComponent are not applied here, whereas Unity adds the
        /// required components itself.
        /// </summary>
        public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

        internal Component Add(Component c)
        {
            c.go = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

        public void SetActiveRecursively(bool state) => active = state;

        public static GameObject Find(string name) => Host.scene.Find(g => g.active && g.name == name);
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject => go;
        public Transform transform => go.transform;
        public AudioSource audio => go.GetComponent<AudioSource>();
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        public static void print(object message) => Console.WriteLine(message);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public void Translate(float x, float y, float z) => position = position + rotation * new Vector3(x, y, z);

        public void Rotate(float xAngle, float yAngle, float zAngle) => rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);

        public void LookAt(Transform target)
        {
            if (target != null && !target.go.destroyed) rotation = Quaternion.LookRotation(target.position - position);
        }
    }

    public class Collider : Component { }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
    }

    public class AudioSource : Component
    {
        public float volume = 1;
        public void PlayOneShot(AudioClip clip) => Host.played.Add(clip?.name);
    }

    // Blank art: a clip with a name, a texture with a name and a size.
    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class Texture : Object
    {
        public Texture(string name, int width, int height) { this.name = name; this.width = width; this.height = height; }
        public int width { get; }
        public int height { get; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent) { }
    }
}
