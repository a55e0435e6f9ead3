// Stand-in for the Unity engine: only the members that the scripts call, plus PlayerLoop,
// which does the host's part (starts a behaviour, moves the clock on and runs each Invoke due).
// Nothing is drawn: a GameObject says on the console when it is shown or hidden.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Only a null reference is false here; in Unity an object that has been destroyed also
        /// tests false.
        /// </summary>
        public static implicit operator bool(Object exists) => !ReferenceEquals(exists, null);
    }

    public class GameObject : Object
    {
        public string name;
        public bool activeSelf { get; private set; }

        public GameObject(string name) { this.name = name; }

        public void SetActive(bool value)
        {
            if (activeSelf != value)
                Console.WriteLine(name + (value ? " shown" : " hidden"));
            activeSelf = value;
        }
    }

    public class Component : Object
    {
        Transform m_Transform;
        /// <summary>
        /// Each component gets a Transform of its own on first use, unlike Unity, where the
        /// components of a GameObject share its one Transform.
        /// </summary>
        public Transform transform => m_Transform ??= this as Transform ?? new Transform();
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class RectTransform : Transform { }

    public class Behaviour : Component { }

    public class Canvas : Behaviour { }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) => PlayerLoop.Schedule(this, methodName, time);

        public void CancelInvoke(string methodName) => PlayerLoop.Cancel(this, methodName);
    }

    public static class PlayerLoop
    {
        static float m_Time;
        static readonly List<(float time, MonoBehaviour target, string method)> m_Invokes = new List<(float, MonoBehaviour, string)>();

        public static void Start(MonoBehaviour behaviour) => Call(behaviour, "Start");

        public static void Advance(float seconds)
        {
            float end = m_Time + seconds;
            while (true)
            {
                int next = -1;
                for (int i = 0; i < m_Invokes.Count; i++)
                    if (m_Invokes[i].time <= end && (next < 0 || m_Invokes[i].time < m_Invokes[next].time))
                        next = i;
                if (next < 0)
                    break;
                var due = m_Invokes[next];
                m_Invokes.RemoveAt(next);
                m_Time = due.time;
                Call(due.target, due.method);
            }
            m_Time = end;
        }

        internal static void Schedule(MonoBehaviour target, string method, float time) => m_Invokes.Add((m_Time + time, target, method));

        internal static void Cancel(MonoBehaviour target, string method) => m_Invokes.RemoveAll(i => i.target == target && i.method == method);

        static void Call(MonoBehaviour target, string method) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)?.Invoke(target, null);
    }

    // A plain orthographic camera: orthographicSize world units from the screen's centre to its top edge.
    public class Camera : Behaviour
    {
        /// <summary>
        /// A plain field, null unless set; in Unity Camera.main finds the enabled camera tagged
        /// MainCamera.
        /// </summary>
        public static Camera main;
        public float orthographicSize = 5;

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            float pixels = Screen.height / (2 * orthographicSize);
            var centre = transform.position;
            return new Vector3((position.x - centre.x) * pixels + Screen.width / 2f, (position.y - centre.y) * pixels + Screen.height / 2f, position.z - centre.z);
        }
    }

    public static class Screen
    {
        public static int width = 640;
        public static int height = 1136;
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public static class Resources
    {
        // The file of that name, whatever its extension, in the Resources folder beside the program.
        public static T Load<T>(string path) where T : Object
        {
            // With no such file this throws on the empty array, where Unity's Resources.Load
            // returns null; any T other than TextAsset gives null.
            var file = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources"), path + ".*")[0];
            return new TextAsset { text = File.ReadAllText(file) } as T;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);

        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Vector2Int
    {
        public int x, y;

        public static Vector2Int zero => default;

        public void Set(int x, int y) { this.x = x; this.y = y; }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    // Scenes are not built here: loading one makes it the active scene and says so.
    public static class SceneManager
    {
        static Scene m_Active;

        public static Scene GetActiveScene() => m_Active;

        public static void LoadScene(string sceneName)
        {
            m_Active.name = sceneName;
            Console.WriteLine("Scene loaded: " + sceneName);
        }
    }
}
