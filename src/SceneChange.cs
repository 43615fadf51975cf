 /*
  * Loads the named scene in place of the current one; the caller supplies the name, for example as
  * a UI event argument.
  */
 using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneChange : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

	public void NextLevel(string scene){
		SceneManager.LoadScene(scene);	
	}
}
