/*
 * Mixed tests: the order of analytics hits from the session, screen and event scripts; checking
 * whether another app is installed; the video reward poster that shows one copy at a time; the
 * countdown that animates the game-over camera once; the FPS label and touch button state; and two
 * tween demos whose positions are checked at fixed frame counts.
 */
using System.Linq;
using DG.Tweening;
using TalroDor.AA;
using UnityEngine;
using Xunit;

public class VariosTests
{
    public VariosTests() => Host.Reset();

    /// <summary>
    /// Analytics hits are the log lines starting with GA; other log lines are ignored.
    /// </summary>
    static string[] Hits() => Host.Log.Where(l => l.StartsWith("GA ")).ToArray();

    [Fact]
    public void J14_las_analiticas_llegan_al_GAv4_en_orden_sesion_pantalla_evento()
    {
        AnaliticsGeneral alEmpezar = null, alPulsar = null;
        Comun.Escena(() =>
        {
            new GameObject("GAv4").AddComponent<GoogleAnalyticsV4>();
            var escrip = new GameObject("Escrip").AddComponent<AnaliticScrip>();
            escrip.soloStartSesion = escrip.soloMostrarPantalla = true;
            escrip.nombrePantalla = "Laser";
            new GameObject("Idiomas").AddComponent<AnaliticIdiomas>();
            new GameObject("AA").AddComponent<analitic_aa>();
            // Two identically configured AnaliticsGeneral objects: one sends on Start, the other
            // on click.
            foreach (bool start in new[] { true, false })
            {
                var a = new GameObject("A").AddComponent<AnaliticsGeneral>();
                (a.usarAlStart, a.usarAlClick) = (start, !start);
                a.soloStartSesion = a.soloMostrarPantalla = a.soloMostrarEvento = true;
                a.nombrePantalla = "Opciones";
                (a.categoriaEvento, a.accionEvento, a.etiquetaEvento, a.valorEvento) = ("Cat", "Acc", "Etq", 2);
                if (start) alEmpezar = a; else alPulsar = a;
            }
        });
        var tres = new[] { "GA session", "GA screen Opciones", "GA event Cat/Acc/Etq/2" };
        // At start the hits arrive in this order, ending with the Start-driven object's session,
        // screen and event. Clicking that object adds nothing, while clicking the click-driven one
        // appends the same three hits.
        var inicio = new[] { "GA session", "GA screen Laser", "GA session", "GA screen Mini Juego" }.Concat(tres);
        Assert.Equal(inicio, Hits());
        Host.MouseDown(alEmpezar.gameObject);
        Assert.Equal(inicio, Hits());
        Host.MouseDown(alPulsar.gameObject);
        Assert.Equal(inicio.Concat(tres), Hits());
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void J15_comprobar_si_la_app_esta_instalada(bool instalada)
    {
        // The package is added to the installed list only in the true case; pressing shows exactly
        // one of the two answers.
        if (instalada) Host.InstalledPackages.Add("net.electric.screen.x");
        DetectarAplicacionInstalada d = null;
        Comun.Escena(() =>
        {
            d = new GameObject("Detectar").AddComponent<DetectarAplicacionInstalada>();
            d.respuestaSi = Comun.Oculto("Si");
            d.respuestaNo = Comun.Oculto("No");
        });
        Host.MouseDown(d.gameObject);
        Assert.Equal((instalada, !instalada), (d.respuestaSi.activeSelf, d.respuestaNo.activeSelf));
    }

    [Fact]
    public void J16_el_cartel_de_video_sale_una_vez_mientras_se_muestra()
    {
        // The flag is static, so it would otherwise carry over from an earlier test.
        CanvasManager.mostrandoCartelVideo = false;
        PlayerPrefs.SetInt("LEVEL_PLAYED", 4);
        AA_verVideoRecompensaCartel cartel = null;
        Comun.Escena(() =>
        {
            new GameObject("GAv4").AddComponent<GoogleAnalyticsV4>();
            var prefab = Host.Prefab("Video");
            var destruir = prefab.AddComponent<DestruirEnSegundos>();
            destruir.segundosParaDestruir = 1;
            destruir.soloParaMiniJUego = true;
            new GameObject("Control").AddComponent<controlMensajeVerVideoAA>().cartelVideo = prefab;
            cartel = new GameObject("Cartel").AddComponent<AA_verVideoRecompensaCartel>();
        });
        Host.MouseDown(cartel.gameObject);
        Assert.Contains("GA event Publicidad/Pulsado Cartel AA/Pantalla 4/1", Host.Log);
        // The first poster is renamed so the test can check that a second press creates none while
        // it is showing.
        GameObject.Find("Video(Clone)").name = "primero";
        Host.MouseDown(cartel.gameObject);
        Assert.Null(GameObject.Find("Video(Clone)"));
        // With segundosParaDestruir 1, after 60 frames the first poster is gone and the flag is
        // false, so a third press shows a new poster.
        Host.Frame(60);
        Assert.Null(GameObject.Find("primero"));
        Assert.False(CanvasManager.mostrandoCartelVideo);
        Host.MouseDown(cartel.gameObject);
        Assert.NotNull(GameObject.Find("Video(Clone)"));
    }

    [Fact]
    public void J16_la_cuenta_atras_anima_la_camara_del_fin_de_partida_una_vez()
    {
        GameObject cuenta = null;
        GameManager juego = null;
        Comun.Escena(() =>
        {
            new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
            juego = new GameObject("GameManager").AddComponent<GameManager>();
            cuenta = Comun.Oculto("Cuenta");
            cuenta.AddComponent<ControlCuentaAtrasAA>();
        });
        // Activating the countdown sets isGameOver at once. The camera leaves x 0 within two
        // frames and is back at 0 after 30 more; activating the countdown a second time does not
        // move it again.
        cuenta.SetActive(true);
        Assert.True(juego.isGameOver);
        Host.Frame(2);
        Assert.True(Camera.main.transform.position.x > 0.1f);
        Host.Frame(30);
        Assert.Equal(0f, Camera.main.transform.position.x, 4);
        cuenta.SetActive(false);
        cuenta.SetActive(true);
        Host.Frame(2);
        Assert.Equal(0f, Camera.main.transform.position.x, 4);
    }

    [Fact]
    public void J17_J18_fps_toques_y_nivel()
    {
        Buttonx boton = null;
        Boton_Si_Mounstruo_2 si = null;
        PlayerPrefs.SetInt("LEVEL", 7);
        Comun.Escena(() =>
        {
            new GameObject("FPS").AddComponent<FPS>();
            boton = new GameObject("Boton").AddComponent<Buttonx>();
            si = new GameObject("Si").AddComponent<Boton_Si_Mounstruo_2>();
        });
        // After 200 frames the FPS script has drawn exactly one label, reporting 16.7 ms at 60
        // fps.
        Host.Frame(200);
        Assert.Equal(new[] { "16.7 ms (60 fps)" }, Host.Labels);
        // A touch down sets EstoyPulsando; a touch up or a touch leaving the button clears it.
        boton.gameObject.SendMessage("OnTouchDown");
        Assert.True(boton.EstoyPulsando);
        boton.gameObject.SendMessage("OnTouchUp");
        Assert.False(boton.EstoyPulsando);
        boton.gameObject.SendMessage("OnTouchDown");
        boton.gameObject.SendMessage("OnTouchExit");
        Assert.False(boton.EstoyPulsando);
        Host.Click(si.gameObject);
        // Clicking the Si button logs the stored LEVEL value 7 as the last line.
        Assert.Equal("7", Host.Log.Last());
    }

    /// <summary>
    /// Rounds to two decimals so tweened positions compare exactly despite float drift.
    /// </summary>
    static (float, float, float) Xyz(Vector3 v) => ((float)System.Math.Round(v.x, 2), (float)System.Math.Round(v.y, 2), (float)System.Math.Round(v.z, 2));

    [Fact]
    public void J19_los_cubos_van_y_vuelven_para_siempre()
    {
        Basics basics = null;
        Comun.Escena(() =>
        {
            basics = new GameObject("Basics").AddComponent<Basics>();
            basics.cubeA = new GameObject("A").transform;
            basics.cubeA.position = new Vector3(1, 1, 0);
            basics.cubeB = new GameObject("B").transform;
        });
        // Traced: cube A starts at (1, 1, 0), is at (-1, 3, 0) after 60 frames and back at (1, 1,
        // 0) after 120. Cube B is at (-2, 2, 0) after 60 frames and at (-1, 1, 0) after 150.
        Host.Frame(60);
        Assert.Equal((-1f, 3f, 0f), Xyz(basics.cubeA.position));
        Assert.Equal((-2f, 2f, 0f), Xyz(basics.cubeB.position));
        Host.Frame(60);
        Assert.Equal((1f, 1f, 0f), Xyz(basics.cubeA.position));
        Host.Frame(30);
        Assert.Equal((-1f, 1f, 0f), Xyz(basics.cubeB.position));
    }

    [Fact]
    public void J19_la_secuencia_sube_gira_encoge_y_vuelve_en_yoyo()
    {
        Transform t = null;
        Comun.Escena(() =>
        {
            t = new GameObject("Objetivo").transform;
            t.gameObject.AddComponent<Sequences>().target = t;
        });
        // After 60 frames the target is at (2, 2, 0), rotated 135 degrees about y, at full scale.
        // After 120 frames it is at (4, 2, 0) with y scale 0.2, and after 180 it is back at (2, 2,
        // 0) with scale 1. After 480 frames the yoyo has returned it to the origin with no
        // rotation.
        Host.Frame(60);
        Assert.Equal((2f, 2f, 0f), Xyz(t.position));
        Assert.Equal((0f, 135f, 0f), Xyz(t.eulerAngles));
        Assert.Equal(1f, t.localScale.y, 3);
        Host.Frame(60);
        Assert.Equal((4f, 2f, 0f), Xyz(t.position));
        Assert.Equal(0.2f, t.localScale.y, 3);
        Host.Frame(60);
        Assert.Equal((2f, 2f, 0f), Xyz(t.position));
        Assert.Equal(1f, t.localScale.y, 3);
        Host.Frame(300);
        Assert.Equal((0f, 0f, 0f), Xyz(t.position));
        Assert.Equal((0f, 0f, 0f), Xyz(t.eulerAngles));
    }
}
