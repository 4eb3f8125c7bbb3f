using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class InicioTests
{
    public InicioTests() => Host.Reset();

    [Fact]
    public void J1_la_configuracion_leida_queda_en_PlayerPrefs_y_abre_la_escena_1()
    {
        string url = Comun.Fichero("file_TipoRequerimientoOpcion_3$2\nfile_Server$7\n");
        Comun.Inicio(url, url);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal("2", PlayerPrefs.GetString("file_TipoRequerimientoOpcion_3"));
        Assert.Equal(1, PlayerPrefs.GetInt("SI_numeroSesion"));
        Assert.Contains("GA event FicheroDescargado/Servidor_7/version_Fichero_0/1", Host.Log);
    }
}
