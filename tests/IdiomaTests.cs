/*
 * Exercises choosing a language: a button that plays a sound, stores its number under IDIOMA and
 * loads a scene, a checker that moves on to scene 1 once a language is stored, and text
 * controllers whose shown string follows the stored number.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class IdiomaTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this reset runs before every test and stops
    /// stored preferences and scenes from leaking between tests.
    /// </summary>
    public IdiomaTests() => Host.Reset();

    [Fact]
    public void J3_elegir_idioma_suena_lo_guarda_y_cambia_de_escena()
    {
        CambioIdioma boton = null;
        Comun.Escena(() =>
        {
            boton = new GameObject("Espanol").AddComponent<CambioIdioma>();
            boton.gameObject.AddComponent<AudioSource>();
            boton.NumIdioma = 2;
            boton.NumEscena = 2;
        });
        // Scene 2 is registered so the click has a build index 2 to load; its setup adds nothing.
        Host.Scene(2, "Juego", () => { });
        Host.Click(boton.gameObject);
        Host.Frame();
        Assert.True(boton.GetComponent<AudioSource>().isPlaying);
        Assert.Equal(2, PlayerPrefs.GetInt("IDIOMA"));
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
    }

    [Theory]
    [InlineData(false, 0)]
    [InlineData(true, 1)]
    public void J3_con_idioma_elegido_salta_a_la_escena_1(bool elegido, int escena)
    {
        // With no stored IDIOMA the checker must leave scene 0 active; with any stored value (3
        // here) it must switch to scene 1 within two frames.
        if (elegido) PlayerPrefs.SetInt("IDIOMA", 3);
        Host.Scene(0, "Idiomas", () => new GameObject("Comprobar").AddComponent<ComprobarSiExisteIdiomaElegido>());
        Host.Scene(1, "Menu", () => { });
        SceneManager.LoadScene(0);
        Host.Frame(2);
        Assert.Equal(escena, SceneManager.GetActiveScene().buildIndex);
    }

    [Theory]
    [InlineData(2, "Hola")]
    [InlineData(6, "Hallo")]
    public void J3_los_textos_siguen_el_idioma_elegido(int idioma, string esperado)
    {
        // The two data rows check that idioma 2 selects the Spanish field and idioma 6 selects the
        // German one.
        PlayerPrefs.SetInt("IDIOMA", idioma);
        Controlador_Texto malla = null;
        Controlador_texto_aa ui = null;
        Comun.Escena(() =>
        {
            malla = new GameObject("Malla").AddComponent<Controlador_Texto>();
            malla.gameObject.AddComponent<TextMesh>();
            ui = new GameObject("UI").AddComponent<Controlador_texto_aa>();
            ui.gameObject.AddComponent<Text>();
            foreach (var c in new MonoBehaviour[] { malla, ui })
            {
                // dynamic lets one loop set the same-named text fields on two different component
                // types.
                dynamic d = c;
                d.TextIngles = "Hello";
                d.TextSpain = "Hola";
                d.TextAleman = "Hallo";
            }
        });
        Assert.Equal(esperado, malla.GetComponent<TextMesh>().text);
        Assert.Equal(esperado, ui.GetComponent<Text>().text);
    }
}
