using UnityEngine;

public class PathwayGeneratorViewMediator : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}
}
