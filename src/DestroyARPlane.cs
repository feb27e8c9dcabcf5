using UnityEngine;

/// <summary>
/// Shows the AR ground plane only while AR setup is active, checked every frame.
/// </summary>
public class DestroyARPlane : MonoBehaviour {

	// Use this for initialization
	void Start () {	}
	
	// Update is called once per frame
	void Update () {
		if(!Memory.ARSetup){
			gameObject.GetComponent<Renderer>().enabled = false;
		}else{
			gameObject.GetComponent<Renderer>().enabled = true;
		}
	}
}
