// Stand-in for the Unity engine, which cannot run here: only the members that the scripts in src/
// call, plus the few that the example needs to play the engine's part.
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up => new Vector3(0, 1, 0);
    }

    public static class Time { public static float deltaTime; }

    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

    public static class Application
    {
        // Set by the host while the player runs; Quit ends the run.
        public static bool isPlaying;
        /// <summary>
        /// Quit here just clears the flag that the host loop checks, unlike Unity, where isPlaying
        /// is read-only and Quit is ignored in the editor.
        /// </summary>
        public static void Quit() => isPlaying = false;
    }

    public class GameObject
    {
        // The objects of the loaded scene.
        public static readonly List<GameObject> All = new List<GameObject>();
        public readonly string name;
        public readonly GameObject parent;
        public readonly Transform transform;
        public bool activeSelf { get; private set; } = true;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name, GameObject parent = null)
        {
            this.name = name;
            this.parent = parent;
            All.Add(this);
            transform = AddComponent<Transform>();
        }

        public bool activeInHierarchy => activeSelf && (parent == null || parent.activeInHierarchy);
        public void SetActive(bool value) => activeSelf = value;
        public static GameObject Find(string name) => All.FirstOrDefault(g => g.activeInHierarchy && g.name == name);

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        internal bool IsUnder(GameObject root) => this == root || parent != null && parent.IsUnder(root);

        // Calls the named method, public or not, on every component that has it.
        public void SendMessage(string methodName)
        {
            foreach (var component in components)
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(component, null);
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string name => gameObject.name;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponentsInChildren<T>() =>
            GameObject.All.Where(g => g.IsUnder(gameObject)).SelectMany(g => g.components.OfType<T>()).ToArray();
    }

    public class Transform : Component
    {
        public System.Numerics.Quaternion rotation = System.Numerics.Quaternion.Identity;

        // Turns by angle degrees about axis, in the object's own space.
        public void Rotate(Vector3 axis, float angle) =>
            rotation *= System.Numerics.Quaternion.CreateFromAxisAngle(new System.Numerics.Vector3(axis.x, axis.y, axis.z), angle * MathF.PI / 180);
    }

    public class Behaviour : Component { public bool enabled = true; }
    public class MonoBehaviour : Behaviour { }
    public class Canvas : Behaviour { }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Playback starts at once and delay is ignored, whereas in Unity it postpones playback by
        /// that many samples.
        /// </summary>
        public void Play(ulong delay) => isPlaying = true;
        public void Stop() => isPlaying = false;
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void Invoke() { foreach (var call in listeners) call(); }
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour { public readonly UnityEvent onClick = new UnityEvent(); }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public int buildIndex; }

    public static class SceneManager
    {
        // The host's scene files: fills the scene of a build index with its objects.
        public static Action<int> buildScene;
        static Scene active;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(int sceneBuildIndex)
        {
            // The scene loads at once and Start is sent inside the call, unlike Unity, whose
            // LoadScene finishes in the next frame and calls Start later.
            GameObject.All.Clear();
            active = new Scene { buildIndex = sceneBuildIndex };
            buildScene(sceneBuildIndex);
            foreach (var gameObject in GameObject.All.Where(g => g.activeInHierarchy))
                gameObject.SendMessage("Start");
        }
    }
}
