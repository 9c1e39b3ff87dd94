// Stand-in for the Unity engine (UnityEngine), a host program that is not rebuilt here:
// only the members that the game's scripts call and that the example needs to build a scene and drive its frames.
// What Unity would draw or play is printed instead.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class GameObject
    {
        private static List<GameObject> gameObjects = new List<GameObject>();
        private List<Component> components = new List<Component>();
        public string name;
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            gameObjects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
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

        // The newest object of that name: a scene built again stands before the old one.
        public static GameObject Find(string name)
        {
            for (int i = gameObjects.Count - 1; i >= 0; i--)
            {
                if (gameObjects[i].name == name)
                {
                    return gameObjects[i];
                }
            }
            return null;
        }
    }

    public class Component
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector2(Vector3 vector)
        {
            return new Vector2(vector.x, vector.y);
        }

        public static implicit operator Vector3(Vector2 vector)
        {
            return new Vector3(vector.x, vector.y, 0);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b) : this(r, g, b, 1)
        {
        }

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public static class Time
    {
        // Set by the host before each frame.
        public static float deltaTime;
    }

    public static class Random
    {
        private static System.Random random = new System.Random();

        // A seed makes a run repeatable.
        public static void InitState(int seed)
        {
            random = new System.Random(seed);
        }

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    // Kept in a small file beside the program, so that what is saved survives a restart.
    public static class PlayerPrefs
    {
        private static string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        private static Dictionary<string, int> values = Load();

        private static Dictionary<string, int> Load()
        {
            Dictionary<string, int> loaded = new Dictionary<string, int>();
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] parts = line.Split('=');
                    loaded[parts[0]] = int.Parse(parts[1]);
                }
            }
            return loaded;
        }

        private static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, int> pair in values)
            {
                lines.Add(pair.Key + "=" + pair.Value);
            }
            File.WriteAllLines(path, lines);
        }

        public static int GetInt(string key)
        {
            int value;
            return values.TryGetValue(key, out value) ? value : 0;
        }

        /// <summary>
        /// Every SetInt here rewrites the whole text file at once. Unity keeps changes in memory
        /// and writes them to a platform store on PlayerPrefs.Save or when the application quits.
        /// </summary>
        public static void SetInt(string key, int value)
        {
            values[key] = value;
            Save();
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            values.Clear();
            Save();
        }
    }

    public static class Application
    {
        // No browser or store here: the URL is printed.
        public static void OpenURL(string url)
        {
            Console.WriteLine("url: " + url);
        }
    }

    public static class Debug
    {
        public static void LogError(object message)
        {
            Console.WriteLine("error: " + message);
        }
    }

    public static class Input
    {
        // No such input here.
        public static bool GetButtonDown(string buttonName)
        {
            return false;
        }
    }

    public class AudioClip
    {
        public string name;
    }

    // No sound device here: what plays and stops is printed.
    public class AudioSource : Behaviour
    {
        /// <summary>
        /// This is a settable field here; in Unity, isPlaying is a read-only property.
        /// </summary>
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("music: " + gameObject.name + " plays");
        }

        public void Stop()
        {
            if (isPlaying)
            {
                Console.WriteLine("music: " + gameObject.name + " stops");
            }
            isPlaying = false;
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            // The position is ignored and nothing is heard here; Unity plays the clip through a
            // temporary AudioSource placed at that position, which removes itself when the clip
            // ends.
            Console.WriteLine("sound: " + clip.name);
        }
    }

    public class Canvas : Behaviour
    {
    }

    public class GUIStyle
    {
    }
}
