// Stand-in for the Unity engine: only what src/ calls, a scene and the frame loop.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI { }
namespace UnityEngine.EventSystems { }

namespace UnityEngine {

    public static class Engine {
        public static List<GameObject> objects = new();
        static List<(MonoBehaviour owner, IEnumerator routine, float due)> routines = new();
        internal static int frame;

        internal static IEnumerable<Component> live => objects.Where(o => o.activeSelf).SelectMany(o => o.components);

        public static void Clear()
        {
            objects.Clear();
            routines.Clear();
            frame = 0;
        }

        // Start on new scripts, FixedUpdate, Update; then due coroutines resume, destroyed objects go.
        public static void Frame()
        {
            var scripts = live.OfType<MonoBehaviour>().ToList();
            scripts.FindAll(b => !b.started).ForEach(b => { b.started = true; Call(b, "Start"); });
            scripts.ForEach(b => Call(b, "FixedUpdate"));
            scripts.ForEach(b => Call(b, "Update"));
            frame++;
            routines.FindAll(r => Time.time >= r.due).ForEach(r => { routines.Remove(r); Resume(r.owner, r.routine); });
            routines.RemoveAll(r => r.owner.gameObject.destroyed);
            objects.RemoveAll(o => o.destroyed);
        }

        internal static void Call(object target, string method) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, null);

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                routines.Add((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
            }
        }
    }

    public class GameObject {
        internal List<Component> components = new();
        internal bool destroyed;
        public bool activeSelf = true;
        public Transform transform = new();

        public GameObject() => Engine.objects.Add(this);
        public void SetActive(bool value) => activeSelf = value;
        /// <summary>
        /// A component without the named method is skipped silently here, while Unity by default
        /// logs an error when nothing receives the message.
        /// </summary>
        public void SendMessage(string method) => components.ForEach(c => Engine.Call(c, method));

        public T AddComponent<T>() where T : Component, new()
        {
            components.Add(new T { gameObject = this });
            return (T)components[^1];
        }
    }

    public class Component {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
        public static T FindObjectOfType<T>() => Engine.live.OfType<T>().FirstOrDefault();
        public static void Destroy(GameObject obj) => obj.destroyed = true;
        /// <summary>
        /// Only the object's own active flag is checked, unlike Unity, which also requires the
        /// component to be enabled and its parents to be active.
        /// </summary>
        public bool isActiveAndEnabled => gameObject.activeSelf;
    }

    public class MonoBehaviour : Component {
        internal bool started;
        public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
    }

    public class Transform {
        public Vector3 position;
        public Vector3 localScale = new(1, 1, 1);
        public void Translate(Vector3 v) => position = new(position.x + v.x, position.y + v.y, position.z + v.z);
    }

    public class RectTransform : Transform { }
    public class SpriteRenderer : Component { }
    public class CircleCollider2D : Component { }

    public class Animator : Component {
        Dictionary<string, bool> bools = new();
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.GetValueOrDefault(name);
    }

    public class AudioClip {
        public float length;
    }

    public class AudioSource : Component {
        public bool loop, playOnAwake;
        public float volume = 1, pitch = 1;
        public AudioClip clip;
        public List<AudioClip> played = new();
        float end;
        public bool isPlaying => Time.time < end || loop && end > 0;

        public void Play()
        {
            played.Add(clip);
            end = Time.time + clip.length;
        }

        public void PlayOneShot(AudioClip clip) => played.Add(clip);
    }

    public struct Vector3(float x, float y, float z) {
        public float x = x, y = y, z = z;
        public static Vector3 up => new(0, 1, 0);
        public static Vector3 operator *(Vector3 v, float d) => new(v.x * d, v.y * d, v.z * d);
    }

    public class WaitForSeconds(float seconds) {
        public float seconds = seconds;
    }

    public static class Screen {
        /// <summary>
        /// A fixed size here, unlike Unity, which reports the real screen.
        /// </summary>
        public static int width = 854, height = 480;
    }

    public static class Time {
        /// <summary>
        /// A fixed step here, so time is the frame count times 0.02, while in Unity deltaTime
        /// varies from frame to frame.
        /// </summary>
        public const float deltaTime = 0.02f;
        public static float time => Engine.frame * deltaTime;
    }

    public static class Input {
        public static HashSet<string> held = new();
        public static bool GetKey(string name) => held.Contains(name);
    }

    public static class Random {
        static System.Random random = new();
        // The float range includes max, the int range leaves it out.
        public static float Range(float min, float max) => min + (max - min) * random.Next(1000001) / 1000000f;
        public static int Range(int min, int max) => random.Next(min, max);
    }
}
