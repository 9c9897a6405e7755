// Stand-in for the Unity engine's objects and components: only the members that the game's scripts
// call. A component holds its values as the host or the scripts set them; nothing is simulated.
// Transform adds rotations and translations up as they come (world axes, no wrap of angles).
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity's Object, == is not overridden here, so a destroyed object still compares
    /// unequal to null; only the destroyed flag marks it.
    /// </summary>
    public class Object
    {
        public string name;
        internal bool destroyed;

        // The object leaves the scene after t seconds of scaled time, on the frame that reaches it.
        public static void Destroy(Object obj, float t = 0)
        {
            Host.Destroy(obj, t);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public readonly Transform transform;

        // The new object joins the current scene.
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.scene.Add(this);
        }

        public static GameObject Find(string name)
        {
            return Host.scene.FirstOrDefault(o => o.name == name);
        }

        // Awake runs at once.
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            Host.Send(c, "Awake");
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

        public void SendMessage(string methodName, object value)
        {
            foreach (var c in components.ToArray()) Host.Send(c, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
        public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }
        public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
        public GUIText guiText { get { return gameObject.GetComponent<GUIText>(); } }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        // Runs to the first yield at once; ends with its object.
        public void StartCoroutine(IEnumerator routine)
        {
            Host.StartCoroutine(this, routine);
        }

        public void StartCoroutine(string methodName)
        {
            Host.Send(this, methodName);
        }

        public static void print(object message)
        {
            // Output goes to System.Diagnostics.Debug, seen only when a debug listener is
            // attached, not to the log as Unity's print does.
            System.Diagnostics.Debug.WriteLine(message);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localEulerAngles;
        /// <summary>
        /// With no parents, this is always the same value as localEulerAngles, where Unity gives
        /// the world rotation.
        /// </summary>
        public Vector3 eulerAngles { get { return localEulerAngles; } set { localEulerAngles = value; } }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            localEulerAngles = localEulerAngles + new Vector3(xAngle, yAngle, zAngle);
        }

        public void Translate(Vector3 translation)
        {
            position = position + translation;
        }
    }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public readonly List<AudioClip> played = new List<AudioClip>();
        public AudioClip clip;
        public bool isPlaying;

        public void PlayOneShot(AudioClip clip)
        {
            played.Add(clip);
        }

        public void Play()
        {
            played.Add(clip);
            isPlaying = true;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 centerOfMass;
        public Vector3 velocity;
        public bool useGravity = true;
    }

    public class Collider : Component { }

    public class WheelCollider : Collider
    {
        public float rpm;
        public float motorTorque;
        public float brakeTorque;
        public float steerAngle;
    }

    public class Collision
    {
        public readonly GameObject gameObject;

        public Collision(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }
    }

    public static class Application
    {
        public static int targetFrameRate = -1;
        public static string loadedLevelName;

        public static void LoadLevel(string name)
        {
            Host.Load(name);
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeSinceLevelLoad;
        public static float timeScale = 1;
    }
}
