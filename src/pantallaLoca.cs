/*
 * Each physics step, pushes the body back toward the position it had at Start with an impulse five
 * times its current offset.
 */
using UnityEngine;

public class pantallaLoca : MonoBehaviour
{

	private Rigidbody2D rb;
	private Vector2 posicionOriginal;
	private Vector2 posicionActual;
	
	// Use this for initialization
	void Start ()
	{
		posicionOriginal = transform.position;
		rb = GetComponent<Rigidbody2D> ();
	}

	void FixedUpdate ()
	{
		posicionActual = transform.position;
		if (posicionOriginal != posicionActual) {
			// For example, an offset of 2 units to the right gives an impulse of (-10, 0).
			rb.AddForce ((posicionOriginal - posicionActual) * 5f, ForceMode2D.Impulse);
		}
	}
}
