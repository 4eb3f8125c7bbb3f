/*
 * Covers the option buttons and the coin counters. An unlocked option plays the button sound,
 * shrinks while pressed and moves the camera to its screen. A locked option opens the message
 * prefab for its type, or the survey when one is pending, and never opens two at once. The menu
 * coin counter counts up over frames and unlocks options as the total is reached; the mini-game
 * counter shows its coin animation only while counting.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OpcionMonedasTests
{
    public OpcionMonedasTests() => Host.Reset();

    /// <summary>
    /// Registers one prefab per locked-option type, Tipo1 to Tipo5, plus the survey, so each test
    /// can find the opened clone by name.
    /// </summary>
    static PG_Boton_Elegir_Opcion Boton(int opcion)
    {
        PG_Boton_Elegir_Opcion boton = null;
        Comun.Escena(() =>
        {
            Comun.Menu();
            boton = new GameObject("Opcion").AddComponent<PG_Boton_Elegir_Opcion>();
            boton.varOpcionElegida = opcion;
            boton.PrefaMensajeMonedas = Host.Prefab("Tipo1");
            boton.PrefaMensajeOpcionDescarga = Host.Prefab("Tipo2");
            boton.PrefaMensajeOpcionNivelYDescarga = Host.Prefab("Tipo3");
            boton.PrefaMensajeOpcionNivel = Host.Prefab("Tipo4");
            boton.PrefaMensajeMonedasYNivel = Host.Prefab("Tipo5");
            boton.PrefaEncuesta = Host.Prefab("Encuesta");
        });
        return boton;
    }

    [Fact]
    public void J7_una_opcion_desbloqueada_suena_encoge_y_lleva_la_camara_a_su_pantalla()
    {
        Comun.Opcion(2, "1", "0", "0", "0");
        PlayerPrefs.SetString("opcionDesbloqueada_2", "1");
        var boton = Boton(2);
        Host.MouseDown(boton.gameObject);
        Assert.True(Object.FindObjectOfType<PG_Control_Audio_Efectos>().sonidoBoton.isPlaying);
        Assert.Equal(1 / 1.2f, boton.transform.localScale.x, 4);
        Host.MouseUp(boton.gameObject);
        Assert.Equal(1f, boton.transform.localScale.x, 4);
        // After 31 frames the camera is at x 31.46, and option 2 stores 3 as the current screen.
        Host.Frame(31);
        Assert.Equal(31.46f, Camera.main.transform.position.x, 3);
        Assert.Equal(3, PlayerPrefs.GetInt("PANTALLA_ACTUAL"));
        Assert.Equal(2, PlayerPrefs.GetInt("opcionElegida"));
    }

    [Theory]
    [InlineData("1")]
    [InlineData("2")]
    [InlineData("3")]
    [InlineData("4")]
    [InlineData("5")]
    public void J7_una_opcion_bloqueada_abre_una_vez_el_mensaje_de_su_tipo(string tipo)
    {
        Comun.Opcion(4, tipo, "0", "0", "0");
        var boton = Boton(4);
        Host.Click(boton.gameObject);
        Assert.Equal(4, PlayerPrefs.GetInt("opcionElegida"));
        GameObject mensaje = GameObject.Find("Tipo" + tipo + "(Clone)");
        Assert.NotNull(mensaje);
        // The first clone is renamed so the test can check that a second click, made while it is
        // still open, creates no new one.
        mensaje.name = "abierto";
        Host.Click(boton.gameObject);
        Assert.Null(GameObject.Find("Tipo" + tipo + "(Clone)"));
        Host.Frame(31);
        // A locked option leaves the camera at x 0.
        Assert.Equal(0f, Camera.main.transform.position.x);
    }

    [Fact]
    public void J7_con_la_encuesta_pendiente_abre_la_encuesta()
    {
        Comun.Opcion(1, "1", "0", "0", "0");
        // A pending survey takes priority over the type 1 message.
        PlayerPrefs.SetString("mostrarEncuesta", "1");
        Host.Click(Boton(1).gameObject);
        Assert.NotNull(GameObject.Find("Encuesta(Clone)"));
        Assert.Null(GameObject.Find("Tipo1(Clone)"));
    }

    [Fact]
    public void J8_el_contador_sube_hasta_el_total_y_redibuja_los_candados()
    {
        // Traced: with factor 10 and 120 coins earned, the counter shows 15 at start, 31 after two
        // frames and 120 at the end. On the way, option 1 (set up with 100) unlocks and its
        // padlock opens, while option 2 (set up with 220) stays locked.
        PlayerPrefs.SetInt("monedasFactor", 10);
        PlayerPrefs.SetInt("monedasConseguidas", 120);
        Comun.Opcion(1, "1", "0", "100", "0");
        Comun.Opcion(2, "1", "0", "220", "0");
        ContadorDeMonedas contador = null;
        controlCandado candado = null;
        pruebaSendmesage mas = null, reglas = null;
        Comun.Escena(() =>
        {
            Comun.Menu();
            new GameObject("Menu").AddComponent<ControladorMenu_2>();
            candado = Comun.Candado(1);
            contador = new GameObject("Monedas").AddComponent<ContadorDeMonedas>();
            contador.gameObject.AddComponent<Text>();
            contador.candado1 = candado.gameObject;
            mas = new GameObject("Mas").AddComponent<pruebaSendmesage>();
            mas.masmonedas = true;
            reglas = new GameObject("Reglas").AddComponent<pruebaSendmesage>();
        });
        Text texto = contador.GetComponent<Text>();
        Assert.Equal("15", texto.text);
        Assert.True(Object.FindObjectOfType<PG_Control_Audio_Efectos>().sonidoMoneda.isPlaying);
        Host.Frame(2);
        Assert.Equal("31", texto.text);
        // While counting, the text is scaled above 1.1, and padlock 1 is still shown after two
        // frames.
        Assert.True(contador.transform.localScale.x > 1.1f);
        Assert.True(candado.candado1.activeSelf);
        Host.Frame(120);
        Assert.Equal("120", texto.text);
        Assert.Equal("1", PlayerPrefs.GetString("opcionDesbloqueada_1"));
        Assert.True(candado.candadoAbierto.activeSelf);
        // The masmonedas object raises the total to 220 without unlocking option 2. The unlock
        // only appears after the other pruebaSendmesage object is pressed.
        Host.MouseDown(mas.gameObject);
        Assert.Equal(220, PlayerPrefs.GetInt("monedasTotales"));
        Assert.Equal("0", PlayerPrefs.GetString("opcionDesbloqueada_2"));
        Host.MouseDown(reglas.gameObject);
        Assert.Equal("1", PlayerPrefs.GetString("opcionDesbloqueada_2"));
    }

    [Fact]
    public void J8_el_contador_del_mini_juego_muestra_la_moneda_solo_mientras_cuenta()
    {
        // From 1200 total coins, the mini-game counter shows 60 at start, plays its sound and
        // shows the coin. After 300 frames it shows 1200 and the coin is hidden.
        PlayerPrefs.SetInt("monedasTotales", 1200);
        ContadorMonedasMiniJuegoAA contador = null;
        Comun.Escena(() =>
        {
            contador = new GameObject("Monedas").AddComponent<ContadorMonedasMiniJuegoAA>();
            contador.gameObject.AddComponent<Text>();
            contador.gameObject.AddComponent<AudioSource>();
            contador.animMoneda = Comun.Oculto("Moneda");
        });
        Text texto = contador.GetComponent<Text>();
        Assert.Equal("60", texto.text);
        Assert.True(contador.animMoneda.activeSelf);
        Assert.True(contador.GetComponent<AudioSource>().isPlaying);
        Host.Frame(300);
        Assert.Equal("1200", texto.text);
        Assert.False(contador.animMoneda.activeSelf);
    }
}
