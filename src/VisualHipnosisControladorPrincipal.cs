using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using UnityEngine.UI;


public class VisualHipnosisControladorPrincipal : MonoBehaviour, CGUtilidadesGeneral.ILeeFicheroRemoto
{
    GoogleAnalyticsV4 googleAnalytics;
    public string urlAplicacion;
    public string urlFacebook;
    public string urlDesarrollador;
    public string urlPoliticaPrivacidad;
    [Space]
    public string urlFichero1;
    public string urlFichero2; 
    public WWW[] wwwImagen = new WWW[9];
    public Sprite[] wwwSprite = new Sprite[9];
    public bool[] imagenCargada = new bool[9];
    public string tituloAplicacion = "Titulo_Sin_Espacios";
    [Space]
    public string mostrarBannerEnOpciones = "0"; // 0: no, 1: si
    public string mostarAdsFinalOpcion = "1"; // 0: no, 1: si
    public string porcentajeMostarAdsFinalOpcion = "101";
    public string numeroPartidasParaAnuncioMiniJuego = "10";
    [Space]
    public string mostrarEncuesta = "0";
    [Space]
    public int monedasPorCompartir = 200;
    public int monedasPorVideo = 10;    
    public int monedasPorDescarga = 500;    
    public int factorMonedas = 10;    
    [Space]
    public string opcionDesbloqueada_1 = "1";
    public string opcionDesbloqueada_2 = "0";
    public string opcionDesbloqueada_3 = "0";
    public string opcionDesbloqueada_4 = "0";
    public string opcionDesbloqueada_5 = "0";
    public string opcionDesbloqueada_6 = "0";
    public string opcionDesbloqueada_7 = "0";
    public string opcionDesbloqueada_8 = "0";
    public string opcionDesbloqueada_9 = "0";
    [Space]
    public string file_UrlMiniIconoImagen_1 = "null";
    public string file_UrlMiniIconoImagen_2 = "null";
    public string file_UrlMiniIconoImagen_3 = "null";
    public string file_UrlMiniIconoImagen_4 = "null";
    public string file_UrlMiniIconoImagen_5 = "null";
    public string file_UrlMiniIconoImagen_6 = "null";
    public string file_UrlMiniIconoImagen_7 = "null";
    public string file_UrlMiniIconoImagen_8 = "null";
    public string file_UrlMiniIconoImagen_9 = "null";
    [Space]
    public string file_PNMiniIconoApp_1 = "null";
    public string file_PNMiniIconoApp_2 = "null";
    public string file_PNMiniIconoApp_3 = "null";
    public string file_PNMiniIconoApp_4 = "null";
    public string file_PNMiniIconoApp_5 = "null";
    public string file_PNMiniIconoApp_6 = "null";
    public string file_PNMiniIconoApp_7 = "null";
    public string file_PNMiniIconoApp_8 = "null";
    public string file_PNMiniIconoApp_9 = "null";
    [Space]
    public string file_MonedasRequeridasOpcion_1 = "0";
    public string file_MonedasRequeridasOpcion_2 = "0";
    public string file_MonedasRequeridasOpcion_3 = "0";
    public string file_MonedasRequeridasOpcion_4 = "0";
    public string file_MonedasRequeridasOpcion_5 = "0";
    public string file_MonedasRequeridasOpcion_6 = "0";
    public string file_MonedasRequeridasOpcion_7 = "0";
    public string file_MonedasRequeridasOpcion_8 = "0";
    public string file_MonedasRequeridasOpcion_9 = "0";
    [Space]
    public string file_NivelRequeridoOpcion_1 = "0";
    public string file_NivelRequeridoOpcion_2 = "0";
    public string file_NivelRequeridoOpcion_3 = "0";
    public string file_NivelRequeridoOpcion_4 = "0";
    public string file_NivelRequeridoOpcion_5 = "0";
    public string file_NivelRequeridoOpcion_6 = "0";
    public string file_NivelRequeridoOpcion_7 = "0";
    public string file_NivelRequeridoOpcion_8 = "0";
    public string file_NivelRequeridoOpcion_9 = "0";
    [Space]
    public string file_AppRequeridaOpcion_1 = "null";
    public string file_AppRequeridaOpcion_2 = "null";
    public string file_AppRequeridaOpcion_3 = "null";
    public string file_AppRequeridaOpcion_4 = "null";
    public string file_AppRequeridaOpcion_5 = "null";
    public string file_AppRequeridaOpcion_6 = "null";
    public string file_AppRequeridaOpcion_7 = "null";
    public string file_AppRequeridaOpcion_8 = "null";
    public string file_AppRequeridaOpcion_9 = "null";
    [Space]
    public string file_TipoRequerimientoOpcion_1 = "1";
    public string file_TipoRequerimientoOpcion_2 = "1";
    public string file_TipoRequerimientoOpcion_3 = "1";
    public string file_TipoRequerimientoOpcion_4 = "1";
    public string file_TipoRequerimientoOpcion_5 = "1";
    public string file_TipoRequerimientoOpcion_6 = "1";
    public string file_TipoRequerimientoOpcion_7 = "1";
    public string file_TipoRequerimientoOpcion_8 = "1";
    public string file_TipoRequerimientoOpcion_9 = "1";

