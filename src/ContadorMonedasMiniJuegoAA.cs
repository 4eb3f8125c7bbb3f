/*
 * Counts the mini-game coin text up toward the stored "monedasTotales". It shows animMoneda and
 * plays its own AudioSource every eighth frame while behind, then hides animMoneda once caught up.
 * Steps are +60 above a gap of 1000, +15 above 100 and +1 above 10. For gaps of 2 to 10 it adds 1
 * only every eighth frame, which slows the final digits.
 */
using UnityEngine;
using UnityEngine.UI;

public class ContadorMonedasMiniJuegoAA : MonoBehaviour {
  private int monedasInicio;


  private Text textoMarcador;
  private AudioSource sonidoMonedas;
  public GameObject animMoneda;
  private string stringMarcador = "0";
  private bool animacionMonedas = true;
  private int contadorUpdate;

  // Use this for initialization
  void Start () {
    textoMarcador = this.gameObject.GetComponent<Text>();
    sonidoMonedas = this.gameObject.GetComponent<AudioSource>();
    textoMarcador.text = stringMarcador;

  }
  void cambiarEstadoAnimacion() {

    animacionMonedas = true;
  }

  // Update is called once per frame
  void Update () {

    if (PlayerPrefs.GetInt("monedasTotales") > monedasInicio) {
      if (!animMoneda.activeInHierarchy) {
        animMoneda.SetActive(true);
      }
      // contadorUpdate is 0 on the first counting frame and then every eighth frame after its
      // wrap.
      if (contadorUpdate == 0) {
        sonidoMonedas.Play();

      }
      contadorUpdate++;
      if (contadorUpdate == 8) {
        contadorUpdate = 0;
      }
      if (animacionMonedas) {
        LeanTween.scale(gameObject, new Vector3(1.2f, 1.2f, 1.2f), .05f).setLoopPingPong(2).setOnComplete(cambiarEstadoAnimacion);
        animacionMonedas = false;
      }

      if (PlayerPrefs.GetInt("monedasTotales") - monedasInicio > 1000) {
        monedasInicio += 60;

        textoMarcador.text = monedasInicio.ToString();

      } else {
        if (PlayerPrefs.GetInt("monedasTotales") - monedasInicio > 100) {
          monedasInicio += 15;

          textoMarcador.text = monedasInicio.ToString();
        } else
        {
          if (PlayerPrefs.GetInt("monedasTotales") - monedasInicio > 10)
          {
            monedasInicio += 1;

            textoMarcador.text = monedasInicio.ToString();
          }
          else
          {


            // Example: a gap of 10 falls here and needs 8 slow steps of one every 8 frames, about
            // 64 frames, before the gap of 1 snaps.
            if (PlayerPrefs.GetInt("monedasTotales") - monedasInicio > 1)
            {
              // contadorUpdate was already incremented this frame, so it reads 0 only right after
              // it wraps from 8.
              if (contadorUpdate == 0)
              {
                monedasInicio += 1;

                textoMarcador.text = monedasInicio.ToString();
              }
            }
            else
            {
              monedasInicio = PlayerPrefs.GetInt("monedasTotales");
              textoMarcador.text = monedasInicio.ToString();
            }
          }
        }
  


       
      }
    } else {
      // Reached when the shown value equals or exceeds the stored total.
      if (animMoneda.activeInHierarchy) {
        animMoneda.SetActive(false);
      }
    }
  }
}
