/*
 * Full reset on press: erases every saved preference, unloads scenes 1 and 3 by build index, then
 * empties the persistent scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DescrtruirEscena : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown () {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.Save();
        SceneManager.UnloadScene(3);
        SceneManager.UnloadScene(1);
        // An object marked DontDestroyOnLoad lands in the persistent scene, which exposes its
        // roots. The loop then destroys them all, this new object included.
        GameObject conservados = new GameObject("Conservados");
        DontDestroyOnLoad(conservados);
        foreach (GameObject raiz in conservados.scene.GetRootGameObjects()) Destroy(raiz);
        Debug.Log("Destruyendo");
	}
}
