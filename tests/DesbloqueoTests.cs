/*
 * Tests of how options get unlocked. Each test seeds PlayerPrefs with Comun.Movil and
 * Comun.Opcion, then either builds a scene with Comun.Escena or calls
 * CGUtilidadesGeneral.ComprobarBloqueoOpciones directly. It then asserts on the
 * opcionDesbloqueada_ flags, coin totals, analytics log lines and which lock markers are active. A
 * change on the device after start, such as a newly installed package, is brought in by
 * Host.Pause(true) followed by a frame.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DesbloqueoTests
{
    /// <summary>
    /// xUnit makes a new instance for every test, so Host.Reset runs before each one.
    /// </summary>
    public DesbloqueoTests() => Host.Reset();

    [Fact]
    public void J5_el_menu_principal_desbloquea_al_abrir_y_tras_una_pausa()
    {
        Comun.Movil();
        // Option 1 asks 50 coins and Movil gives exactly 50, so it opens. Option 2 needs partner
        // app 3, which has no package yet, so it stays shut.
        Comun.Opcion(1, "1", "0", "50", "0");
        Comun.Opcion(2, "2", "0", "0", "3");
        Comun.Escena(() =>
        {
            Comun.Menu();
            new GameObject("Menu").AddComponent<ControladorMenuPrincipal>();
        });
        Assert.Equal("1", PlayerPrefs.GetString("opcionDesbloqueada_1"));
        Assert.Equal("0", PlayerPrefs.GetString("opcionDesbloqueada_2"));
        Assert.Contains("AdinCube banner Banner BottomLeft", Host.Log);
        PlayerPrefs.SetString("file_PNMiniIconoApp_3", "app.nueva");
        Host.InstalledPackages.Add("app.nueva");
        Host.Pause(true);
        Host.Frame();
        Assert.Equal("1", PlayerPrefs.GetString("opcionDesbloqueada_2"));
        // 70 is the earlier 50 plus 20 for app 3, which was installed between the pause and the
        // frame. The same check also opens option 2.
        Assert.Equal(70, PlayerPrefs.GetInt("monedasTotales"));
    }

    /// <summary>
    /// The rows run with 50 coins (3 x 10 + 20), level 3 and only app 1 installed. Type 1 checks
    /// coins, type 2 the app, type 3 level and app, type 4 level alone, and type 5 level and coins.
    /// One step past any limit keeps the option shut.
    /// </summary>
    [Theory]
    [InlineData("1", "0", "50", "0", "1")]
    [InlineData("1", "0", "51", "0", "0")]
    [InlineData("2", "0", "0", "1", "1")]
    [InlineData("2", "0", "0", "2", "0")]
    [InlineData("3", "3", "0", "1", "1")]
    [InlineData("3", "4", "0", "1", "0")]
    [InlineData("3", "3", "0", "2", "0")]
    [InlineData("4", "3", "0", "0", "1")]
    [InlineData("4", "4", "0", "0", "0")]
    [InlineData("5", "3", "50", "0", "1")]
    [InlineData("5", "3", "51", "0", "0")]
    [InlineData("5", "4", "0", "0", "0")]
    public void J5_cada_tipo_de_requisito_desbloquea_solo_si_se_cumple(string tipo, string nivel, string monedas, string app, string desbloqueada)
    {
        Comun.Movil();
        Comun.Opcion(1, tipo, nivel, monedas, app);
        Comun.Escena(() => new GameObject("GAv4").AddComponent<GoogleAnalyticsV4>());
        CGUtilidadesGeneral.ComprobarBloqueoOpciones();
        Assert.Equal(desbloqueada, PlayerPrefs.GetString("opcionDesbloqueada_1"));
    }

    [Fact]
    public void J5_una_app_instalada_se_paga_una_sola_vez()
    {
        Comun.Movil();
        Comun.Escena(() => new GameObject("GAv4").AddComponent<GoogleAnalyticsV4>());
        CGUtilidadesGeneral.ComprobarBloqueoOpciones();
        // Called twice on purpose: the app 1 reward is counted and logged only on the first call,
        // leaving 20 earned and 50 in total.
        CGUtilidadesGeneral.ComprobarBloqueoOpciones();
        Assert.Equal(20, PlayerPrefs.GetInt("monedasConseguidas"));
        Assert.Equal(50, PlayerPrefs.GetInt("monedasTotales"));
        Assert.Single(Host.Log, "GA event MiniIconosDescargados/RecompensaMonedas/app.instalada/1");
    }

    [Theory]
    [InlineData(0, true)]
    [InlineData(1, false)]
    public void J5_J9_el_menu_de_inicio_desbloquea_por_nivel_y_app_y_abre_la_encuesta_pendiente(int realizada, bool abre)
    {
        Comun.Movil();
        Comun.Opcion(1, "1", "3", "999", "0");
        Comun.Opcion(2, "2", "0", "0", "1");
        Comun.Opcion(3, "3", "4", "0", "1");
        Comun.Opcion(4, "4", "0", "0", "0");
        PlayerPrefs.SetString("mostrarEncuesta", "1");
        PlayerPrefs.SetInt("encuestaRealizada", realizada);
        var encuesta = Host.Prefab("Encuesta");
        Comun.Escena(() => new GameObject("Menu").AddComponent<ControladorMenuHome>().prefabsEncuesta = encuesta);
        // Unlike the theory above, option 1 opens here even though it asks 999 coins, and option 4
        // stays shut.
        Assert.Equal(new[] { "1", "1", "0", "0" }, Enumerable.Range(1, 4).Select(i => PlayerPrefs.GetString("opcionDesbloqueada_" + i)));
        // The copy carries the (Clone) suffix. The survey opens only when encuestaRealizada is 0,
        // and then control_mensajes_general becomes 1.
        Assert.Equal(abre, GameObject.Find("Encuesta(Clone)") != null);
        Assert.Equal(abre ? 1 : 0, PlayerPrefs.GetInt("control_mensajes_general"));
    }

    [Fact]
    public void J6_candados_precio_y_orden_en_capa()
    {
        Comun.Opcion(1, "1", "0", "300", "0");
        Comun.Opcion(2, "2", "0", "0", "0");
        Comun.Opcion(3, "3", "0", "0", "0");
        PlayerPrefs.SetInt("opcionElegida", 1);
        var c = new controlCandado[3];
        ordenEnCapaTextMesh precio = null;
        PG_Util_OrdenEnCapaTextMesh orden = null;
        Comun.Escena(() =>
        {
            for (int i = 0; i < 3; i++) c[i] = Comun.Candado(i + 1);
            precio = new GameObject("Precio").AddComponent<ordenEnCapaTextMesh>();
            precio.gameObject.AddComponent<MeshRenderer>();
            precio.gameObject.AddComponent<TextMesh>();
            (precio.ordenEnCapa, precio.opcionElegida) = (4, 1);
            orden = new GameObject("Orden").AddComponent<PG_Util_OrdenEnCapaTextMesh>();
            orden.gameObject.AddComponent<MeshRenderer>();
            orden.ordenEnCapa = 7;
        });
        // Lock i is seeded with option i of type i, and only its candado i is left on; none shows
        // as open.
        Assert.Equal(new[] { true, false, false, false, false, true, false, false, false, false, true, false },
            c.SelectMany(x => new[] { x.candado1, x.candado2, x.candado3, x.candadoAbierto }).Select(g => g.activeSelf));
        Assert.Equal("300", precio.GetComponent<TextMesh>().text);
        Assert.Equal((4, 7), (precio.GetComponent<MeshRenderer>().sortingOrder, orden.GetComponent<MeshRenderer>().sortingOrder));
        PlayerPrefs.SetString("opcionDesbloqueada_1", "1");
        Host.Pause(true);
        Host.Frame();
        Assert.True(c[0].candadoAbierto.activeSelf && !c[0].candado1.activeSelf && !c[0].precioMonedas.activeSelf);
    }

    static CandadosDentroMensaje Mensaje(System.Action<CandadosDentroMensaje> tipo)
    {
        var m = new GameObject("Mensaje").AddComponent<CandadosDentroMensaje>();
        m.CandadoV = Comun.Oculto("V");
        m.CandadoX = Comun.Oculto("X");
        m.IconoDescargar = Comun.Oculto("Descargar");
        tipo(m);
        return m;
    }

    [Fact]
    public void J6_el_mensaje_marca_cada_requisito_con_V_o_X_y_el_muro_de_ofertas_V_o_descargar()
    {
        Comun.Movil();
        Comun.Opcion(1, "5", "3", "51", "2");
        PlayerPrefs.SetInt("monedasTotales", 50);
        PlayerPrefs.SetInt("opcionElegida", 1);
        PlayerPrefs.SetString("file_PNMiniIconoApp_3", "null");
        var m = new CandadosDentroMensaje[6];
        Comun.Escena(() =>
        {
            m[0] = Mensaje(x => x.CandadoNivel = true);
            m[1] = Mensaje(x => x.CandadoMonedas = true);
            m[2] = Mensaje(x => x.CandadoDescarga = true);
            // The lambda runs inside Mensaje before the loop moves on, so each message takes the
            // current i, giving mini icons 1 to 3.
            for (int i = 1; i < 4; i++) m[i + 2] = Mensaje(x => (x.soloParaOffertWorks, x.numeroMiniIcono) = (true, i));
        });
        // Level 3 meets the level requirement (V), 50 coins miss 51 (X) and app 2 is missing (X).
        // On the offer wall, icon 1 is installed (V), icon 2 is not (download icon), and icon 3,
        // whose package is the string null, shows nothing.
        Assert.Equal(new[] { true, false, false, true, false, false }, m.Select(x => x.CandadoV.activeSelf));
        Assert.Equal(new[] { false, true, true, false, false, false }, m.Select(x => x.CandadoX.activeSelf));
        Assert.Equal(new[] { false, false, false, false, true, false }, m.Select(x => x.IconoDescargar.activeSelf));
        Host.InstalledPackages.Add("app.ausente");
        Host.Pause(true);
        Host.Frame();
        Assert.True(m[4].CandadoV.activeSelf && !m[4].IconoDescargar.activeSelf);
    }
}
