// Stand-in for the engine's own loop (what Unity does around the scripts): scenes, frames,
// lifecycle calls by name, coroutines, destroys, input, pauses and contacts. Tests and the example
// drive it; nothing in src/ calls it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        public static List<string> Log = new List<string>();
        public static List<string> OpenedUrls = new List<string>();
        public static List<string> Labels = new List<string>();
        public static bool HasQuit;
        public static SystemLanguage Language = SystemLanguage.English;
        public static HashSet<string> InstalledPackages = new HashSet<string>();
        public static string FlashMode = "off";

        internal const int Ninguna = int.MinValue, Conservada = -100;
        internal static int frame;
        internal static double tiempo;
        internal static HashSet<KeyCode> teclasAbajo = new HashSet<KeyCode>();
        static HashSet<KeyCode> teclasPendientes = new HashSet<KeyCode>();
        static readonly List<GameObject> vivos = new List<GameObject>();
        static readonly Dictionary<int, (string nombre, Action construir)> escenas = new Dictionary<int, (string, Action)>();
        static readonly List<MonoBehaviour> pendientes = new List<MonoBehaviour>();
        static readonly List<(GameObject obj, double cuando)> destrucciones = new List<(GameObject, double)>();
        static readonly List<Rutina> rutinas = new List<Rutina>();
        static readonly Dictionary<(Type, string), MethodInfo> metodos = new Dictionary<(Type, string), MethodInfo>();
        static int escenaActiva = -1, cargaPendiente = Ninguna;
        static bool construyendo;

        class Rutina
        {
            public MonoBehaviour duenio;
            public IEnumerator pasos;
        }

        public static void Reset()
        {
            foreach (GameObject go in vivos) Marcar(go);
            vivos.Clear();
            escenas.Clear();
            pendientes.Clear();
            destrucciones.Clear();
            rutinas.Clear();
            teclasAbajo.Clear();
            teclasPendientes.Clear();
            PlayerPrefs.valores.Clear();
            Log.Clear();
            OpenedUrls.Clear();
            Labels.Clear();
            InstalledPackages.Clear();
            HasQuit = false;
            Language = SystemLanguage.English;
            FlashMode = "off";
            frame = 0;
            tiempo = 0;
            escenaActiva = -1;
            cargaPendiente = Ninguna;
        }

        public static void Scene(int buildIndex, string name, Action build) => escenas[buildIndex] = (name, build);

        public static GameObject Prefab(string name) => new GameObject(name, false);

        public static void Frame(int count = 1)
        {
            for (int i = 0; i < count; i++)
            {
                frame++;
                tiempo += Time.deltaTime;
                if (cargaPendiente != Ninguna) CargarEscena();
                teclasAbajo = teclasPendientes;
                teclasPendientes = new HashSet<KeyCode>();
                Labels.Clear();
                foreach (MonoBehaviour mb in Activos())
                    if (!mb.empezado)
                    {
                        mb.empezado = true;
                        Llamar(mb, "Start");
                    }
                Pasada("FixedUpdate");
                // Bodies only drift by their velocity each frame, with no gravity, drag or
                // contacts; a Unity Rigidbody2D falls under gravity by default. Contacts come only
                // from Collide.
                foreach (GameObject go in Vivos())
                    if (go.activeInHierarchy && go.GetComponent<Rigidbody2D>() is Rigidbody2D rb)
                        go.transform.position += (Vector3)(rb.velocity * Time.deltaTime);
                Pasada("Update");
                foreach (Rutina r in rutinas.ToArray())
                    if (r.duenio == null || !r.duenio.gameObject.activeInHierarchy) rutinas.Remove(r);
                    else if (!(r.pasos.Current is WWW w && !w.isDone) && !Avanzar(r)) rutinas.Remove(r);
                Pasada("OnGUI");
                foreach (var d in destrucciones.ToArray())
                    if (tiempo >= d.cuando - 1e-6)
                    {
                        destrucciones.Remove(d);
                        DestruirAhora(d.obj);
                    }
            }
        }

        public static void MouseDown(GameObject go) => Enviar(go, "OnMouseDown");

        public static void MouseUp(GameObject go) => Enviar(go, "OnMouseUp");

        /// <summary>
        /// No collider or pointer position is checked, and OnMouseUpAsButton is never sent. Unity
        /// sends mouse events only to objects with a collider under the pointer.
        /// </summary>
        public static void Click(GameObject go)
        {
            MouseDown(go);
            MouseUp(go);
        }

        public static void Key(KeyCode key) => teclasPendientes.Add(key);

        public static void Pause(bool paused) => EnviarATodos("OnApplicationPause", paused);

        /// <summary>
        /// Only go receives the contact; Unity sends OnCollisionEnter2D to the scripts on both
        /// objects.
        /// </summary>
        public static void Collide(GameObject go, GameObject other) => Enviar(go, "OnCollisionEnter2D", new Collision2D(other));

        internal static IEnumerable<GameObject> Vivos() => vivos.ToArray();

        internal static void Registrar(GameObject go)
        {
            go.escena = escenaActiva;
            vivos.Add(go);
        }

        internal static void Agregado(MonoBehaviour mb)
        {
            if (construyendo) pendientes.Add(mb);
            else if (mb.gameObject.activeInHierarchy) Despertar(mb);
        }

        internal static void CambioActivo(GameObject go)
        {
            if (construyendo || go.escena == Ninguna || go.destruido) return;
            foreach (Component c in go.componentes.ToArray())
                if (c is MonoBehaviour mb)
                {
                    if (!go.activeSelf) { if (mb.despierto && mb.enabled) Llamar(mb, "OnDisable"); }
                    else if (!mb.despierto) Despertar(mb);
                    else if (mb.enabled) Llamar(mb, "OnEnable");
                }
        }

        internal static void CargarPorIndice(int indice)
        {
            if (escenas.ContainsKey(indice)) cargaPendiente = indice;
            else Debug.LogError("Scene with build index " + indice + " couldn't be loaded because it has not been added to the build settings");
        }

        internal static void CargarPorNombre(string nombre) => CargarPorIndice(Indice(nombre, -1));

        static int Indice(string nombre, int ninguno) =>
            escenas.Where(e => e.Value.nombre == nombre).Select(e => e.Key).DefaultIfEmpty(ninguno).First();

        internal static Scene Escena(int indice) => new Scene(indice,
            indice == Conservada ? "DontDestroyOnLoad" : escenas.TryGetValue(indice, out var e) ? e.nombre : "", indice == Conservada ? -1 : indice);

        internal static Scene EscenaActiva() => Escena(escenaActiva);

        internal static bool QuitarEscena(object escena)
        {
            // Only scenes of the build unload; the DontDestroyOnLoad scene is not one of them.
            int indice = escena is int i ? i : Indice((string)escena, Ninguna);
            if (indice == Ninguna) return false;
            foreach (GameObject go in Escena(indice).GetRootGameObjects()) Destruir(go, 0);
            return true;
        }

        static void CargarEscena()
        {
            int indice = cargaPendiente;
            cargaPendiente = Ninguna;
            foreach (GameObject go in Vivos())
                if (go.escena != Conservada) DestruirAhora(go);
            escenaActiva = indice;
            construyendo = true;
            try { escenas[indice].construir(); }
            finally { construyendo = false; }
            foreach (MonoBehaviour mb in pendientes.ToArray())
                if (!mb.despierto && mb.gameObject.activeInHierarchy) Despertar(mb);
            pendientes.Clear();
        }

        internal static GameObject Instanciar(GameObject original)
        {
            var copia = new GameObject(original.name + "(Clone)", false) { tag = original.tag };
            copia.SetActive(original.activeSelf);
            var mapa = new Dictionary<object, object> { [original] = copia, [original.transform] = copia.transform };
            copia.transform.position = original.transform.position;
            copia.transform.localScale = original.transform.localScale;
            copia.transform.eulerAngles = original.transform.eulerAngles;
            foreach (Component c in original.componentes)
                if (!(c is Transform)) mapa[c] = copia.Agregar((Component)Activator.CreateInstance(c.GetType(), true));
            // Every field is copied, including private unserialized ones, whereas Unity's
            // Instantiate copies only serialized fields. References to the original or its
            // components are redirected to the copy, as in Unity.
            foreach (Component c in original.componentes)
                for (Type t = c.GetType(); !(c is Transform) && t != typeof(Component); t = t.BaseType)
                    if (t != typeof(MonoBehaviour))
                        foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                        {
                            object valor = f.GetValue(c);
                            f.SetValue(mapa[c], valor != null && mapa.TryGetValue(valor, out object nuevo) ? nuevo : valor);
                        }
            Registrar(copia);
            foreach (Component c in copia.componentes)
                if (c is MonoBehaviour mb) Agregado(mb);
            return copia;
        }

        // The scripts destroy whole objects only.
        internal static void Destruir(Object obj, float t)
        {
            if (obj is GameObject go) destrucciones.Add((go, tiempo + t));
        }

        internal static void DestruirAhora(GameObject go)
        {
            if (go.destruido) return;
            foreach (Component c in go.componentes.ToArray())
                if (c is MonoBehaviour mb && mb.despierto && mb.enabled && go.activeInHierarchy) Llamar(mb, "OnDisable");
            foreach (Component c in go.componentes.ToArray())
                if (c is MonoBehaviour mb && mb.despierto) Llamar(mb, "OnDestroy");
            vivos.Remove(go);
            Marcar(go);
        }

        static void Marcar(GameObject go)
        {
            go.destruido = true;
            foreach (Component c in go.componentes) c.destruido = true;
        }

        static void Despertar(MonoBehaviour mb)
        {
            mb.despierto = true;
            Llamar(mb, "Awake");
            if (mb.enabled && mb.gameObject.activeInHierarchy) Llamar(mb, "OnEnable");
        }

        static IEnumerable<MonoBehaviour> Activos()
        {
            foreach (GameObject go in Vivos())
                foreach (Component c in go.componentes.ToArray())
                    if (c is MonoBehaviour mb && !mb.destruido && mb.despierto && mb.enabled && go.activeInHierarchy) yield return mb;
        }

        static void Pasada(string metodo)
        {
            foreach (MonoBehaviour mb in Activos())
                if (mb.empezado) Llamar(mb, metodo);
        }

        static void Enviar(GameObject go, string metodo, params object[] args)
        {
            foreach (Component c in go.componentes.ToArray())
                if (c is MonoBehaviour mb && mb.despierto && go.activeInHierarchy) Llamar(mb, metodo, args);
        }

        internal static void EnviarATodos(string metodo, params object[] args)
        {
            foreach (MonoBehaviour mb in Activos()) Llamar(mb, metodo, args);
        }

        // A hidden object kept across scenes, holding a library's updater component.
        internal static T Oculto<T>(string nombre) where T : MonoBehaviour, new()
        {
            var go = new GameObject(nombre);
            Object.DontDestroyOnLoad(go);
            return go.AddComponent<T>();
        }

        internal static bool Llamar(MonoBehaviour mb, string nombre, params object[] args)
        {
            if (!metodos.TryGetValue((mb.GetType(), nombre), out MethodInfo m))
            {
                for (Type t = mb.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                        .FirstOrDefault(x => x.Name == nombre);
                metodos[(mb.GetType(), nombre)] = m;
            }
            if (m == null) return false;
            try { m.Invoke(mb, m.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            return true;
        }

        internal static void EmpezarRutina(MonoBehaviour duenio, IEnumerator pasos)
        {
            var r = new Rutina { duenio = duenio, pasos = pasos };
            if (Avanzar(r)) rutinas.Add(r);
        }

        static bool Avanzar(Rutina r)
        {
            try { return r.pasos.MoveNext(); }
            catch (Exception e)
            {
                Debug.LogException(e);
                return false;
            }
        }
    }
}
