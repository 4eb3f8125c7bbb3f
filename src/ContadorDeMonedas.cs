/*
 * Counts the on-screen coin text up from its shown value toward the "monedasTotales" stored in
 * PlayerPrefs, one step per frame, with larger steps while the gap is large. While counting, it
 * plays the coin sound every eighth frame and pulses the text's scale. Near the end of each count
 * it re-checks option locks and sends "MostrarCandado" to each assigned lock object.
 */
using UnityEngine;
using UnityEngine.UI;

public class ContadorDeMonedas : PG_Clase_Comunicadora {
  /// <summary>
  /// Value currently shown; it starts at 0, so the first count runs from zero to the stored total.
  /// </summary>
  private int monedasInicio;


  private Text textoMarcador;
  private string stringMarcador = "0";
  /// <summary>
  /// Gate that allows one scale pulse at a time; cambiarEstadoAnimacion reopens it when the
  /// LeanTween ping-pong completes.
  /// </summary>
  private bool animacionMonedas = true;
  private int contadorUpdate;

    public GameObject candado1;
    public GameObject candado2;
    public GameObject candado3;
    public GameObject candado4;
    public GameObject candado5;
    public GameObject candado6;


    // Use this for initialization
    void Start () {
    textoMarcador = this.gameObject.GetComponent<Text>();
    textoMarcador.text = stringMarcador;

  }
  void cambiarEstadoAnimacion() {

    animacionMonedas = true;
  }

  // Update is called once per frame
  void Update () {

    // If the stored total drops below the shown value, this test fails and the text keeps the
    // higher number.
    if (PlayerPrefs.GetInt("monedasTotales") > monedasInicio) {
            
            // contadorUpdate wraps from 8 to 0, so the sound plays on the first counting frame and
            // then every eighth frame.
            if (contadorUpdate == 0) {
              pg_Control_Audio_Efectos.PlaySonidoMoneda();
              
            }
        contadorUpdate++;
      if (contadorUpdate == 8) {
        contadorUpdate = 0;
      }
      if (animacionMonedas) {
        LeanTween.scale(gameObject, new Vector3(1.2f, 1.2f, 1.2f), .05f).setLoopPingPong(2).setOnComplete(cambiarEstadoAnimacion);
        animacionMonedas = false;
      }

      // Step sizes by gap: 1500 gives +30, 500 gives +15, and 50 gives +1 per frame. A gap of
      // exactly 2 takes the lock branch and a gap of 1 snaps to the total.
      if (PlayerPrefs.GetInt("monedasTotales") - monedasInicio > 1000) {
        monedasInicio += 30;

        textoMarcador.text = monedasInicio.ToString();

      } else {
        if (PlayerPrefs.GetInt("monedasTotales") - monedasInicio > 100) {
          monedasInicio += 15;

          textoMarcador.text = monedasInicio.ToString();
        } else {
          if (PlayerPrefs.GetInt("monedasTotales") - monedasInicio > 2) {
            monedasInicio += 1;

            textoMarcador.text = monedasInicio.ToString();
          } else {
            // Only a gap of exactly 2 reaches here. The +1 steps always pass through 2, so the
            // locks refresh once per count unless the gap started at 1.
            if (PlayerPrefs.GetInt("monedasTotales") - monedasInicio > 1) {
                            // Comprbamos los candados de las opciones
                            CGUtilidadesGeneral.ComprobarBloqueoOpciones();
                        if (candado1 != null)
                        {
                            candado1.SendMessage("MostrarCandado");
                        }
                        if (candado2 != null)
                        {
                            candado2.SendMessage("MostrarCandado");
                        }
                        if (candado3 != null)
                        {
                            candado3.SendMessage("MostrarCandado");
                        }
                        if (candado4 != null)
                        {
                            candado4.SendMessage("MostrarCandado");
                        }
                        if (candado5 != null)
                        {
                            candado5.SendMessage("MostrarCandado");
                        }
                        if (candado6 != null)
                        {
                            candado6.SendMessage("MostrarCandado");
                        }
                        monedasInicio += 1;

              textoMarcador.text = monedasInicio.ToString();
            } else {
              // Gap of 1, so the shown value snaps to the stored total and counting stops.
              monedasInicio = PlayerPrefs.GetInt("monedasTotales");
              textoMarcador.text = monedasInicio.ToString();
            }
          }
        }
      }
    }
  }
}
