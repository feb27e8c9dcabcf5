/*
 * Chooses each frame which parachute clip the Animation component plays, from the loaded scene,
 * Memory.Replay, the public Deploy flag, the car's z against TimingSystem.RaceDistance and the
 * parent Vehicle's speed. Outside the garage the chute stays on "Track" (stowed) until Deploy is
 * set past half the race distance; it then plays "Deploy" once, loops "Out" above speed 50 and
 * plays "Drop" below it. chuteOut and chuteFall carry that progress between frames and are cleared
 * whenever the stowed clip is picked.
 */
using UnityEngine;

public class ChuteAnimation : MonoBehaviour {

	public bool Deploy;

	private bool chuteOut, chuteFall;

	public Transform Cord3;

	// Use this for initialization
	void Start () {
		chuteOut = false;
		chuteFall = false;
	}
	
	void Awake(){
		// Awake runs before Start, so every instance begins stowed, whatever the inspector held.
		Deploy = false;
	}

	// Update is called once per frame
	void Update () {
		if(Application.loadedLevelName == "_Garage"){
			GetComponent<Animation>().Play("Garage");
			GetComponent<Animation>().wrapMode = WrapMode.Once;
		}

		else if(!Deploy && Memory.Replay){
			GetComponent<Animation>().Play("Track");
			GetComponent<Animation>().wrapMode = WrapMode.Once;
			chuteOut = false;
			chuteFall = false;
		}

		else if(!Deploy && Application.loadedLevelName == "_City"){
			GetComponent<Animation>().Play("Track");
			GetComponent<Animation>().wrapMode = WrapMode.Once;
			chuteOut = false;
			chuteFall = false;
		}

		else if(transform.position.z < TimingSystem.RaceDistance && Memory.Replay){
			GetComponent<Animation>().Play("Track");
			GetComponent<Animation>().wrapMode = WrapMode.Once;
			chuteOut = false;
			chuteFall = false;
		}

		else{

			//Stow Animation
			if(!Deploy && Application.loadedLevelName == "_Track" || !Deploy && Application.loadedLevelName == "_Rockingham")
			{
				GetComponent<Animation>().Play("Track");
				GetComponent<Animation>().wrapMode = WrapMode.Once;
				chuteOut = false;
				chuteFall = false;
			}

			//Start Animation
			else if(Deploy && !chuteOut && transform.position.z > 0.5f*TimingSystem.RaceDistance) {
				GetComponent<Animation>().Play("Deploy");
				GetComponent<Animation>().wrapMode = WrapMode.Once;
				chuteOut = true;
			}

			else if(Deploy && GetComponentInParent<PELLANOR.WheelController3D.Vehicle>().VehicleSpeed > 50 && !GetComponent<Animation>().isPlaying && !chuteFall && transform.position.z > 0.5f*TimingSystem.RaceDistance){
				GetComponent<Animation>().Play("Out");
				GetComponent<Animation>().wrapMode = WrapMode.Loop;
				chuteOut = true;
			}

			else if(Deploy && GetComponentInParent<PELLANOR.WheelController3D.Vehicle>().VehicleSpeed < 50 && !chuteFall && transform.position.z > 0.5f*TimingSystem.RaceDistance){
				GetComponent<Animation>().Play("Drop");
				GetComponent<Animation>().wrapMode = WrapMode.Once;
				chuteFall = true;
			}

			else if(chuteFall){
				// Once the dropped chute's Cord3 end is below 0.1 in y, the clip stops, so the
				// chute stays where it landed.
				if(Cord3.position.y < 0.1f){
					GetComponent<Animation>().Stop();
				}
			}
		}
	}
}
