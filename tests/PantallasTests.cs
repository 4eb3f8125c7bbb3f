/*
 * Covers the breakable screens. An icon hit by an object tagged rayo starts its animator, counts
 * towards contadorPantallaElectrica only when marked countable, and is destroyed after its
 * animation. Once the required number of countable icons break, the broken background appears. The
 * tornado icon is clamped to its x and y limits every frame and breaks the same way. The crazy
 * screen is pushed back from where it is moved, and the face takes the camera background colour.
 */
using UnityEngine;
using Xunit;

public class PantallasTests
{
    public PantallasTests() => Host.Reset();

    /// <summary>
    /// Only the rayo tag breaks icons; the untagged Otro object must leave the animator off.
    /// </summary>
    static GameObject Rayo() => new GameObject("Rayo") { tag = "rayo" };

    [Fact]
    public void J12_romper_los_iconos_contables_muestra_el_fondo_roto()
    {
        // The stored counter of 9 is reset to 0 when the screen starts.
        PlayerPrefs.SetInt("contadorPantallaElectrica", 9);
        ControladorPantallaElectrica pantalla = null;
        var iconos = new DetectarColisionIconos[3];
        Comun.Escena(() =>
        {
            pantalla = new GameObject("Pantalla").AddComponent<ControladorPantallaElectrica>();
            pantalla.fondoPantallaRota = Comun.Oculto("Rota");
            pantalla.numObjetosDestruir = 2;
            for (int i = 0; i < 3; i++)
            {
                iconos[i] = new GameObject("Icono" + i).AddComponent<DetectarColisionIconos>();
                iconos[i].gameObject.AddComponent<Animator>().enabled = false;
                iconos[i].duracionAnimacion = 1;
                iconos[i].esContable = i < 2;
            }
        });
        Assert.Equal(0, PlayerPrefs.GetInt("contadorPantallaElectrica"));
        var rayo = Rayo();
        Host.Collide(iconos[0].gameObject, new GameObject("Otro"));
        Assert.False(iconos[0].GetComponent<Animator>().enabled);
        // A second hit on the same icon is not counted again, and icon 2, which is not countable,
        // adds nothing, so the counter ends at 1.
        Host.Collide(iconos[0].gameObject, rayo);
        Host.Collide(iconos[0].gameObject, rayo);
        Host.Collide(iconos[2].gameObject, rayo);
        Assert.True(iconos[0].GetComponent<Animator>().enabled);
        Assert.Equal(1, PlayerPrefs.GetInt("contadorPantallaElectrica"));
        Host.Frame();
        Assert.False(pantalla.fondoPantallaRota.activeSelf);
        // The second countable break reaches numObjetosDestruir 2, and one frame later the broken
        // background is shown.
        Host.Collide(iconos[1].gameObject, rayo);
        Host.Frame();
        Assert.True(pantalla.fondoPantallaRota.activeSelf);
        // With duracionAnimacion 1, the broken icons still exist 59 frames after the hit and are
        // gone after 60.
        Host.Frame(57);
        Assert.True(iconos[0] != null);
        Host.Frame();
        Assert.True(iconos[0] == null && iconos[2] == null);
    }

    [Fact]
    public void J12_el_tornado_se_queda_en_sus_limites_y_se_rompe_con_el_rayo()
    {
        DetectarColisionIconosTornado tornado = null;
        Comun.Escena(() =>
        {
            tornado = new GameObject("Tornado").AddComponent<DetectarColisionIconosTornado>();
            tornado.gameObject.AddComponent<BoxCollider2D>();
            tornado.hijo = new GameObject("Hijo");
            tornado.hijo.AddComponent<Animator>().enabled = false;
            tornado.nieto = new GameObject("Nieto");
            tornado.nieto.AddComponent<Animator>().enabled = false;
            tornado.xIzquierda = -2;
            tornado.xDerecha = 2;
            tornado.yBajo = -3;
            tornado.yAlto = 3;
            tornado.duracionAnimacion = 0.5f;
        });
        // Traced: (5, -7, 1) clamps to (2, -3, 1) with z kept, and (-4, 8) clamps to (-2, 3).
        tornado.transform.position = new Vector3(5, -7, 1);
        Host.Frame();
        Assert.Equal((2f, -3f, 1f), (tornado.transform.position.x, tornado.transform.position.y, tornado.transform.position.z));
        tornado.transform.position = new Vector3(-4, 8, 0);
        Host.Frame();
        Assert.Equal((-2f, 3f), (tornado.transform.position.x, tornado.transform.position.y));
        // A rayo hit starts both child animators, disables the collider, counts once, and with
        // duracionAnimacion 0.5 the object is destroyed within 30 frames.
        Host.Collide(tornado.gameObject, Rayo());
        Assert.True(tornado.hijo.GetComponent<Animator>().enabled && tornado.nieto.GetComponent<Animator>().enabled);
        Assert.False(tornado.GetComponent<BoxCollider2D>().enabled);
        Assert.Equal(1, PlayerPrefs.GetInt("contadorPantallaElectrica"));
        Host.Frame(30);
        Assert.True(tornado == null);
    }

    [Fact]
    public void J13_la_pantalla_loca_vuelve_hacia_su_sitio_y_la_cara_toma_el_color_del_fondo()
    {
        pantallaLoca loca = null;
        cambiar_color_cara_juego_aa cara = null;
        var azul = new Color(0, 0, 1);
        Comun.Escena(() =>
        {
            // The face copies this blue background colour at start.
            new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>().backgroundColor = azul;
            loca = new GameObject("Loca").AddComponent<pantallaLoca>();
            loca.gameObject.AddComponent<Rigidbody2D>();
            cara = new GameObject("Cara").AddComponent<cambiar_color_cara_juego_aa>();
            cara.gameObject.AddComponent<SpriteRenderer>();
        });
        Assert.Equal(azul, cara.GetComponent<SpriteRenderer>().color);
        loca.transform.position = new Vector3(2, 0, 0);
        Host.Frame();
        // Moved to x 2, the screen gets an x velocity of -10 and is below x 1 after five more
        // frames.
        Assert.Equal(-10f, loca.GetComponent<Rigidbody2D>().velocity.x, 3);
        Assert.True(loca.transform.position.x < 2f);
        Host.Frame(5);
        Assert.True(loca.transform.position.x < 1f);
    }
}
