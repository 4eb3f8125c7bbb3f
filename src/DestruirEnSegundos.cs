/*
 * Destroys its object segundosParaDestruir seconds after each enable and, when soloParaMiniJUego
 * is set, clears CanvasManager.mostrandoCartelVideo as it is destroyed.
 */
using UnityEngine;

public class DestruirEnSegundos : MonoBehaviour {
  public int segundosParaDestruir;
  public bool soloParaMiniJUego;

  void OnEnable()
  {
    Destroy(this.gameObject, segundosParaDestruir);

  }

    private void OnDestroy()
    {
        if (soloParaMiniJUego)
        {
            TalroDor.AA.CanvasManager.mostrandoCartelVideo = false;
        }
    }
    void Update () {

  }
}
