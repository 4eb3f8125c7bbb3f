using UnityEngine;

public class Comprobar_banner_interticial : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseUp () {

	}
}
