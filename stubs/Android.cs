// Stand-in for Unity's Android bridge (AndroidJavaClass, AndroidJavaObject) and the phone behind
// it: the current activity's package manager answers from Host.InstalledPackages, and
// android.hardware.Camera drives the torch shown in Host.FlashMode. Any other call throws, as a
// missing Java class or method does.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        readonly string clase;
        string modoFlash = "off";

        internal AndroidJavaObject(string clase) { this.clase = clase; }

        /// <summary>
        /// Empty body, whereas Unity's Dispose releases the underlying Java reference.
        /// </summary>
        public void Dispose() { }

        public void Call(string methodName, params object[] args) => Ejecutar(methodName, args);

        public T Call<T>(string methodName, params object[] args) => (T)Ejecutar(methodName, args);

        object Ejecutar(string metodo, object[] args)
        {
            switch (clase + "." + metodo)
            {
                case "Activity.getPackageManager":
                    return new AndroidJavaObject("PackageManager");
                case "PackageManager.getLaunchIntentForPackage":
                    return Host.InstalledPackages.Contains((string)args[0]) ? new AndroidJavaObject("Intent") : null;
                case "Camera.getParameters":
                    return new AndroidJavaObject("Camera.Parameters") { modoFlash = modoFlash };
                case "Camera.Parameters.setFlashMode":
                    return modoFlash = (string)args[0];
                case "Camera.Parameters.getFlashMode":
                    return modoFlash;
                case "Camera.setParameters":
                    return Host.FlashMode = modoFlash = ((AndroidJavaObject)args[0]).modoFlash;
                case "Camera.startPreview":
                    return null;
                case "Camera.release":
                    return Host.FlashMode = "off";
            }
            // Throws a plain System.Exception here; Unity raises AndroidJavaException for a
            // missing Java method.
            throw new Exception("java.lang.NoSuchMethodError: " + clase + "." + metodo);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        readonly string nombre;

        public AndroidJavaClass(string className) : base(className) { nombre = className; }

        public T GetStatic<T>(string fieldName) => nombre + "." + fieldName == "com.unity3d.player.UnityPlayer.currentActivity"
            ? (T)(object)new AndroidJavaObject("Activity")
            : throw new Exception("java.lang.NoSuchFieldError: " + nombre + "." + fieldName);

        public T CallStatic<T>(string methodName, params object[] args) => nombre + "." + methodName == "android.hardware.Camera.open"
            ? (T)(object)new AndroidJavaObject("Camera")
            : throw new Exception("java.lang.NoSuchMethodError: " + nombre + "." + methodName);
    }
}
