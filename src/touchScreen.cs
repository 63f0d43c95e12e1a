using UnityEngine;

/// <summary>
/// Start and Update are empty; attaching this component changes nothing at runtime.
/// </summary>
public class touchScreen : MonoBehaviour {
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	}



}
