/*
 * Tints this sprite with the main camera's background colour each time the object is enabled, so
 * it blends into the backdrop.
 */
using UnityEngine;

public class cambiar_color_cara_juego_aa : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnEnable () {
		GetComponent<SpriteRenderer> ().color = Camera.main.backgroundColor;
	
	}
}
