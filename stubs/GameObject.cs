// A stand-in for the Unity engine, which is not rebuilt here: game objects and the components on them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject
    {
        /// <summary>
        /// The objects of the loaded scene; the host empties it when it drops the scene.
        /// </summary>
        public static readonly List<GameObject> all = new List<GameObject>();

        public string name;
        public string tag = "Untagged";
        public readonly List<Component> components = new List<Component>();
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
            transform = AddComponent<Transform>();
        }

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public Component AddComponent(Type type)
        {
            var component = (Component) Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T) AddComponent(typeof (T));
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        public AudioSource audio { get { return (AudioSource) GetComponent(typeof (AudioSource)); } }
        public Collider collider { get { return (Collider) GetComponent(typeof (Collider)); } }
        public Renderer renderer { get { return (Renderer) GetComponent(typeof (Renderer)); } }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public AudioSource audio { get { return gameObject.audio; } }
        public Collider collider { get { return gameObject.collider; } }
        public Renderer renderer { get { return gameObject.renderer; } }
        public Rigidbody rigidbody { get { return (Rigidbody) gameObject.GetComponent(typeof (Rigidbody)); } }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            // Angles here just add up unwrapped, unlike Unity, which composes rotations as
            // quaternions and reports eulerAngles within 0 to 360.
            eulerAngles = eulerAngles + new Vector3(xAngle, yAngle, zAngle);
        }
    }

    /// <summary>
    /// Every collider here is a sphere of this radius around its object's position.
    /// </summary>
    public class Collider : Component
    {
        public bool enabled = true;
        public float radius = 0.5f;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public RigidbodyConstraints constraints;
        public float angularDrag = 0.05f;
    }

    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePositionX = 2,
        FreezePositionY = 4,
        FreezePositionZ = 8,
        FreezeRotation = 112
    }

    /// <summary>
    /// The sound device is not rebuilt: playing prints one line naming what plays.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public void Play()
        {
            Console.WriteLine("sound: " + gameObject.name);
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            // The position is ignored in this stub, unlike Unity, which plays the clip from a
            // temporary audio source placed there.
            Console.WriteLine("sound: " + clip.name);
        }
    }

    public class AudioClip
    {
        public string name;
    }

    public class ParticleEmitter : Component
    {
    }
}
