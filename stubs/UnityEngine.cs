// A plain stand-in for the game engine, which is not rebuilt here: only what the scripts use. A bundle file
// is a JSON object of each asset's fields by the asset's name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
    public class Object
    {
    }

    public class MonoBehaviour : Object
    {
        private static readonly List<IEnumerator> s_Coroutines = new List<IEnumerator>();

        /// <summary>
        /// Each routine is resumed once per Tick whatever it yields, unlike Unity, which honours
        /// yield instructions such as WaitForEndOfFrame.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                s_Coroutines.Add(routine);
            }
        }

        public static void Tick(float deltaTime)
        {
            Time.time += deltaTime;
            s_Coroutines.RemoveAll(routine => !routine.MoveNext());
        }

        public void SendMessage(string methodName)
        {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
        }
    }

    public class WaitForEndOfFrame
    {
    }

    public static class Time
    {
        public static float time;
    }

    public static class Application
    {
        public static bool isPlaying => true;
        public static string streamingAssetsPath => Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
    }

    public class Texture : Object
    {
        public string name;
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class MeshRenderer : Object
    {
        public Material sharedMaterial;
    }

    public class AssetBundle : Object
    {
        private JObject m_Assets;

        public static AssetBundle LoadFromFile(string path)
        {
            return File.Exists(path) ? new AssetBundle { m_Assets = JObject.Parse(File.ReadAllText(path)) } : null;
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            return m_Assets[name]?.ToObject<T>();
        }

        /// <summary>
        /// The flag is ignored here; in Unity, true also destroys assets already loaded from the
        /// bundle.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            m_Assets = null;
        }
    }

    public class SerializeField : Attribute
    {
    }

    public class ContextMenu : Attribute
    {
        public ContextMenu(string itemName)
        {
        }
    }
}
