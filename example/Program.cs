// The start, as Unity does it: scene 0 reads the remote config and opens scene 1, the main menu.
// Argument: the config file's address (file:// or http://127.0.0.1...); default: configuracion.txt.
using System;
using System.IO;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

string url = args.Length > 0 ? args[0] : new Uri(Path.Combine(AppContext.BaseDirectory, "configuracion.txt")).AbsoluteUri;

// Each builder runs only when Host loads its index. Objects made inside it belong to that scene
// and are destroyed when another scene loads, unless they are kept with DontDestroyOnLoad.
Host.Scene(0, "Inicio", () =>
{
    // The controller reads both of its file addresses from the same configuration source.
    var controlador = new GameObject("ControladorInicial").AddComponent<VisualHipnosisControladorPrincipal>();
    controlador.urlFichero1 = url;
    controlador.urlFichero2 = url;
    new GameObject("GAv4").AddComponent<GoogleAnalyticsV4>();
});
Host.Scene(1, "MenuPrincipal", () =>
{
    // The MainCamera tag is what lets Camera.main find this object.
    var camara = new GameObject("Main Camera") { tag = "MainCamera" };
    camara.AddComponent<Camera>();
    new GameObject("GAv4").AddComponent<GoogleAnalyticsV4>();
    var audio = new GameObject("Audio");
    var efectos = audio.AddComponent<PG_Control_Audio_Efectos>();
    // All three sources go on the one Audio object, so the effects script can reach them without
    // lookups.
    efectos.sonidoBoton = audio.AddComponent<AudioSource>();
    efectos.sonidoMoneda = audio.AddComponent<AudioSource>();
    efectos.musicaFondo = audio.AddComponent<AudioSource>();
    var menu = new GameObject("Menu");
    menu.AddComponent<ControladorMenuPrincipal>();
    menu.AddComponent<ControladorMenuHome>();
    menu.AddComponent<Controlar_boton_del_movil_scape>();
    var monedas = new GameObject("Monedas");
    monedas.AddComponent<Text>();
    monedas.AddComponent<ContadorDeMonedas>();
    // The loop runs for i = 1 to 9. Option button i and lock i share that number, so each lock
    // matches its button.
    for (int i = 1; i < 10; i++)
    {
        new GameObject("Opcion_" + i).AddComponent<PG_Boton_Elegir_Opcion>().varOpcionElegida = i;
        var candado = new GameObject("Candado_" + i).AddComponent<controlCandado>();
        candado.candadoOpcion = i;
        // These lock parts are separate root objects handed to the lock by reference; they are not
        // its children.
        candado.candado1 = new GameObject("candado1");
        candado.candado2 = new GameObject("candado2");
        candado.candado3 = new GameObject("candado3");
        candado.candadoAbierto = new GameObject("candadoAbierto");
        candado.precioMonedas = new GameObject("precioMonedas");
    }
});

// This only queues the load. Scene 0 is built inside the first Host.Frame call.
SceneManager.LoadScene(0);
// The loop stops once scene 1 is active or after 900 frames. With a 16 ms sleep per frame, that is
// at most about 14.4 s of wall time; the sleep paces real time only, not game time.
for (int frames = 0; SceneManager.GetActiveScene().buildIndex != 1 && frames < 900; frames++)
{
    Host.Frame();
    Thread.Sleep(16);
}
// If the frame cap ended the loop, this prints the scene still active, such as Inicio.
Console.WriteLine("Escena activa: " + SceneManager.GetActiveScene().name);
Console.WriteLine("monedasTotales: " + PlayerPrefs.GetInt("monedasTotales"));
for (int i = 1; i < 10; i++)
    Console.WriteLine("opcionDesbloqueada_" + i + ": " + PlayerPrefs.GetString("opcionDesbloqueada_" + i));
Console.WriteLine("Log:");
foreach (string linea in Host.Log) Console.WriteLine("  " + linea);
