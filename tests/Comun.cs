/*
 * Shared test helpers build and load scenes through Host, fill a menu scene with the objects its
 * scripts look for, and seed PlayerPrefs for unlock options and the device state. They also run
 * frames until a condition holds and serve data from temp files or a loopback HTTP server. The
 * assembly attribute turns off parallel runs, since PlayerPrefs.valores and Host are static state
 * that tests running at once would share.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Comun
{
    // Registers scene 1 with what build makes, loads it and runs its first frame.
    public static void Escena(Action build)
    {
        Host.Scene(1, "Menu", build);
        SceneManager.LoadScene(1);
        Host.Frame();
    }

    // What a menu scene holds besides its buttons: main camera, analytics and sound effects.
    public static PG_Control_Audio_Efectos Menu()
    {
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        new GameObject("GAv4").AddComponent<GoogleAnalyticsV4>();
        var audio = new GameObject("Audio");
        // All three sources sit on the one Audio object, so each field is set by hand.
        // GetComponent would return the first source every time.
        var efectos = audio.AddComponent<PG_Control_Audio_Efectos>();
        efectos.sonidoBoton = audio.AddComponent<AudioSource>();
        efectos.sonidoMoneda = audio.AddComponent<AudioSource>();
        efectos.musicaFondo = audio.AddComponent<AudioSource>();
        PlayerPrefs.SetInt("pg_reproducirAudio", 1);
        return efectos;
    }

    public static GameObject Oculto(string nombre)
    {
        var go = new GameObject(nombre);
        go.SetActive(false);
        return go;
    }

    public static controlCandado Candado(int opcion)
    {
        var c = new GameObject("Candado" + opcion).AddComponent<controlCandado>();
        c.candadoOpcion = opcion;
        c.candado1 = new GameObject("candado1");
        c.candado2 = new GameObject("candado2");
        c.candado3 = new GameObject("candado3");
        c.candadoAbierto = new GameObject("abierto");
        c.precioMonedas = new GameObject("precio");
        return c;
    }

    /// <summary>
    /// Seeds option i as locked ("0") with its requirement type, level, coins and partner-app
    /// number, all as strings. For example, Opcion(1, "1", "0", "50", "0") makes option 1 a type 1
    /// option asking 50 coins.
    /// </summary>
    public static void Opcion(int i, string tipo, string nivel, string monedas, string app)
    {
        PlayerPrefs.SetString("opcionDesbloqueada_" + i, "0");
        PlayerPrefs.SetString("file_TipoRequerimientoOpcion_" + i, tipo);
        PlayerPrefs.SetString("file_NivelRequeridoOpcion_" + i, nivel);
        PlayerPrefs.SetString("file_MonedasRequeridasOpcion_" + i, monedas);
        PlayerPrefs.SetString("file_AppRequeridaOpcion_" + i, app);
    }

    // LEVEL 3 x factor 10, plus 20 coins for partner app 1, installed: 50 coins; app 2 is not installed.
    public static void Movil()
    {
        PlayerPrefs.SetInt("LEVEL", 3);
        PlayerPrefs.SetInt("monedasFactor", 10);
        PlayerPrefs.SetInt("monedasPorDescarga", 20);
        PlayerPrefs.SetString("file_PNMiniIconoApp_1", "app.instalada");
        PlayerPrefs.SetString("file_PNMiniIconoApp_2", "app.ausente");
        Host.InstalledPackages.Add("app.instalada");
    }

    /// <summary>
    /// Runs at most 900 frames, sleeping 16 ms after each, so it gives up after about 14.4 s of
    /// sleep and returns without failing; callers assert afterwards. The sleep gives real time to
    /// work done off the frame loop, such as a WWW download running on a background task.
    /// </summary>
    public static void Esperar(Func<bool> hecho)
    {
        for (int i = 0; i < 900 && !hecho(); i++)
        {
            Host.Frame();
            Thread.Sleep(16);
        }
    }

    public static string Fichero(string texto)
    {
        string ruta = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
        File.WriteAllText(ruta, texto);
        return new Uri(ruta).AbsoluteUri;
    }

    // Scene 0 as the app ships it, reading its config from the two addresses.
    public static VisualHipnosisControladorPrincipal Inicio(string url1, string url2, Action menu = null)
    {
        VisualHipnosisControladorPrincipal controlador = null;
        Host.Scene(0, "Inicio", () =>
        {
            controlador = new GameObject("ControladorInicial").AddComponent<VisualHipnosisControladorPrincipal>();
            controlador.urlFichero1 = url1;
            controlador.urlFichero2 = url2;
            new GameObject("GAv4").AddComponent<GoogleAnalyticsV4>();
        });
        Host.Scene(1, "Menu", () =>
        {
            new GameObject("GAv4").AddComponent<GoogleAnalyticsV4>();
            menu?.Invoke();
        });
        SceneManager.LoadScene(0);
        // Nothing here loads scene 1. The wait ends once the scene 0 controller has switched to
        // it, or at Esperar's frame limit.
        Esperar(() => SceneManager.GetActiveScene().buildIndex == 1);
        return controlador;
    }

    // An http server on 127.0.0.1 serving the given paths; any other path answers 404.
    public static string Servidor(Dictionary<string, byte[]> rutas)
    {
        // Binding a TcpListener to port 0 makes the system pick a free port. The port is read and
        // released so the HttpListener can take it.
        var libre = new TcpListener(IPAddress.Loopback, 0);
        libre.Start();
        int puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
        libre.Stop();
        var oyente = new HttpListener();
        oyente.Prefixes.Add($"http://127.0.0.1:{puerto}/");
        oyente.Start();
        new Thread(() =>
        {
            while (oyente.IsListening)
            {
                HttpListenerContext c = oyente.GetContext();
                // Lookup is by AbsolutePath, so a query string is ignored: /a.txt?x=1 serves the
                // bytes of /a.txt. A 404 reaches WWW as the error "404 Not Found".
                if (rutas.TryGetValue(c.Request.Url.AbsolutePath, out byte[] datos)) c.Response.OutputStream.Write(datos);
                else c.Response.StatusCode = 404;
                c.Response.Close();
            }
        }) { IsBackground = true }.Start();
        return $"http://127.0.0.1:{puerto}";
    }
}
