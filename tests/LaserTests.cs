/*
 * Covers the laser pointer. Pressing hides the button icons and starts the animators, beam, laser
 * animation and sound; releasing reverses all of this. With the flash option on and luzLaser set
 * to 1, the device torch blinks while the button is held. Other tests cover releasing the camera
 * on pause, disable and quit, the broken-screen case that keeps the laser animation, and the
 * vibrate, light and info buttons that toggle their preferences.
 */
using UnityEngine;
using Xunit;

public class LaserTests
{
    public LaserTests() => Host.Reset();

    /// <summary>
    /// Builds the laser with its animators disabled, so each test can see what pressing enables;
    /// pantallaRota adds a ControPantallaRotaLaser to the scene.
    /// </summary>
    static Control_puntero_laser Laser(bool flash, bool pantallaRota = false)
    {
        Control_puntero_laser laser = null;
        Comun.Escena(() =>
        {
            laser = new GameObject("Laser").AddComponent<Control_puntero_laser>();
            laser.gameObject.AddComponent<Animator>().enabled = false;
            laser.gameObject.AddComponent<AudioSource>();
            laser.opcionConFlash = flash;
            laser.RayoLaser = Comun.Oculto("Rayo");
            laser.animacionlaser = Comun.Oculto("AnimacionLaser");
            laser.animacionFondo = new GameObject("Fondo");
            laser.animacionFondo.AddComponent<Animator>().enabled = false;
            laser.iconoBotones = new GameObject("Iconos");
            if (pantallaRota) new GameObject("Rota").AddComponent<ControPantallaRotaLaser>();
        });
        return laser;
    }

    [Fact]
    public void J11_pulsar_enciende_el_laser_y_soltar_lo_apaga()
    {
        var laser = Laser(false);
        Host.MouseDown(laser.gameObject);
        Assert.False(laser.iconoBotones.activeSelf);
        Assert.True(laser.GetComponent<Animator>().enabled && laser.animacionFondo.GetComponent<Animator>().enabled);
        Assert.True(laser.RayoLaser.activeSelf && laser.animacionlaser.activeSelf);
        Assert.True(laser.GetComponent<AudioSource>().isPlaying);
        Host.MouseUp(laser.gameObject);
        Assert.True(laser.iconoBotones.activeSelf);
        Assert.False(laser.GetComponent<Animator>().enabled || laser.animacionFondo.GetComponent<Animator>().enabled);
        Assert.False(laser.RayoLaser.activeSelf || laser.animacionlaser.activeSelf);
    }

    [Fact]
    public void J11_con_la_pantalla_rota_la_animacion_del_laser_se_queda()
    {
        // When a ControPantallaRotaLaser exists, a full click still turns the beam off but leaves
        // the laser animation active.
        var laser = Laser(false, true);
        Host.Click(laser.gameObject);
        Assert.True(laser.animacionlaser.activeSelf);
        Assert.False(laser.RayoLaser.activeSelf);
    }

    [Theory]
    [InlineData(1, "torch")]
    [InlineData(0, "off")]
    public void J11_la_linterna_parpadea_mientras_se_pulsa_con_la_luz_activa(int luz, string segundoFrame)
    {
        PlayerPrefs.SetInt("luzLaser", luz);
        var laser = Laser(true);
        Host.MouseDown(laser.gameObject);
        var vistos = new string[4];
        // The torch is sampled after each of four held frames. With luz 1 it is on for two frames
        // and off for two, which is one blink; with luz 0 it stays off. In both rows, releasing
        // ends with it off.
        for (int i = 0; i < 4; i++)
        {
            Host.Frame();
            vistos[i] = Host.FlashMode;
        }
        Assert.Equal(new[] { segundoFrame, segundoFrame, "off", "off" }, vistos);
        Host.MouseUp(laser.gameObject);
        Assert.Equal("off", Host.FlashMode);
    }

