// Stand-in for the DOTween tween library (DG.Tweening): the transform shortcuts, DOTween.To and
// sequences that the demo scripts use, with relative values and restart or yoyo loops. Tweens are
// linear, start on the next frame and advance by Time.deltaTime through an updater component on a
// hidden object kept across scenes; a sequence plays its parts on one timeline.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public enum LoopType { Restart, Yoyo }

    public enum LogBehaviour { ErrorsOnly }

    public class Tween
    {
        internal double duracion;
        internal bool relativo, anidado, iniciado;
        internal readonly int creado = Host.frame;
        internal UnityEngine.Object objetivo;
        int vueltas = 1;
        LoopType tipo;
        double tiempo;

        public Tween SetRelative()
        {
            relativo = true;
            return this;
        }

        public Tween SetLoops(int loops, LoopType loopType)
        {
            vueltas = loops;
            tipo = loopType;
            return this;
        }

        internal double Total => vueltas < 0 ? double.PositiveInfinity : duracion * Math.Max(vueltas, 1);

        internal virtual void Iniciar() { }

        internal virtual void Aplicar(double t) { }

        // Puts the tween at a point of its whole timeline, loops included; true at the end.
        internal bool Colocar(double punto)
        {
            if (!iniciado)
            {
                iniciado = true;
                Iniciar();
            }
            bool fin = punto >= Total - 1e-6;
            if (fin) punto = Total;
            int vuelta = duracion > 0 ? (int)(punto / duracion) : 0;
            double local = punto - vuelta * duracion;
            if (fin && vuelta > 0 && local < 1e-6)
            {
                vuelta--;
                local = duracion;
            }
            Aplicar(tipo == LoopType.Yoyo && vuelta % 2 == 1 ? duracion - local : local);
            return fin;
        }

        internal bool Avanzar() => Colocar(tiempo += Time.deltaTime);
    }

    public class Tweener : Tween
    {
        readonly Func<Vector3> leer;
        readonly Action<Vector3> escribir;
        readonly Vector3 hasta;
        Vector3 desde, fin;

        internal Tweener(Func<Vector3> leer, Action<Vector3> escribir, Vector3 hasta, float duracion, UnityEngine.Object objetivo)
        {
            this.leer = leer;
            this.escribir = escribir;
            this.hasta = hasta;
            this.duracion = duracion;
            this.objetivo = objetivo;
        }

        internal override void Iniciar()
        {
            desde = leer();
            fin = relativo ? desde + hasta : hasta;
        }

        internal override void Aplicar(double t) => escribir(desde + (fin - desde) * (float)(duracion > 0 ? t / duracion : 1));
    }

    public class Sequence : Tween
    {
        readonly List<(double inicio, Tween parte)> partes = new List<(double, Tween)>();
        double ultimoInicio;

        public Sequence Append(Tween t)
        {
            ultimoInicio = duracion;
            return Insert((float)duracion, t);
        }

        public Sequence Join(Tween t) => Insert((float)ultimoInicio, t);

        public Sequence Insert(float atPosition, Tween t)
        {
            t.anidado = true;
            partes.Add((atPosition, t));
            duracion = Math.Max(duracion, atPosition + t.Total);
            return this;
        }

        public float Duration() => (float)Total;

        internal override void Aplicar(double t)
        {
            foreach (var (inicio, parte) in partes)
                if (t >= inicio || parte.iniciado) parte.Colocar(Math.Clamp(t - inicio, 0, parte.Total));
        }
    }

    public static class DOTween
    {
        class Actualizador : MonoBehaviour
        {
            internal readonly List<Tween> tweens = new List<Tween>();

            void Update()
            {
                foreach (Tween t in tweens.ToArray())
                    if (t.anidado || t.objetivo is not null && t.objetivo == null) tweens.Remove(t);
                    else if (t.creado != Host.frame && t.Avanzar()) tweens.Remove(t);
            }
        }

        static Actualizador actualizador;

        internal static T Agregar<T>(T t) where T : Tween
        {
            if (actualizador == null) actualizador = Host.Oculto<Actualizador>("[DOTween]");
            actualizador.tweens.Add(t);
            return t;
        }

        /// <summary>
        /// The arguments are ignored, whereas DOTween's Init applies the recycling, safe-mode and
        /// logging settings.
        /// </summary>
        public static void Init(bool recycleAllByDefault, bool useSafeMode, LogBehaviour logBehaviour) { }

        public static Sequence Sequence() => Agregar(new Sequence());

        /// <summary>
        /// Only Vector3 getters and setters are accepted here; DOTween's To has overloads for many
        /// value types.
        /// </summary>
        public static Tween To(Func<Vector3> getter, Action<Vector3> setter, Vector3 endValue, float duration) =>
            Agregar(new Tweener(getter, setter, endValue, duration, null));
    }

    public static class ShortcutExtensions
    {
        static Tween Nuevo(Transform t, Func<Vector3> leer, Action<Vector3> escribir, Vector3 hasta, float duracion) =>
            DOTween.Agregar(new Tweener(leer, escribir, hasta, duracion, t));

        public static Tween DOMove(this Transform target, Vector3 endValue, float duration) =>
            Nuevo(target, () => target.position, v => target.position = v, endValue, duration);

        public static Tween DOMoveX(this Transform target, float endValue, float duration) =>
            Nuevo(target, () => new Vector3(target.position.x, 0, 0),
                v => target.position = new Vector3(v.x, target.position.y, target.position.z), new Vector3(endValue, 0, 0), duration);

        public static Tween DOMoveY(this Transform target, float endValue, float duration) =>
            Nuevo(target, () => new Vector3(0, target.position.y, 0),
                v => target.position = new Vector3(target.position.x, v.y, target.position.z), new Vector3(0, endValue, 0), duration);

        /// <summary>
        /// Each Euler component is interpolated on its own, so going from 350 to 10 degrees turns
        /// 340 degrees backwards. DOTween's default rotate mode takes the shortest way, 20 degrees.
        /// </summary>
        public static Tween DORotate(this Transform target, Vector3 endValue, float duration) =>
            Nuevo(target, () => target.eulerAngles, v => target.eulerAngles = v, endValue, duration);

        public static Tween DOScaleY(this Transform target, float endValue, float duration) =>
            Nuevo(target, () => new Vector3(0, target.localScale.y, 0),
                v => target.localScale = new Vector3(target.localScale.x, v.y, target.localScale.z), new Vector3(0, endValue, 0), duration);
    }
}

// The demo scripts import these namespaces without using any of their types.
namespace DG.Tweening.Core.Easing { internal static class Vacio { } }
namespace DG.Tweening.Plugins.Options { internal static class Vacio { } }
