using UnityEngine;

/// <summary>
/// Only an empty EngineDyno class and empty Unity callbacks are here.
/// </summary>
public class Dyno : MonoBehaviour {

	//========================
	// ENGINE
	//========================
	public class EngineDyno{
	}


	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
