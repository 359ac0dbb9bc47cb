// A plain stand-in for the Unity engine: only the members that the scripts and the example call.
// No physics, rendering, sound or animation; each member keeps the state it is asked to change.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => FormattableString.Invariant($"({x:0.##}, {y:0.##}, {z:0.##})");
    }

    public class SerializeField : Attribute { }

    public class GameObject
    {
        public string name, tag = "Untagged";
        public bool activeSelf = true;
        public readonly Transform transform = new();
        readonly List<Component> components = new();
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components.ToArray())
            {
                var method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                // A message that no component defines is skipped in silence here; Unity by default
                // logs an error for it.
                method?.Invoke(component, value == null ? null : new[] { value });
            }
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }
    public class Collider : Component { }
    public class Collision : Component { }

    public class Transform
    {
        public Vector3 position, eulerAngles;
        public void Translate(float x, float y, float z) => position = position + new Vector3(x, y, z);
        /// <summary>
        /// Angles just add, without wrapping, so they can go negative; Unity rotates in local space
        /// and keeps eulerAngles between 0 and 360.
        /// </summary>
        public void Rotate(Vector3 eulers) => eulerAngles = eulerAngles + eulers;
    }

    public enum ForceMode { Impulse }

    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public Vector3 velocity;
        /// <summary>
        /// The mode is ignored and the force goes straight into velocity at once; Unity applies it
        /// in its physics step, divided by mass for Impulse.
        /// </summary>
        public void AddForce(Vector3 force, ForceMode mode) => velocity = velocity + force;
    }

    public class AudioSource : Component
    {
        public bool isPlaying;
        public void Play() => isPlaying = true;
        public void Pause() => isPlaying = false;
    }

    public class Animator : Component
    {
        public string state;
        public void Play(string stateName) => state = stateName;
    }

    public enum KeyCode { I, T, Y }

    public static class Input
    {
        public static Dictionary<string, float> axes = new();
        public static HashSet<string> held = new();
        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
        public static bool GetKey(KeyCode key) => held.Contains(key.ToString());
        public static bool GetButtonDown(string buttonName) => held.Contains(buttonName);
        public static void Release()
        {
            axes.Clear();
            held.Clear();
        }
    }

    public enum CursorLockMode { None, Locked }

    public static class Cursor
    {
        public static CursorLockMode lockState;
    }

    public static class Time
    {
        /// <summary>
        /// Fixed here; in Unity it is the measured time of the last frame.
        /// </summary>
        public static float deltaTime = 0.02f;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static bool quitRequested;
        public static void Quit() => quitRequested = true;
    }

    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, string> Read() => File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(line => line.Split('\t')).ToDictionary(pair => pair[0], pair => pair[1])
            : new();
        static void Write(string key, string value)
        {
            var prefs = Read();
            prefs[key] = value;
            File.WriteAllLines(FileName, prefs.Select(pair => pair.Key + "\t" + pair.Value));
        }
        public static int GetInt(string key, int defaultValue = 0) => int.TryParse(GetString(key), out var value) ? value : defaultValue;
        public static void SetInt(string key, int value) => Write(key, value.ToString());
        public static string GetString(string key) => Read().GetValueOrDefault(key, "");
        public static void SetString(string key, string value) => Write(key, value);
        public static bool HasKey(string key) => Read().ContainsKey(key);
        public static void DeleteAll() => File.Delete(FileName);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static string[] scenes = { };
        public static Scene active;
        public static int? pending;
        public static Scene GetActiveScene() => active;
        public static int sceneCountInBuildSettings => scenes.Length;
        public static void LoadScene(string sceneName) => Load(Array.IndexOf(scenes, sceneName), sceneName);
        public static void LoadScene(int sceneBuildIndex) => Load(sceneBuildIndex, sceneBuildIndex);
        static void Load(int index, object asked)
        {
            if (index < 0 || index >= scenes.Length)
            {
                Console.WriteLine($"error: scene {asked} is not in the build");
            }
            else
            {
                pending = index;
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public bool interactable = true;
        public Action onClick;
    }
}