    private readonly object lock_ = new object();
    private int ficheroCargado = -1;

    private void Start()
    {
    }

    void Awake()
    {
        DontDestroyOnLoad(this);
        // Seteo de variables
        if (!PlayerPrefs.HasKey("vibrarLaser"))
        {
            PlayerPrefs.SetInt("vibrarLaser", 1);
        }
        if (!PlayerPrefs.HasKey("luzLaser"))
        {
            PlayerPrefs.SetInt("luzLaser", 1);
        }
        if (!PlayerPrefs.HasKey("mostrarBannerOpciones"))
        {
            PlayerPrefs.SetString("mostrarBannerOpciones", mostrarBannerEnOpciones);
        }
        if (!PlayerPrefs.HasKey("file_VApp"))
        {
            PlayerPrefs.SetString("file_VApp", "0");
        }
        if (!PlayerPrefs.HasKey("file_VFile"))
        {
            PlayerPrefs.SetString("file_VFile", "0");
        }
        if (!PlayerPrefs.HasKey("file_Server"))
        {
            PlayerPrefs.SetString("file_Server", "0");
        }
        if (!PlayerPrefs.HasKey("tituloJuego"))
        {
            PlayerPrefs.SetString("tituloJuego", tituloAplicacion);
        }
        if (!PlayerPrefs.HasKey("pg_reproducirMusica"))
        {
            PlayerPrefs.SetInt("pg_reproducirMusica", 1);
        }
        if (!PlayerPrefs.HasKey("pg_reproducirAudio"))
        {
            PlayerPrefs.SetInt("pg_reproducirAudio", 1);
        }
        if (!PlayerPrefs.HasKey("haCompartido"))
        {
            PlayerPrefs.SetInt("haCompartido", 0); // 0 para nada, 1 para comenzar la siguiente partida como video, 2 para comenzar siguiente partida con compartir
        }
        if (!PlayerPrefs.HasKey("monedasPorCompartir"))
        {
            PlayerPrefs.SetInt("monedasPorCompartir", monedasPorCompartir);
        }
        if (!PlayerPrefs.HasKey("monedasPorVideo"))
        {
            PlayerPrefs.SetInt("monedasPorVideo", monedasPorVideo);
        }
        if (!PlayerPrefs.HasKey("monedasPorDescarga"))
        {
            PlayerPrefs.SetInt("monedasPorDescarga", monedasPorDescarga);
        }
        if (!PlayerPrefs.HasKey("monedasFactor"))
        {
            PlayerPrefs.SetInt("monedasFactor", factorMonedas);
        }
        if (!PlayerPrefs.HasKey("monedasTotales"))
        {
            PlayerPrefs.SetInt("monedasTotales", 0);
        }
        if (!PlayerPrefs.HasKey("monedasMinijuego"))
        {
            PlayerPrefs.SetInt("monedasMinijuego", 0);
        }
        if (!PlayerPrefs.HasKey("monedasConseguidas"))
        {
            PlayerPrefs.SetInt("monedasConseguidas", 0);
        }
        if (!PlayerPrefs.HasKey("encuestaRealizada"))
        {
            PlayerPrefs.SetInt("encuestaRealizada", 0);
        }
        if (!PlayerPrefs.HasKey("mostrarEncuesta"))
        {
            PlayerPrefs.SetString("mostrarEncuesta", mostrarEncuesta);
        }
        if (!PlayerPrefs.HasKey("numero_partidas_anuncios_minijuego"))
        {
            PlayerPrefs.SetString("numero_partidas_anuncios_minijuego", numeroPartidasParaAnuncioMiniJuego);
        }
        PlayerPrefs.SetInt("control_mensajes_general", 0);
        if (!PlayerPrefs.HasKey("file_MostrarAdsFinalOpcion"))
        {
            PlayerPrefs.SetString("file_MostrarAdsFinalOpcion", mostarAdsFinalOpcion);
        }
        if (!PlayerPrefs.HasKey("file_FrecuenciaMostrarAdsFinalOpcion"))
        {
            PlayerPrefs.SetString("file_FrecuenciaMostrarAdsFinalOpcion", porcentajeMostarAdsFinalOpcion);
        }
        if (!PlayerPrefs.HasKey("LEVEL"))
        {
            PlayerPrefs.SetInt("LEVEL", 0);
        }
        if (!PlayerPrefs.HasKey("analyticsOpcion_1"))
        {
            PlayerPrefs.SetInt("analyticsOpcion_1", 0);
        }
        if (!PlayerPrefs.HasKey("analyticsOpcion_2"))
        {
            PlayerPrefs.SetInt("analyticsOpcion_2", 0);
        }
        if (!PlayerPrefs.HasKey("analyticsOpcion_3"))
        {
            PlayerPrefs.SetInt("analyticsOpcion_3", 0);
        }
        if (!PlayerPrefs.HasKey("analyticsOpcion_4"))
        {
            PlayerPrefs.SetInt("analyticsOpcion_4", 0);
        }
        if (!PlayerPrefs.HasKey("analyticsOpcion_5"))
        {
            PlayerPrefs.SetInt("analyticsOpcion_5", 0);
        }
        if (!PlayerPrefs.HasKey("analyticsOpcion_6"))
        {
            PlayerPrefs.SetInt("analyticsOpcion_6", 0);
        }
        if (!PlayerPrefs.HasKey("analyticsOpcion_7"))
        {
            PlayerPrefs.SetInt("analyticsOpcion_7", 0);
        }
        if (!PlayerPrefs.HasKey("analyticsOpcion_8"))
        {
            PlayerPrefs.SetInt("analyticsOpcion_8", 0);
        }
        if (!PlayerPrefs.HasKey("analyticsOpcion_9"))
        {
            PlayerPrefs.SetInt("analyticsOpcion_9", 0);
        }
        if (!PlayerPrefs.HasKey("politicaPrivacidad"))
        {
            PlayerPrefs.SetString("politicaPrivacidad", urlPoliticaPrivacidad);
        }
        if (!PlayerPrefs.HasKey("opcionDesbloqueada_1"))
        {
            PlayerPrefs.SetString("opcionDesbloqueada_1", opcionDesbloqueada_1);
        }
        if (!PlayerPrefs.HasKey("opcionDesbloqueada_2"))
        {
            PlayerPrefs.SetString("opcionDesbloqueada_2", opcionDesbloqueada_2);
        }
        if (!PlayerPrefs.HasKey("opcionDesbloqueada_3"))
        {
            PlayerPrefs.SetString("opcionDesbloqueada_3", opcionDesbloqueada_3);
        }
        if (!PlayerPrefs.HasKey("opcionDesbloqueada_4"))
        {
            PlayerPrefs.SetString("opcionDesbloqueada_4", opcionDesbloqueada_4);
        }
        if (!PlayerPrefs.HasKey("opcionDesbloqueada_5"))
        {
            PlayerPrefs.SetString("opcionDesbloqueada_5", opcionDesbloqueada_5);
        }
        if (!PlayerPrefs.HasKey("opcionDesbloqueada_6"))
        {
            PlayerPrefs.SetString("opcionDesbloqueada_6", opcionDesbloqueada_6);
        }
        if (!PlayerPrefs.HasKey("opcionDesbloqueada_7"))
        {
            PlayerPrefs.SetString("opcionDesbloqueada_7", opcionDesbloqueada_7);
        }
        if (!PlayerPrefs.HasKey("opcionDesbloqueada_8"))
        {
            PlayerPrefs.SetString("opcionDesbloqueada_8", opcionDesbloqueada_8);
        }
        if (!PlayerPrefs.HasKey("opcionDesbloqueada_9"))
        {
            PlayerPrefs.SetString("opcionDesbloqueada_9", opcionDesbloqueada_9);
        }
        if (!PlayerPrefs.HasKey("file_UrlMiniIconoImagen_1"))
        {
            PlayerPrefs.SetString("file_UrlMiniIconoImagen_1", file_UrlMiniIconoImagen_1);
        }
        if (!PlayerPrefs.HasKey("file_UrlMiniIconoImagen_2"))
        {
            PlayerPrefs.SetString("file_UrlMiniIconoImagen_2", file_UrlMiniIconoImagen_2);
        }
        if (!PlayerPrefs.HasKey("file_UrlMiniIconoImagen_3"))
        {
            PlayerPrefs.SetString("file_UrlMiniIconoImagen_3", file_UrlMiniIconoImagen_3);
        }
        if (!PlayerPrefs.HasKey("file_UrlMiniIconoImagen_4"))
        {
            PlayerPrefs.SetString("file_UrlMiniIconoImagen_4", file_UrlMiniIconoImagen_4);
        }
        if (!PlayerPrefs.HasKey("file_UrlMiniIconoImagen_5"))
        {
            PlayerPrefs.SetString("file_UrlMiniIconoImagen_5", file_UrlMiniIconoImagen_5);
        }
        if (!PlayerPrefs.HasKey("file_UrlMiniIconoImagen_6"))
        {
            PlayerPrefs.SetString("file_UrlMiniIconoImagen_6", file_UrlMiniIconoImagen_6);
        }
        if (!PlayerPrefs.HasKey("file_UrlMiniIconoImagen_7"))
        {
            PlayerPrefs.SetString("file_UrlMiniIconoImagen_7", file_UrlMiniIconoImagen_7);
        }
        if (!PlayerPrefs.HasKey("file_UrlMiniIconoImagen_8"))
        {
            PlayerPrefs.SetString("file_UrlMiniIconoImagen_8", file_UrlMiniIconoImagen_8);
        }
        if (!PlayerPrefs.HasKey("file_UrlMiniIconoImagen_9"))
        {
            PlayerPrefs.SetString("file_UrlMiniIconoImagen_9", file_UrlMiniIconoImagen_9);
        }
        if (!PlayerPrefs.HasKey("file_PNMiniIconoApp_1"))
        {
            PlayerPrefs.SetString("file_PNMiniIconoApp_1", file_PNMiniIconoApp_1);
        }
        if (!PlayerPrefs.HasKey("file_PNMiniIconoApp_2"))
        {
            PlayerPrefs.SetString("file_PNMiniIconoApp_2", file_PNMiniIconoApp_2);
        }
        if (!PlayerPrefs.HasKey("file_PNMiniIconoApp_3"))
        {
            PlayerPrefs.SetString("file_PNMiniIconoApp_3", file_PNMiniIconoApp_3);
        }
        if (!PlayerPrefs.HasKey("file_PNMiniIconoApp_4"))
        {
            PlayerPrefs.SetString("file_PNMiniIconoApp_4", file_PNMiniIconoApp_4);
        }
        if (!PlayerPrefs.HasKey("file_PNMiniIconoApp_5"))
        {
            PlayerPrefs.SetString("file_PNMiniIconoApp_5", file_PNMiniIconoApp_5);
        }
        if (!PlayerPrefs.HasKey("file_PNMiniIconoApp_6"))
        {
            PlayerPrefs.SetString("file_PNMiniIconoApp_6", file_PNMiniIconoApp_6);
        }
        if (!PlayerPrefs.HasKey("file_PNMiniIconoApp_7"))
        {
            PlayerPrefs.SetString("file_PNMiniIconoApp_7", file_PNMiniIconoApp_7);
        }
        if (!PlayerPrefs.HasKey("file_PNMiniIconoApp_8"))
        {
            PlayerPrefs.SetString("file_PNMiniIconoApp_8", file_PNMiniIconoApp_8);
        }
        if (!PlayerPrefs.HasKey("file_PNMiniIconoApp_9"))
        {
            PlayerPrefs.SetString("file_PNMiniIconoApp_9", file_PNMiniIconoApp_9);
        }
        if (!PlayerPrefs.HasKey("PNMiniIconoMonedas_1"))
        {
            PlayerPrefs.SetString("PNMiniIconoMonedas_1", "null");
        }
        if (!PlayerPrefs.HasKey("PNMiniIconoMonedas_2"))
        {
            PlayerPrefs.SetString("PNMiniIconoMonedas_2", "null");
        }
        if (!PlayerPrefs.HasKey("PNMiniIconoMonedas_3"))
        {
            PlayerPrefs.SetString("PNMiniIconoMonedas_3", "null");
        }
        if (!PlayerPrefs.HasKey("PNMiniIconoMonedas_4"))
        {
            PlayerPrefs.SetString("PNMiniIconoMonedas_4", "null");
        }
        if (!PlayerPrefs.HasKey("PNMiniIconoMonedas_5"))
        {
            PlayerPrefs.SetString("PNMiniIconoMonedas_5", "null");
        }
        if (!PlayerPrefs.HasKey("PNMiniIconoMonedas_6"))
        {
            PlayerPrefs.SetString("PNMiniIconoMonedas_6", "null");
        }
        if (!PlayerPrefs.HasKey("PNMiniIconoMonedas_7"))
        {
            PlayerPrefs.SetString("PNMiniIconoMonedas_7", "null");
        }
        if (!PlayerPrefs.HasKey("PNMiniIconoMonedas_8"))
        {
            PlayerPrefs.SetString("PNMiniIconoMonedas_8", "null");
        }
        if (!PlayerPrefs.HasKey("PNMiniIconoMonedas_9"))
        {
            PlayerPrefs.SetString("PNMiniIconoMonedas_9", "null");
        }
        if (!PlayerPrefs.HasKey("file_MonedasRequeridasOpcion_1"))
        {
            PlayerPrefs.SetString("file_MonedasRequeridasOpcion_1", file_MonedasRequeridasOpcion_1);
        }
        if (!PlayerPrefs.HasKey("file_MonedasRequeridasOpcion_2"))
        {
            PlayerPrefs.SetString("file_MonedasRequeridasOpcion_2", file_MonedasRequeridasOpcion_2);
        }
        if (!PlayerPrefs.HasKey("file_MonedasRequeridasOpcion_3"))
        {
            PlayerPrefs.SetString("file_MonedasRequeridasOpcion_3", file_MonedasRequeridasOpcion_3);
        }
        if (!PlayerPrefs.HasKey("file_MonedasRequeridasOpcion_4"))
        {
            PlayerPrefs.SetString("file_MonedasRequeridasOpcion_4", file_MonedasRequeridasOpcion_4);
        }
        if (!PlayerPrefs.HasKey("file_MonedasRequeridasOpcion_5"))
        {
            PlayerPrefs.SetString("file_MonedasRequeridasOpcion_5", file_MonedasRequeridasOpcion_5);
        }
        if (!PlayerPrefs.HasKey("file_MonedasRequeridasOpcion_6"))
        {
            PlayerPrefs.SetString("file_MonedasRequeridasOpcion_6", file_MonedasRequeridasOpcion_6);
        }
        if (!PlayerPrefs.HasKey("file_MonedasRequeridasOpcion_7"))
        {
            PlayerPrefs.SetString("file_MonedasRequeridasOpcion_7", file_MonedasRequeridasOpcion_7);
        }
        if (!PlayerPrefs.HasKey("file_MonedasRequeridasOpcion_8"))
        {
            PlayerPrefs.SetString("file_MonedasRequeridasOpcion_8", file_MonedasRequeridasOpcion_8);
        }
        if (!PlayerPrefs.HasKey("file_MonedasRequeridasOpcion_9"))
        {
            PlayerPrefs.SetString("file_MonedasRequeridasOpcion_9", file_MonedasRequeridasOpcion_9);
        }
        if (!PlayerPrefs.HasKey("file_NivelRequeridoOpcion_1"))
        {
            PlayerPrefs.SetString("file_NivelRequeridoOpcion_1", file_NivelRequeridoOpcion_1);
        }
        if (!PlayerPrefs.HasKey("file_NivelRequeridoOpcion_2"))
        {
            PlayerPrefs.SetString("file_NivelRequeridoOpcion_2", file_NivelRequeridoOpcion_2);
        }
        if (!PlayerPrefs.HasKey("file_NivelRequeridoOpcion_3"))
        {
            PlayerPrefs.SetString("file_NivelRequeridoOpcion_3", file_NivelRequeridoOpcion_3);
        }
        if (!PlayerPrefs.HasKey("file_NivelRequeridoOpcion_4"))
        {
            PlayerPrefs.SetString("file_NivelRequeridoOpcion_4", file_NivelRequeridoOpcion_4);
        }
        if (!PlayerPrefs.HasKey("file_NivelRequeridoOpcion_5"))
        {
            PlayerPrefs.SetString("file_NivelRequeridoOpcion_5", file_NivelRequeridoOpcion_5);
        }
        if (!PlayerPrefs.HasKey("file_NivelRequeridoOpcion_6"))
        {
            PlayerPrefs.SetString("file_NivelRequeridoOpcion_6", file_NivelRequeridoOpcion_6);
        }
        if (!PlayerPrefs.HasKey("file_NivelRequeridoOpcion_7"))
        {
            PlayerPrefs.SetString("file_NivelRequeridoOpcion_7", file_NivelRequeridoOpcion_7);
        }
        if (!PlayerPrefs.HasKey("file_NivelRequeridoOpcion_8"))
        {
            PlayerPrefs.SetString("file_NivelRequeridoOpcion_8", file_NivelRequeridoOpcion_8);
        }
        if (!PlayerPrefs.HasKey("file_NivelRequeridoOpcion_9"))
        {
            PlayerPrefs.SetString("file_NivelRequeridoOpcion_9", file_NivelRequeridoOpcion_9);
        }
        if (!PlayerPrefs.HasKey("file_AppRequeridaOpcion_1"))
        {
            PlayerPrefs.SetString("file_AppRequeridaOpcion_1", file_AppRequeridaOpcion_1);
        }
        if (!PlayerPrefs.HasKey("file_AppRequeridaOpcion_2"))
        {
            PlayerPrefs.SetString("file_AppRequeridaOpcion_2", file_AppRequeridaOpcion_2);
        }
        if (!PlayerPrefs.HasKey("file_AppRequeridaOpcion_3"))
        {
            PlayerPrefs.SetString("file_AppRequeridaOpcion_3", file_AppRequeridaOpcion_3);
        }
        if (!PlayerPrefs.HasKey("file_AppRequeridaOpcion_4"))
        {
            PlayerPrefs.SetString("file_AppRequeridaOpcion_4", file_AppRequeridaOpcion_4);
        }
        if (!PlayerPrefs.HasKey("file_AppRequeridaOpcion_5"))
        {
            PlayerPrefs.SetString("file_AppRequeridaOpcion_5", file_AppRequeridaOpcion_5);
        }
        if (!PlayerPrefs.HasKey("file_AppRequeridaOpcion_6"))
        {
            PlayerPrefs.SetString("file_AppRequeridaOpcion_6", file_AppRequeridaOpcion_6);
        }
        if (!PlayerPrefs.HasKey("file_AppRequeridaOpcion_7"))
        {
            PlayerPrefs.SetString("file_AppRequeridaOpcion_7", file_AppRequeridaOpcion_7);
        }
        if (!PlayerPrefs.HasKey("file_AppRequeridaOpcion_8"))
        {
            PlayerPrefs.SetString("file_AppRequeridaOpcion_8", file_AppRequeridaOpcion_8);
        }
        if (!PlayerPrefs.HasKey("file_AppRequeridaOpcion_9"))
        {
            PlayerPrefs.SetString("file_AppRequeridaOpcion_9", file_AppRequeridaOpcion_9);
        }
        if (!PlayerPrefs.HasKey("file_TipoRequerimientoOpcion_1"))
        {
            PlayerPrefs.SetString("file_TipoRequerimientoOpcion_1", file_TipoRequerimientoOpcion_1);
        }
        if (!PlayerPrefs.HasKey("file_TipoRequerimientoOpcion_2"))
        {
            PlayerPrefs.SetString("file_TipoRequerimientoOpcion_2", file_TipoRequerimientoOpcion_2);
        }
        if (!PlayerPrefs.HasKey("file_TipoRequerimientoOpcion_3"))
        {
            PlayerPrefs.SetString("file_TipoRequerimientoOpcion_3", file_TipoRequerimientoOpcion_3);
        }
        if (!PlayerPrefs.HasKey("file_TipoRequerimientoOpcion_4"))
        {
            PlayerPrefs.SetString("file_TipoRequerimientoOpcion_4", file_TipoRequerimientoOpcion_4);
        }
        if (!PlayerPrefs.HasKey("file_TipoRequerimientoOpcion_5"))
        {
            PlayerPrefs.SetString("file_TipoRequerimientoOpcion_5", file_TipoRequerimientoOpcion_5);
        }
        if (!PlayerPrefs.HasKey("file_TipoRequerimientoOpcion_6"))
        {
            PlayerPrefs.SetString("file_TipoRequerimientoOpcion_6", file_TipoRequerimientoOpcion_6);
        }
        if (!PlayerPrefs.HasKey("file_TipoRequerimientoOpcion_7"))
        {
            PlayerPrefs.SetString("file_TipoRequerimientoOpcion_7", file_TipoRequerimientoOpcion_7);
        }
        if (!PlayerPrefs.HasKey("file_TipoRequerimientoOpcion_8"))
        {
            PlayerPrefs.SetString("file_TipoRequerimientoOpcion_8", file_TipoRequerimientoOpcion_8);
        }
        if (!PlayerPrefs.HasKey("file_TipoRequerimientoOpcion_9"))
        {
            PlayerPrefs.SetString("file_TipoRequerimientoOpcion_9", file_TipoRequerimientoOpcion_9);
        }
        PlayerPrefs.SetString("utmCodigo", "&referrer=utm_source%3D" + tituloAplicacion + "%26utm_medium%3DMiniIconos");
        PlayerPrefs.SetString("utmCodigoObligatorias", "&referrer=utm_source%3D" + tituloAplicacion + "%26utm_medium%3DMiniIconosObligados");
        PlayerPrefs.SetString("urlAplicacion", urlAplicacion);
        PlayerPrefs.SetString("urlFacebook", urlFacebook);
        PlayerPrefs.SetString("urlDesarrollador", urlDesarrollador);
        // Creacion de PlayerPrefs
        if (!PlayerPrefs.HasKey("SI_numeroSesion"))
        {
            PlayerPrefs.SetInt("SI_numeroSesion", 0);
        }
        PlayerPrefs.SetInt("SI_numeroSesion", PlayerPrefs.GetInt("SI_numeroSesion") + 1);
        PlayerPrefs.SetInt("nivelActualAA", 0);
        PlayerPrefs.SetInt("controlPantallaGA", 0);
        PlayerPrefs.SetInt("partidaSesionAA", 0);
        if (!PlayerPrefs.HasKey("monedas"))
        {
            PlayerPrefs.SetInt("monedas", 0);
        }
        if (PlayerPrefs.GetInt("monedas") >= 1000)
        {
            PlayerPrefs.SetString("opcionDesbloqueada_2","1");
        }
        PlayerPrefs.SetInt("monedasTotales", PlayerPrefs.GetInt("monedasTotales") + PlayerPrefs.GetInt("monedas"));
        PlayerPrefs.SetInt("monedas", 0);
        // Cargando Fichero desde Internet
        string nuevaUrl1 = urlFichero1 + "?t=" + UnityEngine.Random.value;
        int tiempoRespuesta1 = 6000;
        List<CGUtilidadesGeneral.ILeeFicheroRemoto> listaLector1 = new List<CGUtilidadesGeneral.ILeeFicheroRemoto>();
        listaLector1.Add(this);
        StartCoroutine(CGUtilidadesGeneral.DescargarFichero(nuevaUrl1, tiempoRespuesta1, listaLector1, 1));
        // Cargando Fichero de Copia desde Internet si falla el primer fichero
        string nuevaUrl2 = urlFichero2 + "?t=" + UnityEngine.Random.value;
        int tiempoRespuesta2 = 6000;
        List<CGUtilidadesGeneral.ILeeFicheroRemoto> listaLector2 = new List<CGUtilidadesGeneral.ILeeFicheroRemoto>();
        listaLector2.Add(this);
        StartCoroutine(CGUtilidadesGeneral.DescargarFichero(nuevaUrl2, tiempoRespuesta2, listaLector2, 2));
    }
    public void lecturaTerminada(int estado, string texto, int indiceFichero)
    {
        lock (lock_)
        {
            if (ficheroCargado == 0)
            {
                // Fichero de internet ya funciono
                return;
            }
            if (estado == 0)
            {
                ficheroCargado = 0;
                // Ficheros Remotos Leidos
                // Analizando Fichero
                CGUtilidadesGeneral.AnalizarConfigurador(texto);
                googleAnalytics = GameObject.Find("GAv4").GetComponent<GoogleAnalyticsV4>();
                googleAnalytics.LogEvent("FicheroDescargado", "Servidor_" + PlayerPrefs.GetString("file_Server"), "version_Fichero_" + PlayerPrefs.GetString("file_VFile"), 1);
                StartCoroutine(DescargarSpritesInternet());
                SceneManager.LoadScene(1);
            }
            else
            {
                // Avisar los fichero remotos no se pudieron leer
                if (ficheroCargado != -1)
                {
                    // Comenzar juego desactualizado
                    StartCoroutine(DescargarSpritesInternet());
                    SceneManager.LoadScene(1);
                }
                googleAnalytics = GameObject.Find("GAv4").GetComponent<GoogleAnalyticsV4>();
                googleAnalytics.LogException(((ficheroCargado == -1?1:2) + ":" + indiceFichero + ": " + texto), true);
                ficheroCargado = estado;
            }
#if AvoidPrints
#else
            print("Cantidad de anuncios" + PlayerPrefs.GetInt("mp_cantidadAnuncios"));
            Debug.Log("lecturaTerminada: " + estado);
#endif
        }
    }
    private IEnumerator DescargarSpritesInternet()
    {
#if AvoidPrints
#else
        print("ruta imagen 1" + PlayerPrefs.GetString("file_UrlMiniIconoImagen_1"));
#endif
        if (PlayerPrefs.GetString("file_UrlMiniIconoImagen_1") != "null")
        {
            wwwImagen[0] = new WWW(PlayerPrefs.GetString("file_UrlMiniIconoImagen_1"));
            yield return wwwImagen[0];
        }
        if (PlayerPrefs.GetString("file_UrlMiniIconoImagen_2") != "null")
        {
            wwwImagen[1] = new WWW(PlayerPrefs.GetString("file_UrlMiniIconoImagen_2"));
            yield return wwwImagen[1];
        }
        if (PlayerPrefs.GetString("file_UrlMiniIconoImagen_3") != "null")
        {
            wwwImagen[2] = new WWW(PlayerPrefs.GetString("file_UrlMiniIconoImagen_3"));
            yield return wwwImagen[2];
        }
        if (PlayerPrefs.GetString("file_UrlMiniIconoImagen_4") != "null")
        {
            wwwImagen[3] = new WWW(PlayerPrefs.GetString("file_UrlMiniIconoImagen_4"));
            yield return wwwImagen[3];
        }
        if (PlayerPrefs.GetString("file_UrlMiniIconoImagen_5") != "null")
        {
            wwwImagen[4] = new WWW(PlayerPrefs.GetString("file_UrlMiniIconoImagen_5"));
            yield return wwwImagen[4];
        }
        if (PlayerPrefs.GetString("file_UrlMiniIconoImagen_6") != "null")
        {
            wwwImagen[5] = new WWW(PlayerPrefs.GetString("file_UrlMiniIconoImagen_6"));
            yield return wwwImagen[5];
        }
        if (PlayerPrefs.GetString("file_UrlMiniIconoImagen_7") != "null")
        {
            wwwImagen[6] = new WWW(PlayerPrefs.GetString("file_UrlMiniIconoImagen_7"));
            yield return wwwImagen[6];
        }
        if (PlayerPrefs.GetString("file_UrlMiniIconoImagen_8") != "null")
        {
            wwwImagen[7] = new WWW(PlayerPrefs.GetString("file_UrlMiniIconoImagen_8"));
            yield return wwwImagen[7];
        }
        if (PlayerPrefs.GetString("file_UrlMiniIconoImagen_9") != "null")
        {
            wwwImagen[8] = new WWW(PlayerPrefs.GetString("file_UrlMiniIconoImagen_9"));
            yield return wwwImagen[8];
        }
    }
    void Update()
    {
        if (!imagenCargada[0] && wwwImagen[0] != null && wwwImagen[0].isDone && wwwImagen[0].error == null)
        {
            wwwSprite[0] = Sprite.Create(wwwImagen[0].texture, new Rect(0, 0, wwwImagen[0].texture.width, wwwImagen[0].texture.height), new Vector2(0.5f, 0.5f));
            imagenCargada[0] = true;
        }
        if (!imagenCargada[1] && wwwImagen[1] != null && wwwImagen[1].isDone && wwwImagen[1].error == null)
        {
            wwwSprite[1] = Sprite.Create(wwwImagen[1].texture, new Rect(0, 0, wwwImagen[1].texture.width, wwwImagen[1].texture.height), new Vector2(0.5f, 0.5f));
            imagenCargada[1] = true;
        }
        if (!imagenCargada[2] && wwwImagen[2] != null && wwwImagen[2].isDone && wwwImagen[2].error == null)
        {
            wwwSprite[2] = Sprite.Create(wwwImagen[2].texture, new Rect(0, 0, wwwImagen[2].texture.width, wwwImagen[2].texture.height), new Vector2(0.5f, 0.5f));
            imagenCargada[2] = true;
        }
        if (!imagenCargada[3] && wwwImagen[3] != null && wwwImagen[3].isDone && wwwImagen[3].error == null)
        {
            wwwSprite[3] = Sprite.Create(wwwImagen[3].texture, new Rect(0, 0, wwwImagen[3].texture.width, wwwImagen[3].texture.height), new Vector2(0.5f, 0.5f));
            imagenCargada[3] = true;
        }
        if (!imagenCargada[4] && wwwImagen[4] != null && wwwImagen[4].isDone && wwwImagen[4].error == null)
        {
            wwwSprite[4] = Sprite.Create(wwwImagen[4].texture, new Rect(0, 0, wwwImagen[4].texture.width, wwwImagen[4].texture.height), new Vector2(0.5f, 0.5f));
            imagenCargada[4] = true;
        }
        if (!imagenCargada[5] && wwwImagen[5] != null && wwwImagen[5].isDone && wwwImagen[5].error == null)
        {
            wwwSprite[5] = Sprite.Create(wwwImagen[5].texture, new Rect(0, 0, wwwImagen[5].texture.width, wwwImagen[5].texture.height), new Vector2(0.5f, 0.5f));
            imagenCargada[5] = true;
        }
        if (!imagenCargada[6] && wwwImagen[6] != null && wwwImagen[6].isDone && wwwImagen[6].error == null)
        {
            wwwSprite[6] = Sprite.Create(wwwImagen[6].texture, new Rect(0, 0, wwwImagen[6].texture.width, wwwImagen[6].texture.height), new Vector2(0.5f, 0.5f));
            imagenCargada[6] = true;
        }
        if (!imagenCargada[7] && wwwImagen[7] != null && wwwImagen[7].isDone && wwwImagen[7].error == null)
        {
            wwwSprite[7] = Sprite.Create(wwwImagen[7].texture, new Rect(0, 0, wwwImagen[7].texture.width, wwwImagen[7].texture.height), new Vector2(0.5f, 0.5f));
            imagenCargada[7] = true;
        }
        if (!imagenCargada[8] && wwwImagen[8] != null && wwwImagen[8].isDone && wwwImagen[8].error == null)
        {
            wwwSprite[8] = Sprite.Create(wwwImagen[8].texture, new Rect(0, 0, wwwImagen[8].texture.width, wwwImagen[8].texture.height), new Vector2(0.5f, 0.5f));
            imagenCargada[8] = true;
        }
     }
}
