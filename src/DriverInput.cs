/*
 * Turns keyboard or touch input into control flags on the Vehicle component of the same
 * GameObject. Polling runs on a 0.015 s repeating invoke, with a LateUpdate fallback so that each
 * frame is polled at least once. Each poll first handles a locked car (brake, neutral) and replay
 * (no input), then auto-shift, then one platform branch: desktop keys, one touch, two touches or
 * none. Vehicle is fetched in Start, and the invoke is begun there and restarted in OnEnable. The
 * static DestroyBio and CarCamera.ShiftUp are set here for other code to read.
 */
using UnityEngine;

public class DriverInput : MonoBehaviour
{
	PELLANOR.WheelController3D.Vehicle Vehicle;

	/// <summary>
	/// Static and only ever set true here: by throttle plus brake on the keyboard, by the "TandT"
	/// or "License" sub-screens, or by any two-finger touch.
	/// </summary>
	public static bool DestroyBio = false;
	
	public bool ShiftIcon;
	
	/// <summary>
	/// 1 makes the shift zone shift up; any other value makes it shift down.
	/// </summary>
	public int ShiftDirection = 1;
	
	/// <summary>
	/// Seconds-like counter for auto-shift, starting at 0.5, so the first auto-shift can follow
	/// after a further 0.25.
	/// </summary>
	float ShiftDelay = 0.5f;
	
	/// <summary>
	/// Frame number of the last poll, compared in LateUpdate to find frames the invoke skipped.
	/// </summary>
	int PolledFrame = -1;
	
	// Use this for initialization
	void Start ()
	{
		// Needed for the two-touch branch, which reads touches 0 and 1 together.
		Input.multiTouchEnabled = true;
		
		InvokeRepeating("DriverControlInput", 0.0f, 0.015f);
		
		Vehicle = GetComponent<PELLANOR.WheelController3D.Vehicle>();
	}
	
	// Re-enabled after Start (as after the AR setup), the poll starts again.
	void OnEnable ()
	{
		// On first enable, OnEnable runs before Start, so Vehicle is still null and Start's
		// InvokeRepeating does the scheduling. CancelInvoke first keeps a re-enable from running
		// two polls side by side.
		if (Vehicle != null)
		{
			CancelInvoke("DriverControlInput");
			InvokeRepeating("DriverControlInput", 0.0f, 0.015f);
		}
	}

	// A key or touch edge lasts one frame, and above about 66 frames a second a frame can pass
	// with no timed poll, so such a frame polls here, after its invokes.
	void LateUpdate ()
	{
		if (PolledFrame != Time.frameCount)
		{
			DriverControlInput();
		}
	}

