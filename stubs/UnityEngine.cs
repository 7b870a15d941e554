/* Stand-in for the Unity engine, which can't run here: only the members that src/, example/ and tests/ call. */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

    public class Component {
        public GameObject gameObject;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour {
    }

    public class AudioSource : Behaviour {

        public void Play()
        {
            // Only prints this line; Unity's AudioSource.Play plays the source's assigned clip.
            Console.WriteLine("Sound: click played");
        }
    }

    public class GameObject {

        /* Every object made so far; Find gives the newest active one of that name. */
        static List<GameObject> objects = new List<GameObject>();
        List<Component> components = new List<Component>();
        public string name;
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            objects.Add(this);
        }

        public static GameObject Find(string name)
        {
            return objects.LastOrDefault(o => o.activeSelf && o.name == name);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            // Only sets the flag; in Unity, SetActive also deactivates the children in the
            // hierarchy and calls OnEnable or OnDisable on the object's scripts.
            activeSelf = value;
        }
    }

    /* Saved as key=value lines in PlayerPrefs.txt in the working folder. */
    public static class PlayerPrefs {
        const string file = "PlayerPrefs.txt";
        static Dictionary<string, int> prefs;

        static Dictionary<string, int> load()
        {
            if (prefs == null)
            {
                prefs = !File.Exists(file) ? new Dictionary<string, int>()
                    : File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]));
            }
            return prefs;
        }

        public static int GetInt(string key)
        {
            int value;
            return load().TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            load()[key] = value;
        }

        public static void DeleteAll()
        {
            prefs = new Dictionary<string, int>();
            File.Delete(file);
        }

        public static void Save()
        {
            File.WriteAllLines(file, load().Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Application {

        /// <summary>
        /// Only prints the index; Unity's LoadLevel loads the scene with that build index.
        /// </summary>
        public static void LoadLevel(int index)
        {
            Console.WriteLine("Level loaded: " + index);
        }
    }
}

namespace UnityEngine.UI {

    public class Text : MonoBehaviour {
        public string text;
    }

    public class Button : MonoBehaviour {
    }
}
