// Stand-in for the Unity engine: Debug, Resources, Application, Screen, Input, physics, rendering and audio components.
// Rendering and audio do nothing visible or audible; they keep the state that scripts read back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
        public static void LogException(Exception e) => Console.WriteLine("Exception: " + e);
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, Object> registered = new Dictionary<string, Object>();

        /// <summary>Lets a host or test provide an asset (a prefab) under a Resources path.</summary>
        public static void Register(string path, Object asset)
        {
            registered[path] = asset;
            if (asset is GameObject prefab) Assets.Hold(prefab);
        }

        // Missing art is a blank placeholder of the asked type, named after the last part of the path.
        public static Object Load(string path, Type type)
        {
            if (registered.TryGetValue(path, out Object asset)) return type.IsInstanceOfType(asset) ? asset : null;
            // A path that was never registered still gives an object here: a fresh empty
            // GameObject for a prefab, or a blank instance of the type, named after the path's
            // last part. Unity's Resources.Load returns null for a missing asset.
            string name = path.Substring(path.LastIndexOf('/') + 1);
            if (type == typeof(GameObject))
            {
                var prefab = new GameObject(name);
                Assets.Hold(prefab);
                return prefab;
            }
            if (!typeof(Object).IsAssignableFrom(type) || type.IsAbstract) return null;
            var placeholder = (Object)Activator.CreateInstance(type, true);
            placeholder.name = name;
            return placeholder;
        }
        // Untyped: the asset's type, which the project's folders tell for a missing one.
        public static Object Load(string path)
        {
            if (registered.TryGetValue(path, out Object asset)) return asset;
            // The type of a missing asset is guessed from the path's first folder, so an unknown
            // folder gives an empty GameObject. Unity's untyped Load returns null when nothing is
            // found.
            switch (path.Split('/')[0])
            {
                case "Fonts": return Load(path, typeof(Font));
                case "Audio": return Load(path, typeof(AudioClip));
                case "Materials": return Load(path, typeof(Material));
                default: return Load(path, typeof(GameObject));
            }
        }
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
        public static Object GetBuiltinResource(Type type, string path) => Load(Path.GetFileNameWithoutExtension(path), type);

        // Prefabs live outside every scene: they are never active and never updated.
        private static class Assets
        {
            private static readonly SceneManagement.SceneData data = new SceneManagement.SceneData { name = "Assets" };
            internal static void Hold(GameObject prefab)
            {
                prefab.transform.SetParent(null, false);
                prefab.sceneData?.roots.Remove(prefab);
                foreach (GameObject g in prefab.SelfAndDescendants()) g.sceneData = data;
            }
        }
    }

    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian,
        Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean,
        Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish,
        Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown
    }

    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        /// <summary>The data folder: the environment variable PERSISTENT_DATA_PATH, else a folder in the user's home.</summary>
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".brirovex");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        // From the current culture (LANG on this machine), as the device's language setting.
        public static SystemLanguage systemLanguage
        {
            get
            {
                // The language comes from the process culture, not a device setting. Any language
                // code missing from the table gives Unknown: for example "hi-IN" splits to "hi",
                // which is not listed.
                string[] parts = CultureInfo.CurrentUICulture.Name.Split('-');
                string lang = parts[0].ToLowerInvariant(), region = parts.Length > 1 ? parts[parts.Length - 1].ToUpperInvariant() : "";
                if (lang == "zh") return region == "TW" || region == "HK" ? SystemLanguage.ChineseTraditional
                    : region == "CN" ? SystemLanguage.ChineseSimplified : SystemLanguage.Chinese;
                if (lang == "" || lang == "c" || lang == "iv") return SystemLanguage.English;
                string[] codes = { "af", "ar", "eu", "be", "bg", "ca", "zh", "cs", "da", "nl", "en", "et", "fo", "fi", "fr", "de",
                    "el", "he", "hu", "is", "id", "it", "ja", "ko", "lv", "lt", "nb", "pl", "pt", "ro", "ru", "sh", "sk", "sl",
                    "es", "sv", "th", "tr", "uk", "vi" };
                if (lang == "no" || lang == "nn") lang = "nb";
                if (lang == "sr" || lang == "hr" || lang == "bs") lang = "sh";
                int i = Array.IndexOf(codes, lang);
                return i < 0 ? SystemLanguage.Unknown : (SystemLanguage)i;
            }
        }

        /// <summary>What the engine has no screen for: opened URLs are recorded (and printed), not shown.</summary>
        public static readonly List<string> OpenedUrls = new List<string>();
        /// <summary>
        /// Records and logs the URL instead of opening it in a browser as Unity does; Quit below
        /// likewise only logs, where Unity closes the player.
        /// </summary>
        public static void OpenURL(string url) { OpenedUrls.Add(url); Debug.Log("OpenURL: " + url); }
        public static void Quit() => Debug.Log("Application.Quit");

        // The machine's network at start; a test may take it away.
        public static NetworkReachability internetReachability { get; set; } =
            System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable()
                ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
    }

    public static class Screen
    {
        /// <summary>
        /// Width and height are a fixed 1920×1080 and can be written here; in Unity they report the
        /// real window or screen size and are read-only.
        /// </summary>
        public static int width { get; set; } = 1920;
        public static int height { get; set; } = 1080;
        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
    }

    /// <summary>No device here: no touches, keys or tilt unless a host sets them.</summary>
    public static class Input
    {
        public static readonly List<Touch> Touches = new List<Touch>();
        public static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();
        public static readonly HashSet<string> ButtonsHeld = new HashSet<string>();
        public static readonly HashSet<string> ButtonsDown = new HashSet<string>();
        public static int touchCount => Touches.Count;
        public static Touch GetTouch(int index) => Touches[index];
        public static Vector3 acceleration { get; set; }
        public static float GetAxis(string axisName) => Axes.TryGetValue(axisName, out float v) ? v : 0f;
        public static bool GetButton(string buttonName) => ButtonsHeld.Contains(buttonName);
        public static bool GetButtonDown(string buttonName) => ButtonsDown.Contains(buttonName);
    }

    // ---- rendering (state only) ----
    public class Sprite : Object { }
    public class Font : Object { }

    public class Material : Object
    {
        private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        public Material() { }
        public Material(Material source) { name = source.name; color = source.color; foreach (var kv in source.colors) colors[kv.Key] = kv.Value; }
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public void SetColor(string property, Color value) => colors[property] = value;
        public Color GetColor(string property) => colors.TryGetValue(property, out Color c) ? c : Color.white;
        protected override Object CloneObject() => new Material(this);
    }

    public class Renderer : Component
    {
        private Material mat;
        public Material material { get => mat ??= new Material(); set => mat = value; }
        internal override Component CloneComponent()
        {
            var r = (Renderer)base.CloneComponent();
            if (mat != null) r.mat = new Material(mat);
            return r;
        }
    }
    public class MeshRenderer : Renderer { }

    public struct ParticleSystemMainModule
    {
        internal ParticleSystem owner;
        public ParticleSystem.MinMaxGradient startColor { get => owner.startColorValue; set => owner.startColorValue = value; }
    }

    public class ParticleSystem : Component
    {
        internal MinMaxGradient startColorValue = new MinMaxGradient(Color.white);
        public ParticleSystemMainModule main => new ParticleSystemMainModule { owner = this };

        public struct MinMaxGradient
        {
            public Color color;
            public MinMaxGradient(Color color) { this.color = color; }
            public static implicit operator MinMaxGradient(Color color) => new MinMaxGradient(color);
        }
    }

    public class Camera : Behaviour
    {
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float fieldOfView { get; set; } = 60f;
    }

    public class Canvas : Behaviour { }

    // ---- physics: a Rigidbody moves by its velocity in each fixed step; no collision solving; trigger messages ----
    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezePosition = 14, FreezeRotation = 112,
        FreezeAll = 126
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public RigidbodyConstraints constraints { get; set; }
        public bool detectCollisions { get; set; } = true;
        /// <summary>
        /// Defaults to false and is never read by Physics.Step, so nothing falls; a Unity Rigidbody
        /// starts with gravity on and is pulled by it.
        /// </summary>
        public bool useGravity { get; set; }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
    }
    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = Vector3.one;
        public Vector3 center { get; set; }
    }
    public class SphereCollider : Collider { public float radius { get; set; } = 0.5f; public Vector3 center { get; set; } }
    public class MeshCollider : Collider { public bool convex { get; set; } }

    public static class Physics
    {
        /// <summary>
        /// Only position changes, by velocity times dt on each unfrozen axis; rotation, drag,
        /// gravity and collision response are all left out, unlike Unity's physics.
        /// </summary>
        internal static void Step(float dt)
        {
            foreach (GameObject g in EngineLoop.AllObjects())
            {
                if (!g.activeInHierarchy) continue;
                Rigidbody rb = g.GetComponent<Rigidbody>();
                if (rb == null) continue;
                Vector3 v = rb.velocity, p = rb.transform.position;
                RigidbodyConstraints c = rb.constraints;
                if ((c & RigidbodyConstraints.FreezePositionX) == 0) p.x += v.x * dt;
                if ((c & RigidbodyConstraints.FreezePositionY) == 0) p.y += v.y * dt;
                if ((c & RigidbodyConstraints.FreezePositionZ) == 0) p.z += v.z * dt;
                rb.transform.position = p;
            }
            Triggers();
        }

        // Overlapping pairs (a Rigidbody's collider, a trigger collider) after the last step.
        private static HashSet<(Collider body, Collider trigger)> touching = new HashSet<(Collider, Collider)>();

        internal static void Reset() => touching.Clear();

        // OnTriggerEnter/OnTriggerExit, sent (as SendMessage does) to the trigger's object and the Rigidbody's object
        // when a Rigidbody's collider starts or stops overlapping a trigger collider: world-space boxes and spheres.
        // A trigger deactivated or destroyed while overlapping sends nothing.
        private static void Triggers()
        {
            List<Collider> colliders = EngineLoop.AllObjects().Where(g => g.activeInHierarchy)
                .SelectMany(g => g.GetComponents<Collider>()).Where(c => c.enabled).ToList();
            var now = new HashSet<(Collider, Collider)>();
            foreach (Collider body in colliders)
            {
                Rigidbody rb = body.GetComponentInParent<Rigidbody>();
                if (rb == null || !rb.detectCollisions) continue;
                foreach (Collider trigger in colliders)
                    if (trigger.isTrigger && trigger != body && trigger.GetComponentInParent<Rigidbody>() != rb && Overlap(body, trigger))
                        now.Add((body, trigger));
            }
            var entered = now.Where(pair => !touching.Contains(pair)).ToList();
            var exited = touching.Where(pair => !now.Contains(pair) && colliders.Contains(pair.body) && colliders.Contains(pair.trigger)).ToList();
            touching = now;
            // Only enter and exit are sent; Unity also sends OnTriggerStay on each step while a
            // pair keeps overlapping.
            foreach (var (body, trigger) in entered) Send(body, trigger, "OnTriggerEnter");
            foreach (var (body, trigger) in exited) Send(body, trigger, "OnTriggerExit");
        }

        private static void Send(Collider body, Collider trigger, string message)
        {
            trigger.gameObject.SendMessage(message, body);
            body.GetComponentInParent<Rigidbody>().gameObject.SendMessage(message, trigger);
        }

        private static bool Overlap(Collider a, Collider b)
        {
            if (a is SphereCollider sa) return Distance(b, sa.transform.TransformPoint(sa.center)) <= Radius(sa);
            if (b is SphereCollider sb) return Distance(a, sb.transform.TransformPoint(sb.center)) <= Radius(sb);
            // Box against box compares world-axis-aligned bounds built from the rotated corners,
            // so turned boxes can report an overlap where Unity's exact test would not; mesh
            // colliders never overlap anything here.
            if (!(a is BoxCollider ba) || !(b is BoxCollider bb)) return false;
            (Vector3 minA, Vector3 maxA) = Bounds(ba);
            (Vector3 minB, Vector3 maxB) = Bounds(bb);
            return minA.x <= maxB.x && minB.x <= maxA.x && minA.y <= maxB.y && minB.y <= maxA.y && minA.z <= maxB.z && minB.z <= maxA.z;
        }

        private static float Radius(SphereCollider s)
        {
            Vector3 scale = s.transform.lossyScale;
            return s.radius * Math.Max(Math.Abs(scale.x), Math.Max(Math.Abs(scale.y), Math.Abs(scale.z)));
        }

        // From a point to a box or sphere collider (0 inside); mesh colliders are never reached.
        private static float Distance(Collider c, Vector3 point)
        {
            if (c is SphereCollider s) return Math.Max(0f, Vector3.Distance(point, s.transform.TransformPoint(s.center)) - Radius(s));
            if (!(c is BoxCollider box)) return float.MaxValue;
            Vector3 local = box.transform.InverseTransformPoint(point) - box.center, half = box.size / 2f;
            Vector3 closest = new Vector3(Mathf.Clamp(local.x, -half.x, half.x), Mathf.Clamp(local.y, -half.y, half.y), Mathf.Clamp(local.z, -half.z, half.z));
            return Vector3.Distance(point, box.transform.TransformPoint(closest + box.center));
        }

        // The world-space box around a box collider.
        private static (Vector3 min, Vector3 max) Bounds(BoxCollider box)
        {
            Vector3 min = Vector3.one * float.MaxValue, max = Vector3.one * float.MinValue;
            for (int i = 0; i < 8; i++)
            {
                Vector3 corner = box.center + Vector3.Scale(box.size / 2f, new Vector3((i & 1) == 0 ? -1 : 1, (i & 2) == 0 ? -1 : 1, (i & 4) == 0 ? -1 : 1));
                Vector3 p = box.transform.TransformPoint(corner);
                min = new Vector3(Math.Min(min.x, p.x), Math.Min(min.y, p.y), Math.Min(min.z, p.z));
                max = new Vector3(Math.Max(max.x, p.x), Math.Max(max.y, p.y), Math.Max(max.z, p.z));
            }
            return (min, max);
        }
    }

    // ---- audio: clips have no sound; a source reports playing until its clip's length has passed ----
    public class AudioClip : Object { public float length { get; set; } }

    public class AudioSource : Behaviour
    {
        private float startedAt = -1f;
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        public int priority { get; set; } = 128;
        /// <summary>
        /// Time keeps counting past the clip's end even when looping, whereas Unity's
        /// AudioSource.time is the playback position within the clip.
        /// </summary>
        public float time => startedAt < 0f ? 0f : Time.time - startedAt;
        public bool isPlaying => startedAt >= 0f && clip != null && (loop || time < clip.length);
        public void Play() => startedAt = Time.time;
        public void Stop() => startedAt = -1f;
    }
}