    [Fact]
    public void J11_tras_una_pausa_la_camara_se_abre_de_nuevo_y_al_desactivar_o_salir_se_libera()
    {
        PlayerPrefs.SetInt("luzLaser", 1);
        var laser = Laser(true);
        Host.MouseDown(laser.gameObject);
        Host.Frame();
        // Pausing must turn the torch off. After resuming it takes two frames to come back on, and
        // the same holds after the object is re-enabled.
        Host.Pause(true);
        Assert.Equal("off", Host.FlashMode);
        Host.Pause(false);
        Host.Frame(2);
        Assert.Equal("torch", Host.FlashMode);
        laser.gameObject.SetActive(false);
        Assert.Equal("off", Host.FlashMode);
        laser.gameObject.SetActive(true);
        Host.Frame(2);
        Assert.Equal("torch", Host.FlashMode);
        // Quitting must also switch the torch off, and no exception may be logged across the
        // pause, disable and quit steps.
        Application.Quit();
        Assert.Equal("off", Host.FlashMode);
        Assert.DoesNotContain(Host.Log, l => l.StartsWith("Exception"));
    }

    /// <summary>
    /// Makes one toggle button with on and off images and an info prefab; the callback sets which
    /// kind of button it is.
    /// </summary>
    static ControlBotonesLaser Boton(System.Action<ControlBotonesLaser> tipo)
    {
        var b = new GameObject("Boton").AddComponent<ControlBotonesLaser>();
        b.imagenActivo = new GameObject("Activo");
        b.imagenDesactivo = new GameObject("Desactivo");
        b.MensajeEmergente = Host.Prefab("Info");
        tipo(b);
        return b;
    }

    [Fact]
    public void J11_los_botones_cambian_vibrar_y_luz_en_los_dos_sentidos_y_abren_la_info()
    {
        // These starting values (vibrate 1, light 0) decide which image each button shows at
        // start.
        PlayerPrefs.SetInt("vibrarLaser", 1);
        PlayerPrefs.SetInt("luzLaser", 0);
        ControlBotonesLaser vibrar = null, luz = null, info = null;
        Comun.Escena(() =>
        {
            Comun.Menu();
            vibrar = Boton(b => b.botonVibrar = true);
            luz = Boton(b => b.botonLuz = true);
            info = Boton(b => b.botonInfo = true);
        });
        Assert.True(vibrar.imagenActivo.activeSelf && !vibrar.imagenDesactivo.activeSelf);
        Assert.True(luz.imagenDesactivo.activeSelf && !luz.imagenActivo.activeSelf);
        Host.MouseDown(vibrar.gameObject);
        Assert.True(Object.FindObjectOfType<PG_Control_Audio_Efectos>().sonidoBoton.isPlaying);
        // While held, the button is scaled down by a factor of 1.2, to about 0.8333.
        Assert.Equal(1 / 1.2f, vibrar.transform.localScale.x, 4);
        Host.MouseUp(vibrar.gameObject);
        Host.Click(luz.gameObject);
        // One click on each button flips vibrate from 1 to 0 and light from 0 to 1; the second
        // pair of clicks flips them back.
        Assert.Equal((0, 1), (PlayerPrefs.GetInt("vibrarLaser"), PlayerPrefs.GetInt("luzLaser")));
        Assert.True(vibrar.imagenDesactivo.activeSelf && luz.imagenActivo.activeSelf);
        Host.Click(vibrar.gameObject);
        Host.Click(luz.gameObject);
        Assert.Equal((1, 0), (PlayerPrefs.GetInt("vibrarLaser"), PlayerPrefs.GetInt("luzLaser")));
        Host.Click(info.gameObject);
        Assert.NotNull(GameObject.Find("Info(Clone)"));
        // Opening the info message also sets control_mensajes_general to 1.
        Assert.Equal(1, PlayerPrefs.GetInt("control_mensajes_general"));
    }
}
