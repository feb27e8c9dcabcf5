using UnityEngine;

public class DestroyBurnout : MonoBehaviour {

	// Use this for initialization
	void Start () {	}
	
	// Update is called once per frame
	void Update () {
		// Called every frame; each call schedules the same destruction 15 seconds after that call.
		Destroy(gameObject, 15);

	}
}
