/*
 * Keeps a tornado icon inside a rectangle each frame, and on its first hit by a "rayo" object it
 * animates its child and grandchild, disables its own collider, counts itself in
 * "contadorPantallaElectrica" and destroys itself after duracionAnimacion.
 */
using UnityEngine;

public class DetectarColisionIconosTornado : MonoBehaviour {


    public GameObject hijo;
    public GameObject nieto;

	public float yAlto;
	public float yBajo;

	public float xIzquierda;
	public float xDerecha;
	
  bool controladorColision;
  public float duracionAnimacion;

	Vector3 posicionObjeto;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		// Clamps are applied in turn to posicionObjeto, so an x clamp keeps an earlier y clamp.
		// Example: with yAlto 4 and xDerecha 3, a position of (5,6) becomes (3,4).
		posicionObjeto = transform.position;
	if(transform.position.y > yAlto){
				
		posicionObjeto.y = yAlto;

		transform.position = posicionObjeto;
		}
		
	// If yBajo were above yAlto, this later check would win and leave the object at yBajo.
	if(transform.position.y < yBajo){
				
		posicionObjeto.y = yBajo;

		transform.position = posicionObjeto;
		}

	if(transform.position.x < xIzquierda){
				
		posicionObjeto.x = xIzquierda;

		transform.position = posicionObjeto;
		}
		
	if(transform.position.x > xDerecha){
				
		posicionObjeto.x = xDerecha;

		transform.position = posicionObjeto;
		}
	}

  void OnCollisionEnter2D(Collision2D coll) {

    if (controladorColision == false)
    {
      if (coll.gameObject.tag == "rayo")
      {

        controladorColision = true;
        hijo.GetComponent<Animator>().enabled = true;
        nieto.GetComponent<Animator>().enabled = true;

        // Disabling the BoxCollider2D stops further collision events, while the flag guards any
        // already queued.
        gameObject.GetComponent<BoxCollider2D>().enabled = false;


        Destroy(gameObject, duracionAnimacion);
        PlayerPrefs.SetInt("contadorPantallaElectrica", PlayerPrefs.GetInt("contadorPantallaElectrica") + 1);

      }
    }
		
  }
}