	// Control the car with Keyboard, Gamepad or Touch inputs.
	void DriverControlInput() {

		// A disabled component stops the repeating poll, which would otherwise keep running;
		// OnEnable starts it again.
		if(!enabled){
			CancelInvoke("DriverControlInput");
			return;
		}
		PolledFrame = Time.frameCount;

		// A locked car is held braked in neutral, and no input is read.
		if(Memory.LockedCar){
			Vehicle.Brake = true;
			Vehicle.Gear = 0;
			return;
		}

		// During a replay the Vehicle flags are left exactly as they are.
		if(Memory.Replay){return;}

		// Each call adds a whole frame's deltaTime, so when the invoke fires twice in one frame,
		// the counter rises faster than real time.
		ShiftDelay = ShiftDelay + Time.deltaTime;
		// Example: with ShiftRPM 7000 and EngineRPM 7200, auto-shift on and a counter of 0.8, this
		// shifts up and resets the counter to 0. No further shift can happen until 0.75 has built
		// up again.
		if(Vehicle.EngineRPM > Vehicle.ShiftRPM && Memory.AutoShift && ShiftDelay > 0.75f){
			Vehicle.ShiftUp = true;
			CarCamera.ShiftUp = true;
			ShiftDelay = 0;
		}
		
		// Keyboard controls
		if(Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.IPhonePlayer)
		{
			// Every platform except Android and iPhone uses the keyboard, and touches are not read
			// there.
			Vehicle.Throttle = Input.GetKey (KeyCode.UpArrow);
			Vehicle.Brake = Input.GetKey (KeyCode.Space);
			Vehicle.Reverse = Input.GetKey (KeyCode.DownArrow);

			// Recomputed on every poll: the trans brake follows the brake key whenever the car
			// shows one.
			if(Vehicle.Brake && Vehicle.ShowTransBrake){
				Vehicle.TransBrake = true;
			}else{
				Vehicle.TransBrake = false;
			}
			
			Vehicle.Purge = Input.GetKey (KeyCode.P);
			
			// Shifting happens on key release, an edge that lasts one frame.
			if (Input.GetKeyUp(KeyCode.Z)){
				Vehicle.ShiftUp = true;
				CarCamera.ShiftUp = true;
			}
			
			if (Input.GetKeyUp(KeyCode.X)){
				Vehicle.ShiftDown = true;
			}
			
			if (Input.GetKeyDown(KeyCode.T) && Vehicle.ShowTransBrake && !Vehicle.TransBrake){
				Vehicle.TransBrake = true;
			}else if (Input.GetKeyUp(KeyCode.T) && Vehicle.ShowTransBrake && Vehicle.TransBrake){
				Vehicle.TransBrake = false;
			}
			
			// Only sets the chute flag, never clears it, so one press deploys the chute for good.
			if (Input.GetKeyUp(KeyCode.W) && Vehicle.ShowChute && !Vehicle.DeployChute){
				Vehicle.DeployChute = true;
			}

			// && binds tighter than ||, so this is (throttle and brake together) or either of the
			// two sub-screens.
			if(Vehicle.Throttle && Vehicle.Brake || Memory.GameSubScreen == "TandT" || Memory.GameSubScreen == "License"){
				DestroyBio = true;
			}
		}
		
		else if(Input.touchCount == 1) {
			
			if(Vehicle.TransBrake){
				if(Input.GetTouch(0).position.x > 0*Screen.width){
					if(Input.GetTouch(0).position.x < 0.2f*Screen.width){
						if(Input.GetTouch(0).position.y < 0.3f*Screen.height){
							if(Input.GetTouch(0).phase == TouchPhase.Ended){
								Vehicle.TransBrake = false;
							}
						}
					}
				}
			}
			
			// The touch zones use screen pixels with the origin at the bottom left. Along the
			// bottom 30% are brake (0–20% of width), shift (22–37.5%), purge (37.5–58%) and
			// throttle (above 75%). On 1920×1080, throttle is x above 1440 and y below 324. A
			// touch in the shift zone or gaps leaves Throttle, Brake and Purge as the last poll
			// left them.
			if(Input.GetTouch(0).position.x > 0.75f*Screen.width && Input.GetTouch(0).position.y < 0.3f*Screen.height){
					
				Vehicle.Throttle = true;
				Vehicle.Brake = false;
				Vehicle.Purge = false;
			}
			
			else if(Input.GetTouch(0).position.x > 0*Screen.width && Input.GetTouch(0).position.x < 0.2f*Screen.width && Input.GetTouch(0).position.y < 0.3f*Screen.height){
						
				Vehicle.Throttle = false;
				Vehicle.Brake = true;
				Vehicle.Purge = false;
			}
			
			else if(Input.GetTouch(0).position.x > 0.375f*Screen.width && Input.GetTouch(0).position.x < 0.58f*Screen.width && Input.GetTouch(0).position.y < 0.3f*Screen.height){
						
				Vehicle.Throttle = false;
				Vehicle.Brake = false;
				Vehicle.Purge = true;
			}
			
			else if(Input.GetTouch(0).position.x > 0.22f*Screen.width && Input.GetTouch(0).position.x < 0.375f*Screen.width && Input.GetTouch(0).position.y < 0.3f*Screen.height && Input.GetTouch(0).phase == TouchPhase.Began){
							
				// A shift fires only in the Began phase, so each press shifts once.
				if(ShiftDirection == 1){
					Vehicle.ShiftUp = true;
				}else{
					Vehicle.ShiftDown = true;
				}
			}
			
			else if(Input.GetTouch(0).position.x > 0.22f*Screen.width && Input.GetTouch(0).position.x < 0.375f*Screen.width && Input.GetTouch(0).position.y < 0.3f*Screen.height && Input.GetTouch(0).phase == TouchPhase.Moved){
				// The shift icon is shown only while a finger is dragging inside the shift zone.
				ShiftIcon = true;
			}else{
				ShiftIcon = false;
			}
			
			// Dragging in the left strip (x below 10.4%, y 36–56%) lowers tire pressure. A car
			// moving faster than 1 is forced to brake in neutral, which overrides the brake chosen
			// above.
			if(Input.GetTouch(0).position.x < 0.104f*Screen.width && Input.GetTouch(0).position.y < 0.56f*Screen.height && Input.GetTouch(0).position.y > 0.36f*Screen.height && Input.GetTouch(0).phase == TouchPhase.Moved && Vehicle.ShowTirePressure){
							
				Vehicle.ShowTirePressureDown = true;
				if(Vehicle.VehicleSpeed > 1){
					Vehicle.Brake = true;
					Vehicle.Gear = 0;
				}
			}else{
				Vehicle.ShowTirePressureDown = false;
			}
			
			// The strip next to it (x from 10.4% to 20.8%) raises tire pressure, with the same
			// braking rule.
			if(Input.GetTouch(0).position.x > 0.104f*Screen.width && Input.GetTouch(0).position.x < 0.208f*Screen.width && Input.GetTouch(0).position.y < 0.56f*Screen.height && Input.GetTouch(0).position.y > 0.36f*Screen.height && Input.GetTouch(0).phase == TouchPhase.Moved && Vehicle.ShowTirePressure){
								
				Vehicle.ShowTirePressureUp = true;
				if(Vehicle.VehicleSpeed > 1){
					Vehicle.Brake = true;
					Vehicle.Gear = 0;
				}
			}else{
				Vehicle.ShowTirePressureUp = false;
			}
			
			// The chute is deployed by lifting a finger in the top band (x 40–65%, y above 80%).
			if(Input.GetTouch(0).position.x > 0.4f*Screen.width){
				if(Input.GetTouch(0).position.x < 0.65f*Screen.width){
					if(Input.GetTouch(0).position.y > 0.8f*Screen.height){
						if(Input.GetTouch(0).phase == TouchPhase.Ended && Vehicle.ShowChute){
							if(!Vehicle.DeployChute){
								Vehicle.DeployChute = true;
							}
						}
					}
				}
			}
			
			// When the car has a trans brake, it is engaged exactly while the touch lies in the
			// brake zone.
			if(Vehicle.ShowTransBrake){
				if(Input.GetTouch(0).position.x > 0*Screen.width && Input.GetTouch(0).position.x < 0.2f*Screen.width && Input.GetTouch(0).position.y < 0.3f*Screen.height){
					Vehicle.TransBrake = true;
				}else{
					Vehicle.TransBrake = false;}
			}
		}
		
		else if(Input.touchCount > 1) {
			DestroyBio = true;

			if(Vehicle.TransBrake){
				if(Input.GetTouch(0).position.x > 0*Screen.width){
					if(Input.GetTouch(0).position.x < 0.2f*Screen.width){
						if(Input.GetTouch(0).position.y < 0.3f*Screen.height){
							if(Input.GetTouch(0).phase == TouchPhase.Ended){
								Vehicle.TransBrake = false;
							}
						}
					}
				}
			}
			
			if(Vehicle.TransBrake){
				if(Input.GetTouch(1).position.x > 0*Screen.width){
					if(Input.GetTouch(1).position.x < 0.2f*Screen.width){
						if(Input.GetTouch(1).position.y < 0.3f*Screen.height){
							if(Input.GetTouch(1).phase == TouchPhase.Ended){
								Vehicle.TransBrake = false;
							}
						}
					}
				}
			}
			
			// Unlike the one-touch branch, each control here is set false when neither touch is in
			// its zone.
			if(Input.GetTouch(0).position.x > 0.75f*Screen.width && Input.GetTouch(0).position.y < 0.3f*Screen.height){
					
				Vehicle.Throttle = true;
					
			}else if(Input.GetTouch(1).position.x > 0.75f*Screen.width && Input.GetTouch(1).position.y < 0.3f*Screen.height){
					
				Vehicle.Throttle = true;
			}else
			{
				Vehicle.Throttle = false;}
			
			if(Input.GetTouch(0).position.x < 0.2f*Screen.width && Input.GetTouch(0).position.x > 0*Screen.width && Input.GetTouch(0).position.y < 0.3f*Screen.height){
				Vehicle.Brake = true;
			}else if(Input.GetTouch(1).position.x < 0.2f*Screen.width && Input.GetTouch(1).position.x > 0*Screen.width && Input.GetTouch(1).position.y < 0.3f*Screen.height){
				Vehicle.Brake = true;
			}else
			{
				Vehicle.Brake = false;}
			
			// Purge also needs the Rigidbody's speed below 5 (velocity magnitude), a different
			// measure from Vehicle.VehicleSpeed.
			if(Input.GetTouch(0).position.x < 0.58f*Screen.width && Input.GetTouch(0).position.x > 0.375f*Screen.width && Input.GetTouch(0).position.y < 0.3f*Screen.height && GetComponent<Rigidbody>().velocity.magnitude < 5){
				Vehicle.Purge = true;
			}else if(Input.GetTouch(1).position.x < 0.58f*Screen.width && Input.GetTouch(1).position.x > 0.375f*Screen.width && Input.GetTouch(1).position.y < 0.3f*Screen.height && GetComponent<Rigidbody>().velocity.magnitude < 5){
				Vehicle.Purge = true;
			}else
			{
				Vehicle.Purge = false;}
			
			// With two fingers, shifting fires on release (Ended), not on Began. Two releases in
			// the zone in one poll still just set the same flag.
			if(Input.GetTouch(0).phase == TouchPhase.Ended){
				if(Input.GetTouch(0).position.x > 0.22f*Screen.width){
					if(Input.GetTouch(0).position.x < 0.375f*Screen.width){
						if(Input.GetTouch(0).position.y < 0.3f*Screen.height){
							
							if(ShiftDirection == 1){
								Vehicle.ShiftUp = true;
							}else{
								Vehicle.ShiftDown = true;
							}
						}
					}
				}
			}
			if(Input.GetTouch(1).phase == TouchPhase.Ended){
				if(Input.GetTouch(1).position.x > 0.22f*Screen.width){
					if(Input.GetTouch(1).position.x < 0.375f*Screen.width){
						if(Input.GetTouch(1).position.y < 0.3f*Screen.height){
							
							if(ShiftDirection == 1){
								Vehicle.ShiftUp = true;
							}else{
								Vehicle.ShiftDown = true;
							}
						}
					}
				}
			}
			
			if(Input.GetTouch(0).position.x > 0.22f*Screen.width && Input.GetTouch(0).position.x < 0.375f*Screen.width && Input.GetTouch(0).position.y < 0.3f*Screen.height && Input.GetTouch(0).phase == TouchPhase.Moved){
				ShiftIcon = true;
			}else if(Input.GetTouch(1).position.x > 0.22f*Screen.width && Input.GetTouch(1).position.x < 0.375f*Screen.width && Input.GetTouch(1).position.y < 0.3f*Screen.height && Input.GetTouch(1).phase == TouchPhase.Moved){
				ShiftIcon = true;
			}else
			{
				ShiftIcon = false;}
			
			if(Input.GetTouch(0).position.x < 0.104f*Screen.width && Input.GetTouch(0).position.y < 0.56f*Screen.height && Input.GetTouch(0).position.y > 0.36f*Screen.height && Input.GetTouch(0).phase == TouchPhase.Moved && Vehicle.ShowTirePressure){
							
				Vehicle.ShowTirePressureDown = true;
				if(Vehicle.VehicleSpeed > 1){
					Vehicle.Brake = true;
					Vehicle.Gear = 0;
				}
			}else if(Input.GetTouch(1).position.x < 0.104f*Screen.width && Input.GetTouch(1).position.y < 0.56f*Screen.height && Input.GetTouch(1).position.y > 0.36f*Screen.height && Input.GetTouch(1).phase == TouchPhase.Moved && Vehicle.ShowTirePressure){
							
				Vehicle.ShowTirePressureDown = true;
				if(Vehicle.VehicleSpeed > 1){
					Vehicle.Brake = true;
					Vehicle.Gear = 0;
				}
			}else
			{
				Vehicle.ShowTirePressureDown = false;}
			
			if(Input.GetTouch(0).position.x > 0.104f*Screen.width && Input.GetTouch(0).position.x < 0.208f*Screen.width && Input.GetTouch(0).position.y < 0.56f*Screen.height && Input.GetTouch(0).position.y > 0.36f*Screen.height && Input.GetTouch(0).phase == TouchPhase.Moved && Vehicle.ShowTirePressure){
								
				Vehicle.ShowTirePressureUp = true;
				if(Vehicle.VehicleSpeed > 1){
					Vehicle.Brake = true;
					Vehicle.Gear = 0;
				}
			}else if(Input.GetTouch(1).position.x > 0.104f*Screen.width && Input.GetTouch(1).position.x < 0.208f*Screen.width && Input.GetTouch(1).position.y < 0.56f*Screen.height && Input.GetTouch(1).position.y > 0.36f*Screen.height && Input.GetTouch(1).phase == TouchPhase.Moved && Vehicle.ShowTirePressure){
								
				Vehicle.ShowTirePressureUp = true;
				if(Vehicle.VehicleSpeed > 1){
					Vehicle.Brake = true;
					Vehicle.Gear = 0;
				}
			}else
			{
				Vehicle.ShowTirePressureUp = false;}
			
			if(Input.GetTouch(0).position.x > 0.4f*Screen.width){
				if(Input.GetTouch(0).position.x < 0.65f*Screen.width){
					if(Input.GetTouch(0).position.y > 0.8f*Screen.height){
						if(Input.GetTouch(0).phase == TouchPhase.Ended && Vehicle.ShowChute){
							if(!Vehicle.DeployChute){
								Vehicle.DeployChute = true;
							}
						}
					}
				}
			}
			
			if(Input.GetTouch(1).position.x > 0.4f*Screen.width){
				if(Input.GetTouch(1).position.x < 0.65f*Screen.width){
					if(Input.GetTouch(1).position.y > 0.8f*Screen.height){
						if(Input.GetTouch(1).phase == TouchPhase.Ended && Vehicle.ShowChute){
							if(!Vehicle.DeployChute){
								Vehicle.DeployChute = true;
							}
						}
					}
				}
			}
			
			if(Vehicle.ShowTransBrake){
				if(Input.GetTouch(0).position.x > 0*Screen.width && Input.GetTouch(0).position.x < 0.2f*Screen.width && Input.GetTouch(0).position.y < 0.3f*Screen.height){
					Vehicle.TransBrake = true;
				}else if(Input.GetTouch(1).position.x > 0*Screen.width && Input.GetTouch(1).position.x < 0.2f*Screen.width && Input.GetTouch(1).position.y < 0.3f*Screen.height){
					Vehicle.TransBrake = true;
				}else
					Vehicle.TransBrake = false;
			}
		}
		
		else{
			// With no touch, only throttle, brake and purge are released. ShiftIcon, the
			// tire-pressure flags and TransBrake keep their last values.
			Vehicle.Throttle = false;
			Vehicle.Brake = false;
			Vehicle.Purge = false;
		}
		
	}
}
