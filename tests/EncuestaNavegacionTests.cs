/*
 * Tests of the survey's step buttons, the phone back key and scene changes. Each test builds a
 * scene through Comun.Escena and drives it with Host.Click, Host.Key or Host.MouseDown, running
 * frames where a change lands later. It then checks which messages are active, PlayerPrefs values,
 * analytics and ad log lines, and the active scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class EncuestaNavegacionTests
{
    public EncuestaNavegacionTests() => Host.Reset();

    /// <summary>
    /// One button per survey step: it links the message it hides to the one it shows, and tipo sets
    /// which answer it records.
    /// </summary>
    static controlBotonesEncuesta Paso(GameObject actual, GameObject siguiente, System.Action<controlBotonesEncuesta> tipo)
    {
        var b = new GameObject("Boton" + actual.name).AddComponent<controlBotonesEncuesta>();
        b.mensajeActual = actual;
        b.mensajeSiguiente = siguiente;
        tipo(b);
        return b;
    }

    static controlBotonesEncuesta[] Encuesta()
    {
        var b = new controlBotonesEncuesta[6];
        Comun.Escena(() =>
        {
            Comun.Menu();
            // Only the first question starts active. The text step also gets an input field and a
            // hidden warning, and the last step has no next message.
            var m = new[] { new GameObject("Pregunta"), Comun.Oculto("Opciones"), Comun.Oculto("Edad"), Comun.Oculto("Texto"), Comun.Oculto("Avatar"), Comun.Oculto("Gracias") };
            b[0] = Paso(m[0], m[1], x => x.EncuestaSi = true);
            b[1] = Paso(m[1], m[2], x => x.EncuestaOpcion_3 = true);
            b[2] = Paso(m[2], m[3], x => x.EncuestaEdad_2 = true);
            b[3] = Paso(m[3], m[4], x => x.EncuestaTextoLibre = true);
            b[3].entradaTexto = new GameObject("Entrada").AddComponent<InputField>();
            b[3].advertenciaEscribeAqui = Comun.Oculto("EscribeAqui");
            b[4] = Paso(m[4], m[5], x => x.EncuestaAvatar_2 = true);
            b[5] = Paso(m[5], null, x => x.EncuestaOpcion_Fin = true);
        });
        return b;
    }

    [Fact]
    public void J9_la_encuesta_de_si_al_avatar_envia_las_respuestas_y_da_100_monedas()
    {
        // Set beforehand so the test can see that finishing the survey puts it back to 0.
        PlayerPrefs.SetInt("control_mensajes_general", 1);
        var b = Encuesta();
        b[3].entradaTexto.text = "me gusta";
        for (int i = 0; i < 5; i++)
        {
            Host.Click(b[i].gameObject);
            Assert.False(b[i].mensajeActual.activeSelf);
            Assert.True(b[i].mensajeSiguiente.activeSelf);
        }
        Assert.Contains("GA event Encuesta/aaEncuesta_SI//1", Host.Log);
        // The answers are sent joined with ';', ending with the text typed at the free-text step.
        Assert.Contains("GA event Encuesta/DatosEncuesta/English;3;2;1;me gusta/1", Host.Log);
        Assert.Equal(100, PlayerPrefs.GetInt("monedasConseguidas"));
        Host.Click(b[5].gameObject);
        // Find stops returning the thanks message only after one more frame.
        Host.Frame();
        Assert.Null(GameObject.Find("Gracias"));
        Assert.Equal(1, PlayerPrefs.GetInt("encuestaRealizada"));
        Assert.Equal(0, PlayerPrefs.GetInt("control_mensajes_general"));
    }

    [Fact]
    public void J9_sin_texto_libre_avisa_y_no_avanza()
    {
        var b = Encuesta()[3];
        // Encuesta builds this step hidden, so it is shown by hand first; its input is still
        // empty.
        b.mensajeActual.SetActive(true);
        Host.Click(b.gameObject);
        Assert.True(b.advertenciaEscribeAqui.activeSelf);
        Assert.True(b.mensajeActual.activeSelf);
        Assert.False(b.mensajeSiguiente.activeSelf);
        Assert.False(PlayerPrefs.HasKey("encuestaTextoLibre"));
    }

    static GameObject Atras()
    {
        Controlar_boton_del_movil_scape atras = null;
        Comun.Escena(() =>
        {
            Comun.Menu();
            atras = new GameObject("Atras").AddComponent<Controlar_boton_del_movil_scape>();
            atras.mensajeSalirApliacion = Host.Prefab("Salir");
        });
        return Camera.main.gameObject;
    }

    [Theory]
    [InlineData(2, 0f)]
    [InlineData(3, 15.42f)]
    [InlineData(4, 31.45f)]
    public void J10_atras_vuelve_a_la_pantalla_anterior(int pantalla, float x)
    {
        var camara = Atras();
        // The camera starts at x 50. After Escape, the test allows 20 frames for it to reach the
        // previous screen's x; for example, screen 3 goes to x 15.42 and PANTALLA_ACTUAL becomes
        // 2.
        PlayerPrefs.SetInt("PANTALLA_ACTUAL", pantalla);
        camara.transform.position = new Vector3(50, 0, 0);
        Host.Key(KeyCode.Escape);
        Host.Frame(20);
        Assert.Equal(x, camara.transform.position.x, 3);
        Assert.Equal(pantalla - 1, PlayerPrefs.GetInt("PANTALLA_ACTUAL"));
    }

    [Fact]
    public void J10_atras_en_la_pantalla_1_abre_una_vez_el_mensaje_de_salir_y_con_un_mensaje_no_hace_nada()
    {
        Atras();
        Host.Key(KeyCode.Escape);
        Host.Frame();
        // The first copy is renamed, so a null from Find("Salir(Clone)") shows that the second
        // Escape opened no other. With that message open, screen number 3 also stays.
        GameObject.Find("Salir(Clone)").name = "abierto";
        PlayerPrefs.SetInt("PANTALLA_ACTUAL", 3);
        Host.Key(KeyCode.Escape);
        Host.Frame();
        Assert.Null(GameObject.Find("Salir(Clone)"));
        Assert.Equal(3, PlayerPrefs.GetInt("PANTALLA_ACTUAL"));
    }

    static CambioEscena Cambio(System.Action<CambioEscena> ajuste)
    {
        CambioEscena c = null;
        Comun.Escena(() =>
        {
            Comun.Menu().musicaFondo.Play();
            c = new GameObject("Cambio").AddComponent<CambioEscena>();
            c.NumEscena = 2;
            ajuste(c);
        });
        // Scene 2 is registered once scene 1 is already running, ready for the button to load.
        Host.Scene(2, "Opcion", () => new GameObject("Pantalla2"));
        return c;
    }

    [Fact]
    public void J10_cambio_de_escena_con_anuncio_y_sin_musica()
    {
        PlayerPrefs.SetString("file_MostrarAdsFinalOpcion", "1");
        // Frequency 101 here gives an interstitial, while 0 in the next test gives none.
        PlayerPrefs.SetString("file_FrecuenciaMostrarAdsFinalOpcion", "101");
        PlayerPrefs.SetInt("control_mensajes_general", 1);
        var c = Cambio(x => x.mostrarAnuncioUnity = x.quitarMusicaFondo = x.resetearControlMensaje = true);
        var musica = Object.FindObjectOfType<PG_Control_Audio_Efectos>().musicaFondo;
        Host.Click(c.gameObject);
        // The button's scale is back to 1 right after the click.
        Assert.Equal(1f, c.transform.localScale.x, 4);
        Assert.False(musica.isPlaying);
        Assert.Contains("AdinCube interstitial shown", Host.Log);
        Assert.Equal(0, PlayerPrefs.GetInt("control_mensajes_general"));
        Host.Frame();
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void J10_sin_anuncio_por_frecuencia_y_recargando_la_escena()
    {
        PlayerPrefs.SetString("file_MostrarAdsFinalOpcion", "1");
        PlayerPrefs.SetString("file_FrecuenciaMostrarAdsFinalOpcion", "0");
        var c = Cambio(x => x.mostrarAnuncioUnity = x.recargarEscena = true);
        Host.Click(c.gameObject);
        Host.Frame();
        Assert.DoesNotContain("AdinCube interstitial shown", Host.Log);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        // The old CambioEscena was destroyed by the reload, so it compares equal to null through
        // Object ==. The reloaded scene built a new Cambio object.
        Assert.True(c == null);
        Assert.NotNull(GameObject.Find("Cambio"));
    }

    [Fact]
    public void J10_atras_del_movil_cerrar_mensaje_y_destruir_escena()
    {
        cambiarEscenaPulsarBotonMovil atras = null;
        Cerrar_Mensaje_de_texto_mounstruo cerrar = null;
        DescrtruirEscena destruir = null;
        Comun.Escena(() =>
        {
            new GameObject("Mounstruo");
            cerrar = new GameObject("Cerrar").AddComponent<Cerrar_Mensaje_de_texto_mounstruo>();
            cerrar.gameObject.AddComponent<AudioSource>();
            cerrar.strMensajeMounstruo = "Mounstruo";
            destruir = new GameObject("Destruir").AddComponent<DescrtruirEscena>();
        });
        Host.Click(cerrar.gameObject);
        Assert.True(cerrar.GetComponent<AudioSource>().isPlaying);
        // Closing plays the button's sound and removes the object named in strMensajeMounstruo.
        Assert.Null(GameObject.Find("Mounstruo"));
        var conservado = new GameObject("Conservado");
        // The object is moved to the DontDestroyOnLoad scene, yet the MouseDown on Destruir still
        // removes it and deletes saved keys such as LEVEL.
        Object.DontDestroyOnLoad(conservado);
        PlayerPrefs.SetInt("LEVEL", 4);
        Host.MouseDown(destruir.gameObject);
        Host.Frame();
        Assert.False(PlayerPrefs.HasKey("LEVEL"));
        Assert.Null(GameObject.Find("Destruir"));
        Assert.Null(GameObject.Find("Conservado"));
        Comun.Escena(() => atras = new GameObject("Atras").AddComponent<cambiarEscenaPulsarBotonMovil>());
        Host.Scene(2, "Dos", () => { });
        // Set only after the new scene is running and scene 2 is registered.
        atras.escenaACambiar = 2;
        Host.Key(KeyCode.Escape);
        Host.Frame(2);
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
    }
}
