/*
 * When hit by an object tagged "rayo", starts its Animator and destroys itself after
 * duracionAnimacion. If esContable is set, it also increments "contadorPantallaElectrica".
 */
using UnityEngine;

public class DetectarColisionIconos : MonoBehaviour {
  bool controladorColision;
  public float duracionAnimacion;
  public bool esContable;

  // Use this for initialization
  void Start () {

  }
	
  // Update is called once per frame
  void Update () {
		
  }

  void OnCollisionEnter2D(Collision2D coll) {

    // The object lives on until the delayed Destroy, so this flag keeps later hits from counting
    // twice.
    if (controladorColision == false)
    {
      if (coll.gameObject.tag == "rayo")
      {

        controladorColision = true;
        gameObject.GetComponent<Animator>().enabled = true;
        Destroy(gameObject, duracionAnimacion);

        if (esContable)
        {
          PlayerPrefs.SetInt("contadorPantallaElectrica", PlayerPrefs.GetInt("contadorPantallaElectrica") + 1);
        }

      }
    }
		
  }
}
