// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform): the members the scripts in src/ call. Host runs them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destruido;

        public virtual string name { get; set; }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool nuloA = a is null || a.destruido, nuloB = b is null || b.destruido;
            return nuloA || nuloB ? nuloA && nuloB : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object otro) => otro is Object b ? this == b : otro is null && destruido;

        public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);

        public static void Destroy(Object obj, float t = 0f) => Host.Destruir(obj, t);

        public static GameObject Instantiate(GameObject original) => Host.Instanciar(original);

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in Host.Vivos())
                if (go.activeInHierarchy)
                    foreach (Component c in go.componentes)
                        if (c is T encontrado) return encontrado;
            return null;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.escena = Host.Conservada;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        bool habilitado = true;

        public bool enabled
        {
            get => habilitado;
            set
            {
                if (habilitado == value) return;
                habilitado = value;
                if (this is MonoBehaviour mb && mb.despierto && gameObject.activeInHierarchy)
                    Host.Llamar(mb, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool despierto, empezado;

        /// <summary>
        /// Unity's StartCoroutine returns a Coroutine handle that StopCoroutine can take. This stub
        /// returns nothing, so no caller can hold one.
        /// </summary>
        public void StartCoroutine(IEnumerator rutina) => Host.EmpezarRutina(this, rutina);

        public static void print(object mensaje) => Debug.Log(mensaje);
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        public Vector3 eulerAngles { get; set; }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> componentes = new List<Component>();
        internal int escena = Host.Ninguna;
        bool activo = true;

        public string tag = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => activo;
        public bool activeInHierarchy => activo && !destruido && escena != Host.Ninguna;
        public SceneManagement.Scene scene => Host.Escena(escena);

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string nombre, bool enEscena)
        {
            name = nombre;
            transform = Agregar(new Transform());
            if (enEscena) Host.Registrar(this);
        }

        internal T Agregar<T>(T componente) where T : Component
        {
            componente.gameObject = this;
            componentes.Add(componente);
            return componente;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T componente = Agregar(new T());
            if (componente is MonoBehaviour mb) Host.Agregado(mb);
            return componente;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in componentes)
                if (c is T encontrado) return encontrado;
            return default;
        }

        public void SetActive(bool value)
        {
            if (activo == value) return;
            activo = value;
            Host.CambioActivo(this);
        }

        public void SendMessage(string methodName)
        {
            bool recibido = false;
            foreach (Component c in componentes.ToArray())
                if (c is MonoBehaviour mb) recibido |= Host.Llamar(mb, methodName);
            if (!recibido) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>
        /// This stub compares the whole name. Unity's GameObject.Find reads a name containing '/'
        /// as a path through the hierarchy.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Host.Vivos())
                if (go.activeInHierarchy && go.name == name) return go;
            return null;
        }
    }

    public class HeaderAttribute : Attribute
    {
        /// <summary>
        /// The header text is dropped in this stub. Unity's HeaderAttribute keeps it in a header
        /// field for drawing the inspector.
        /// </summary>
        public HeaderAttribute(string header) { }
    }

    public class SpaceAttribute : Attribute { }
}
