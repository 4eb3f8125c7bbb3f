/*
 * Covers the multilanguage text engine. It picks a line by number from the text asset that matches
 * the device language, falls back to English, and fills both UI Text and TextMesh components.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MultilenguajeTests
{
    public MultilenguajeTests() => Host.Reset();

    static (Text, TextMesh) Textos(TextAsset ingles, TextAsset espanol)
    {
        Text ui = null;
        TextMesh malla = null;
        Comun.Escena(() =>
        {
            var motor = new GameObject("Motor").AddComponent<CopitoMotorMultilenguaje>();
            motor.English = ingles;
            motor.Spanish = espanol;
            var a = new GameObject("A").AddComponent<CopitoMotorMultilenguajeText>();
            a.lineaDeTextoNumero = 2;
            ui = a.gameObject.AddComponent<Text>();
            var b = new GameObject("B").AddComponent<CopitoMotorMultilenguajeTextMesh>();
            b.lineaDeTextoNumero = 1;
            malla = b.gameObject.AddComponent<TextMesh>();
        });
        return (ui, malla);
    }

    [Fact]
    public void J4_los_textos_salen_del_idioma_del_movil()
    {
        Host.Language = SystemLanguage.Spanish;
        var (ui, malla) = Textos(new TextAsset("Play\nExit"), new TextAsset("Jugar\nSalir"));
        Assert.Equal("Salir", ui.text);
        Assert.Equal("Jugar", malla.text);
    }

    [Fact]
    public void J4_un_idioma_sin_texto_usa_el_ingles()
    {
        // No French asset is supplied, so the English line is used.
        Host.Language = SystemLanguage.French;
        var (ui, _) = Textos(new TextAsset("Play\nExit"), new TextAsset("Jugar\nSalir"));
        Assert.Equal("Exit", ui.text);
    }

    [Fact]
    public void J4_sin_ingles_avisa_y_cierra()
    {
        // A null English asset must log a warning starting with IMPORTANTE and then quit the
        // application.
        Textos(null, new TextAsset("Jugar\nSalir"));
        Assert.Contains(Host.Log, l => l.StartsWith("Warning: IMPORTANTE"));
        Assert.True(Host.HasQuit);
    }
}
