using UnityEngine;

public class PG_Util_OrdenEnCapaTextMesh : MonoBehaviour {

    public int ordenEnCapa = 0;

    // Use this for initialization
    void Start () {

        gameObject.GetComponent<MeshRenderer>().sortingOrder = ordenEnCapa;

    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
