// Stand-in for the LeanTween tween library: moveX, scale and cancelAll, with ping-pong loops and an
// end action. Tweens are linear, start on the next frame and advance by Time.deltaTime through an
// updater component on a hidden object kept across scenes.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each tween reads its start on its first step, then each frame writes it moved toward the target,
/// out and back n times with n ping-pong loops; the end action runs only on the last step, never on
/// cancelAll or a destroyed object.
/// </summary>
public class LTDescr
{
    internal GameObject objeto;
    internal Func<Vector3> leer;
    internal Action<Vector3> escribir;
    internal Vector3 destino;
    internal float duracion;
    internal readonly int creado = Host.frame;
    Vector3 origen;
    double tiempo = -1;
    int pingPong;
    Action alTerminar;

    public LTDescr setLoopPingPong(int loops)
    {
        pingPong = loops;
        return this;
    }

    public LTDescr setOnComplete(Action onComplete)
    {
        alTerminar = onComplete;
        return this;
    }

    // True once the tween has ended.
    internal bool Avanzar()
    {
        if (objeto == null) return true;
        if (tiempo < 0)
        {
            origen = leer();
            tiempo = 0;
        }
        tiempo += Time.deltaTime;
        double total = pingPong > 0 ? 2 * duracion * pingPong : duracion;
        bool fin = tiempo >= total - 1e-6;
        double t = fin ? total : tiempo, vuelta = t % (2 * duracion);
        double avance = duracion <= 0 ? 1 : pingPong > 0 ? 1 - Math.Abs(vuelta - duracion) / duracion : t / duracion;
        escribir(origen + (destino - origen) * (float)avance);
        if (fin) alTerminar?.Invoke();
        return fin;
    }
}

public static class LeanTween
{
    class Actualizador : MonoBehaviour
    {
        internal readonly List<LTDescr> tweens = new List<LTDescr>();

        void Update()
        {
            foreach (LTDescr d in tweens.ToArray())
                if (d.creado != Host.frame && tweens.Contains(d) && d.Avanzar()) tweens.Remove(d);
        }
    }

    static Actualizador actualizador;

    static LTDescr Agregar(LTDescr d)
    {
        if (actualizador == null) actualizador = Host.Oculto<Actualizador>("~LeanTween");
        actualizador.tweens.Add(d);
        return d;
    }

    public static LTDescr moveX(GameObject gameObject, float to, float time) => Agregar(new LTDescr
    {
        objeto = gameObject,
        duracion = time,
        destino = new Vector3(to, 0, 0),
        leer = () => new Vector3(gameObject.transform.position.x, 0, 0),
        escribir = v => gameObject.transform.position = new Vector3(v.x, gameObject.transform.position.y, gameObject.transform.position.z)
    });

    public static LTDescr scale(GameObject gameObject, Vector3 to, float time) => Agregar(new LTDescr
    {
        objeto = gameObject,
        duracion = time,
        destino = to,
        leer = () => gameObject.transform.localScale,
        escribir = v => gameObject.transform.localScale = v
    });

    public static void cancelAll()
    {
        if (actualizador != null) actualizador.tweens.Clear();
    }
}
