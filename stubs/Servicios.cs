// Stand-in for Unity's static services (PlayerPrefs in memory, Debug into Host.Log, Application,
// Input, Time, Screen, Random, SystemLanguage, KeyCode) and UnityEngine.SceneManagement.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> valores = new Dictionary<string, object>();

        public static bool HasKey(string key) => valores.ContainsKey(key);
        public static int GetInt(string key) => valores.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static string GetString(string key) => valores.TryGetValue(key, out object v) && v is string s ? s : "";
        public static void SetInt(string key, int value) => valores[key] = value;
        public static void SetString(string key, string value) => valores[key] = value;
        public static void DeleteAll() => valores.Clear();
        /// <summary>
        /// The body is empty here, and values live only in the in-memory dictionary. Unity's Save
        /// writes them to persistent storage.
        /// </summary>
        public static void Save() { }
    }

    public static class Debug
    {
        public static void Log(object message) => Host.Log.Add(message?.ToString() ?? "Null");
        public static void LogWarning(object message) => Host.Log.Add("Warning: " + message);
        public static void LogError(object message) => Host.Log.Add("Error: " + message);
        public static void LogException(Exception exception) => Host.Log.Add("Exception: " + exception.GetType().Name + ": " + exception.Message);
    }

    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English,
        Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian,
        Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian,
        Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified,
        ChineseTraditional, Unknown
    }

    public static class Application
    {
        public static SystemLanguage systemLanguage => Host.Language;

        public static void OpenURL(string url) => Host.OpenedUrls.Add(url);

        public static void Quit()
        {
            Host.HasQuit = true;
            Host.EnviarATodos("OnApplicationQuit");
            foreach (GameObject go in Host.Vivos()) Host.DestruirAhora(go);
        }
    }

    public enum KeyCode { Escape = 27 }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Host.teclasAbajo.Contains(key);
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at one sixtieth of a second on every frame. Unity reports the measured time of the
        /// last frame.
        /// </summary>
        public static float deltaTime => 1f / 60f;
        public static float time => (float)Host.tiempo;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed portrait size. Unity reports the real screen or window size.
        /// </summary>
        public static int width => 1080;
        public static int height => 1920;
    }

    public static class Random
    {
        static readonly System.Random azar = new System.Random();

        public static int Range(int min, int max) => min < max ? azar.Next(min, max) : min;
        public static float value => (float)azar.NextDouble();
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        readonly int indice;

        internal Scene(int indice, string name, int buildIndex)
        {
            this.indice = indice;
            this.name = name;
            this.buildIndex = buildIndex;
        }

        public string name { get; }
        public int buildIndex { get; }

        public GameObject[] GetRootGameObjects()
        {
            int esta = indice;
            return Host.Vivos().Where(go => go.escena == esta).ToArray();
        }
    }

    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Host.CargarPorIndice(sceneBuildIndex);
        public static void LoadScene(string sceneName) => Host.CargarPorNombre(sceneName);
        public static Scene GetActiveScene() => Host.EscenaActiva();
        public static bool UnloadScene(int sceneBuildIndex) => Host.QuitarEscena(sceneBuildIndex);
        public static bool UnloadScene(string sceneName) => Host.QuitarEscena(sceneName);
    }
}

// The scripts import these namespaces without using any of their types.
namespace UnityEngine.Networking { internal static class Vacio { } }
namespace UnityEngine.SocialPlatforms { internal static class Vacio { } }
