/*
 * Covers startup, which reads a key$value configuration from a first address or a fallback, writes
 * it to PlayerPrefs and then opens scene 1. The cases are success, a failing first address, both
 * addresses failing, and keys already stored before startup. The mini icon buttons then use image
 * and package keys from that same configuration.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class InicioTests
{
    public InicioTests() => Host.Reset();

    [Fact]
    public void J1_la_configuracion_leida_queda_en_PlayerPrefs_y_abre_la_escena_1()
    {
        // Two key$value lines: the value 2 is read back as a string, and the file_Server value 7
        // appears in the logged download event.
        string url = Comun.Fichero("file_TipoRequerimientoOpcion_3$2\nfile_Server$7\n");
        Comun.Inicio(url, url);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal("2", PlayerPrefs.GetString("file_TipoRequerimientoOpcion_3"));
        // Starting from a reset store, one startup leaves the session counter at 1.
        Assert.Equal(1, PlayerPrefs.GetInt("SI_numeroSesion"));
        Assert.Contains("GA event FicheroDescargado/Servidor_7/version_Fichero_0/1", Host.Log);
    }

    [Fact]
    public void AnalizarConfigurador_recorta_salta_lineas_vacias_y_sin_dolar_y_gana_la_ultima()
    {
        // Traced: the first line trims to key clave_a and value uno. Blank and whitespace-only
        // lines are skipped, and the line without $ stores nothing. clave_b$2$3 keeps only 2, and
        // the later clave_a$nueve overwrites uno.
        CGUtilidadesGeneral.AnalizarConfigurador("  clave_a $ uno \r\n\n   \nsin dolar\nclave_b$2$3\nclave_a$nueve");
        Assert.Equal("nueve", PlayerPrefs.GetString("clave_a"));
        Assert.Equal("2", PlayerPrefs.GetString("clave_b"));
        Assert.False(PlayerPrefs.HasKey("sin dolar"));
    }

    [Fact]
    public void J1_si_falla_la_primera_direccion_vale_la_segunda()
    {
        // The first fails at once from disk; the second must still travel over http.
        string servidor = Comun.Servidor(new Dictionary<string, byte[]> { ["/c.txt"] = Encoding.UTF8.GetBytes("file_VFile$5") });
        Comun.Inicio("file:///no/existe/1.txt", servidor + "/c.txt");
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal("5", PlayerPrefs.GetString("file_VFile"));
        // The failure of the first address is logged as an analytics exception, yet startup goes
        // on with the second address.
        Assert.Contains(Host.Log, l => l.StartsWith("GA exception 1:1: "));
    }

    [Fact]
    public void J1_si_fallan_las_dos_abre_la_escena_1_con_los_valores_por_defecto()
    {
        // With both addresses failing, scene 1 still opens, a default such as option 1's type "1"
        // is written, and one exception is logged per address.
        Comun.Inicio("file:///no/existe/1.txt", "file:///no/existe/2.txt");
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal("1", PlayerPrefs.GetString("file_TipoRequerimientoOpcion_1"));
        Assert.Equal(2, Host.Log.Count(l => l.StartsWith("GA exception")));
    }

    [Fact]
    public void J1_una_clave_ya_guardada_no_se_pisa_y_las_monedas_pasan_al_total()
    {
        // Values stored before startup survive, so monedasPorDescarga keeps 7. The old monedas
        // balance of 1000 moves into monedasTotales and monedas drops to 0.
        PlayerPrefs.SetInt("monedasPorDescarga", 7);
        PlayerPrefs.SetInt("monedas", 1000);
        string url = Comun.Fichero("");
        Comun.Inicio(url, url);
        Assert.Equal(7, PlayerPrefs.GetInt("monedasPorDescarga"));
        Assert.Equal(1000, PlayerPrefs.GetInt("monedasTotales"));
        Assert.Equal(0, PlayerPrefs.GetInt("monedas"));
        Assert.Equal("1", PlayerPrefs.GetString("opcionDesbloqueada_2"));
    }

    static readonly byte[] png = new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13,
        (byte)'I', (byte)'H', (byte)'D', (byte)'R', 0, 0, 0, 3, 0, 0, 0, 2, 8, 6, 0, 0, 0 };

    /// <summary>
    /// Builds two mini icon buttons after startup. Array index 0 reads the _1 keys, the only ones
    /// configured, so index 1 gets no image. The helper waits until the first sprite has been set.
    /// </summary>
    static botonUIMiniIcono[] MiniIconos()
    {
        string servidor = Comun.Servidor(new Dictionary<string, byte[]> { ["/icono.png"] = png });
        string url = Comun.Fichero($"file_UrlMiniIconoImagen_1${servidor}/icono.png\nfile_PNMiniIconoApp_1$com.socio.app");
        var iconos = new botonUIMiniIcono[2];
        Comun.Inicio(url, url, () =>
        {
            for (int i = 0; i < 2; i++)
            {
                var go = new GameObject("MiniIcono" + i);
                go.AddComponent<Image>();
                iconos[i] = go.AddComponent<botonUIMiniIcono>();
                iconos[i].numeroMiniIconoArray = i;
                iconos[i].masJuegosGratis = true;
            }
        });
        Comun.Esperar(() => iconos[0].GetComponent<Image>().sprite != null);
        return iconos;
    }

    [Fact]
    public void J2_el_mini_icono_descargado_se_muestra_y_abre_la_tienda()
    {
        botonUIMiniIcono icono = MiniIconos()[0];
        Assert.Equal(3, icono.GetComponent<Image>().sprite.texture.width);
        icono.AbrirUrl();
        // The store address carries the configured package id and a URL-encoded referrer built
        // from the title and the MiniIconos medium.
        Assert.Equal(new[] { "https://play.google.com/store/apps/details?id=com.socio.app&referrer=utm_source%3DTitulo_Sin_Espacios%26utm_medium%3DMiniIconos" },
            Host.OpenedUrls);
        Assert.Contains("GA event PulsadoMiniIcono/Mas_Juegos_Gratis icono_1//1", Host.Log);
    }

    [Fact]
    public void J2_sin_sprite_no_se_abre_nada()
    {
        // Index 1 never receives a sprite, so AbrirUrl must open nothing.
        MiniIconos()[1].AbrirUrl();
        Assert.Empty(Host.OpenedUrls);
    }
}
