/*
 * Places Camera.main once per frame according to static settings on Memory. During a replay it
 * first advances the shared static Stage from the target's z position, its forward velocity and
 * the StageLeft/StageRight flags, and then places the camera by Memory.ReplayCamera. Outside a
 * replay it places the camera by Memory.CameraView. Most modes turn the speed of the target root's
 * Rigidbody into a 0–1 factor, which widens the field of view and slides the camera offset. Stage
 * is static, so every CarCamera instance reads and writes one shared value.
 */
using UnityEngine;

public class CarCamera : MonoBehaviour {
/// <summary>
/// Replay progress from 0 to 7, set in LateUpdate and read by ReplayCamera 5 to choose a fixed or
/// eased camera point.
/// </summary>
public static int Stage;
public static bool ShiftUp = false;
/// <summary>
/// Followed transform; its root must carry a Rigidbody, because nearly every mode reads that
/// Rigidbody's velocity each frame.
/// </summary>
public Transform target;
/// <summary>
/// Height added to target.position to form the point the camera looks at.
/// </summary>
public float height = 1f;
/// <summary>
/// Its transform and Camera settings are copied onto Camera.main in CameraView 3, so it must have a
/// Camera component.
/// </summary>
public GameObject DriverSeatCamera;
Vector3 newTargetPosition;
Vector3 newPosition;
/// <summary>
/// Warm-up timer for CameraView 1; it starts at 0, gains half a second per second and is forced to
/// 5 once the car drives forward.
/// </summary>
private float CameraMoveIn;
private RaycastHit hit;

void Awake() {
	// With CameraView 6 in any scene except "_Garage", both ARSetup and AREnabled are set before
	// play starts.
	if (Memory.CameraView == 6 && Application.loadedLevelName != "_Garage") {
		Memory.ARSetup = true;
		Memory.AREnabled = true;
    }
}

 Vector3 PrevPosition = Vector3.zero;
/// <summary>
/// LateUpdate runs after every Update, so the car has already moved this frame when the camera is
/// placed.
/// </summary>
void LateUpdate() {
	if (Memory.Replay) {
		if (Memory.FullScreen) {
			Camera.main.rect = new Rect (0, 0, 1f, 1f);
		}	else {
			// The replay viewport is a strip from 0.08 to 0.74 of the screen width at full height.
			Camera.main.rect = new Rect(0.08f, 0f, 0.66f, 1f);
		}
		Vector3 t_Velocity = target.root.GetComponent<Rigidbody>().velocity;

		PrevPosition = target.root.transform.position;

		// Below z -25, Stage resets to 0. From 0 it moves to 1 only when the lane's flag is set,
		// from 1 to 2 when forward speed drops below 1, and from 2 to 3 when it rises above 1.
		// Otherwise z picks 4 (35–250 with speed over 5), 5 (250–500 with speed over 5), 6
		// (500–850) or 7 (850 and beyond). For example, z 300 at speed 3 matches none of these, so
		// Stage keeps its value.
		if (Memory.Lane == "Left"){
			if (target.transform.position.z < -25) {
				Stage = 0;
			}else if (StageLeft.StageL && Stage == 0){				
				Stage = 1;
			}else if (t_Velocity.z < 1f && Stage == 1){
				Stage = 2;
			}else if (t_Velocity.z > 1f && Stage == 2){
				Stage = 3;
			}else {
				if (t_Velocity.z > 5 && target.transform.position.z >= 35 && target.transform.position.z < 250){
					Stage = 4;
				}else if (t_Velocity.z > 5 && target.transform.position.z >= 250 && target.transform.position.z < 500){
					Stage = 5;
				}else if (target.transform.position.z >= 500 && target.transform.position.z < 850){
					Stage = 6;
				}else if (target.transform.position.z >= 850){
					Stage = 7;
				}
			}
		}else {
			// The right lane runs the same sequence, with StageRight.StageR as the trigger.
			if (target.transform.position.z < -25) {
				Stage = 0;
			}else if (StageRight.StageR && Stage == 0){				
				Stage = 1;
			}else if (t_Velocity.z < 1f && Stage == 1){
				Stage = 2;
			}else if (t_Velocity.z > 1f && Stage == 2){
				Stage = 3;
			}else {
				if (t_Velocity.z > 5 && target.transform.position.z >= 35 && target.transform.position.z < 250){
					Stage = 4;
				}else if (t_Velocity.z > 5 && target.transform.position.z >= 250 && target.transform.position.z < 500){
					Stage = 5;
				}else if (target.transform.position.z >= 500 && target.transform.position.z < 850){
					Stage = 6;
				}else if (target.transform.position.z >= 850){
					Stage = 7;
				}
			}
		}

		if (Memory.ReplayCamera == 1) {
			// Dividing the speed by 70 and clamping gives a factor of 0–1. At speed 35 the factor
			// is 0.5, so the field of view aims for 82.5. Lerping by Time.deltaTime closes only
			// part of that gap each frame.
			float MyVelocity = Mathf.Clamp01(target.root.GetComponent<Rigidbody>().velocity.magnitude / 70f);
			Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView, Mathf.Lerp(55f, 110f, MyVelocity), Time.deltaTime);
			newTargetPosition = target.position + (Vector3.up * height);
			// The offset is 7 back along world z rather than the car's heading, so the view does
			// not swing when the car turns.
			newPosition = newTargetPosition - new Vector3(0, 0, 7);
			newPosition.y = newTargetPosition.y + 1;
			Camera.main.transform.position = newPosition;
			Camera.main.transform.LookAt(newTargetPosition);
		} else if (Memory.ReplayCamera == 2) {
			float MyVelocity = Mathf.Clamp01 (target.root.GetComponent<Rigidbody> ().velocity.magnitude / 70f);
			Camera.main.fieldOfView = Mathf.Lerp (Camera.main.fieldOfView, Mathf.Lerp (55f, 110f, MyVelocity), Time.deltaTime);
			newTargetPosition = target.position + (Vector3.up * height);
			newPosition = newTargetPosition - new Vector3 (0, 0, 12f);
			// The camera sits 12 back and starts 7 above the look point, dropping to 2 above at
			// full factor. At factor 0.5 it is 4.5 above.
			newPosition.y = newTargetPosition.y + 7 - Mathf.Lerp (0, 5, MyVelocity);
			Camera.main.transform.position = newPosition;
			Camera.main.transform.LookAt (newTargetPosition);
		} else if (Memory.ReplayCamera == 3) {
			// Here the factor is speed/86 clamped to 0.143–1, so it never falls below 0.143. Speed
			// 43 gives 0.5 and a field of view aimed at 67.5. Below speed 10 the field of view
			// snaps to 55 instead.
			float MyVelocity = Mathf.Clamp (target.root.GetComponent<Rigidbody> ().velocity.magnitude / 86, 0.143f, 1f);
			if (target.root.GetComponent<Rigidbody>().velocity.magnitude < 10f) {
				Camera.main.fieldOfView = 55f;
			} else {
				Camera.main.fieldOfView = Mathf.Lerp (Camera.main.fieldOfView, Mathf.Lerp (55f, 80f, MyVelocity), Time.deltaTime);
			}
			// The look point moves ahead by 4*(1-factor) along world forward: about 3.4 ahead at
			// the minimum factor and 0 at full factor.
			newTargetPosition = target.position + (Vector3.up * height + 4f * Vector3.forward * (1f - MyVelocity));
			// On these two levels the side offset grows from 2 to 4 with the factor, while
			// elsewhere it stays at 2. The z offset runs from 6 ahead to 12 behind and crosses
			// zero at a factor of one third. The side is chosen from the sign of this object's own
			// x.
			if (Application.loadedLevelName == "_Track" || Application.loadedLevelName == "_Rockingham") {
				if (transform.position.x > 0f) {
					newPosition = newTargetPosition + new Vector3 (Mathf.Lerp (2f, 4f, MyVelocity), 2f, Mathf.Lerp (6f, -12f, MyVelocity));
				} else {
					newPosition = newTargetPosition + new Vector3 (Mathf.Lerp (-2f, -4f, MyVelocity), 2f, Mathf.Lerp (6f, -12f, MyVelocity));
				}
			} else {
				if (transform.position.x > 0f) {
					newPosition = newTargetPosition + new Vector3 (2f, 2f, Mathf.Lerp (6f, -12f, MyVelocity));
				}else {
					newPosition = newTargetPosition + new Vector3 (-2f, 2f, Mathf.Lerp (6f, -12f, MyVelocity));
				}
			}
			Camera.main.transform.position = newPosition;
			Camera.main.transform.LookAt (newTargetPosition);
		} else if (Memory.ReplayCamera == 4) {
			float MyVelocity = Mathf.Clamp (target.root.GetComponent<Rigidbody> ().velocity.magnitude / 86, 0.143f, 1f);
			if (target.root.GetComponent<Rigidbody>().velocity.magnitude < 10f) {
				Camera.main.fieldOfView = 55f;
			} else {
				Camera.main.fieldOfView = Mathf.Lerp (Camera.main.fieldOfView, Mathf.Lerp (55f, 80f, MyVelocity), Time.deltaTime);
			}
			newTargetPosition = target.position + (Vector3.up * height + 4f * Vector3.forward * (1f - MyVelocity));
			if (Application.loadedLevelName == "_Track" || Application.loadedLevelName == "_Rockingham") {
				if (transform.position.x > 0f) {
					newPosition = newTargetPosition + new Vector3 (Mathf.Lerp (2f, 4f, MyVelocity), 2f, Mathf.Lerp (6f, -12f, MyVelocity));
				} else {
					newPosition = newTargetPosition + new Vector3 (Mathf.Lerp (-2f, -4f, MyVelocity), 2f, Mathf.Lerp (6f, -12f, MyVelocity));
				}
			} else {
				if (transform.position.x > 0f) {
					newPosition = newTargetPosition + new Vector3 (2f, 2f, Mathf.Lerp (6f, -12f, MyVelocity));
				}else {
					newPosition = newTargetPosition + new Vector3 (-2f, 2f, Mathf.Lerp (6f, -12f, MyVelocity));
				}
			}
			Camera.main.transform.position = newPosition;
			Camera.main.transform.LookAt (newTargetPosition);
		} else if (Memory.ReplayCamera == 5) {
			// Mode 5 acts only on "_Track", "_Rockingham" and "_City"; on any other level the
			// camera is left where it was.
			if (Application.loadedLevelName == "_Track" || Application.loadedLevelName == "_Rockingham") {
				Camera.main.fieldOfView = 50f;

				newTargetPosition = target.position + (Vector3.up * height);
				// The camera is aimed before it is moved, so the rotation is based on the position
				// left from the previous frame.
				Camera.main.transform.LookAt (newTargetPosition);

				if (Memory.Lane == "Left") {
					// Stages 0 and 1 snap to fixed points. Stages 2 and 3 drift slowly, and stages
					// 4–7 ease toward points farther down the track. The left lane uses negative
					// x, and the right lane mirrors it.
					if (Stage == 0) {
						Camera.main.transform.position = new Vector3(-4.4f, 3.1f, -17.6f);

					}else if (Stage == 1){
						Camera.main.transform.position = new Vector3(0, 1.6f, 16.9f);

					}else if (Stage == 2){
						// The camera slides only while it is more than 2.5 ahead of the car in z.
						// With the car at z 10 it moves until its own z reaches 12.5, then stops.
						if (Camera.main.transform.position.z > target.transform.position.z + 2.5f)
							Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, new Vector3(-7.2f, 0.85f, target.transform.position.z - 1.5f), Time.deltaTime/1.5f);

					}else if (Stage == 3){
						// Time.deltaTime/1.5 is about 1.1% of the remaining distance per frame at
						// 60 frames per second.
						Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, new Vector3(-10f, 6f, -8f), Time.deltaTime/1.5f);

					}else if (Stage == 4){
						// 5*Time.deltaTime is about 8.3% per frame at 60 frames per second, so
						// these points are reached much faster.
						Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, new Vector3(0, 1.8f, 108.28f), 5f * Time.deltaTime);

					}else if (Stage == 5){
						Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, new Vector3(0, 4.35f, 400f), 5f * Time.deltaTime);

					}else if (Stage == 6){
						// Stages 6 and 7 ease toward the same point.
						Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, new Vector3(15f, 4.35f, 630f), 5f * Time.deltaTime);

					}else if (Stage == 7){
						Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, new Vector3(15f, 4.35f, 630f), 5f * Time.deltaTime);

					}
				}else {
					// These are the left-lane points with x negated.
					if (Stage == 0) {
						Camera.main.transform.position = new Vector3(4.4f, 3.1f, -17.6f);

					}else if (Stage == 1){
						Camera.main.transform.position = new Vector3(0, 1.6f, 16.9f);

					}else if (Stage == 2){
						if (Camera.main.transform.position.z > target.transform.position.z + 2.5f)
							Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, new Vector3(7.2f, 0.85f, target.transform.position.z - 1.5f), Time.deltaTime/1.5f);

					}else if (Stage == 3){
						Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, new Vector3(10f, 6f, -8f), Time.deltaTime/1.5f);
					}else if (Stage == 4){
						Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, new Vector3(0, 1.8f, 108.28f), 5f * Time.deltaTime);
					}else if (Stage == 5){
						Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, new Vector3(0, 4.35f, 400f), 5f * Time.deltaTime);
					}else if (Stage == 6){
						Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, new Vector3(-15f, 4.35f, 630f), 5f * Time.deltaTime);
					}else if (Stage == 7){
						Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, new Vector3(-15f, 4.35f, 630f), 5f * Time.deltaTime);
					}
				}

			}else if (Memory.ReplayCamera == 5 && Application.loadedLevelName == "_City") {
				// "_City" uses the same stages, except that stage 2 aims 1.5 up and 2.5 behind the
				// car, stage 3 sits at x ∓8 and stage 6 at x ±10.
				Camera.main.fieldOfView = 50f;
				newTargetPosition = target.position + (Vector3.up * height);
				Camera.main.transform.LookAt(newTargetPosition);
				if (Memory.Lane == "Left") {
					if (Stage == 0) {
						Camera.main.transform.position = new Vector3(-4.4f, 3.1f, -17.6f);

					}else if (Stage == 1){
						Camera.main.transform.position = new Vector3(0, 1.6f, 16.9f);

					}else if (Stage == 2){
						if (Camera.main.transform.position.z > target.transform.position.z + 2.5f)
							Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, new Vector3(-7.2f, 1.5f, target.transform.position.z - 2.5f), Time.deltaTime/1.5f);

					}else if (Stage == 3){
						Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, new Vector3(-8f, 6f, -8f), Time.deltaTime/1.5f);
					}
					else if (Stage == 4){
						Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, new Vector3(0, 1.8f, 108.28f), 5f * Time.deltaTime);
					}else if (Stage == 5){
						Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, new Vector3(0, 4.35f, 400f), 5f * Time.deltaTime);
					}else if (Stage == 6){
						Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, new Vector3(10f, 4.35f, 630f), 5f * Time.deltaTime);
					}else if (Stage == 7){
						Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, new Vector3(15f, 4.35f, 630), 5f * Time.deltaTime);
					}
				}else {
					if (Stage == 0) {
						Camera.main.transform.position = new Vector3(4.4f, 3.1f, -17.6f);

					}else if (Stage == 1){
						Camera.main.transform.position = new Vector3(0, 1.6f, 16.9f);

					}else if (Stage == 2){
						if (Camera.main.transform.position.z > target.transform.position.z + 2.5f)
							Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, new Vector3(7.2f, 1.5f, target.transform.position.z - 2.5f), Time.deltaTime/1.5f);

					}else if (Stage == 3){
						Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, new Vector3(8f, 6f, -8f), Time.deltaTime/1.5f);
					}else if (Stage == 4){
						Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, new Vector3(0, 1.8f, 108.28f), 5f * Time.deltaTime);
					}else if (Stage == 5){
						Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, new Vector3(0, 4.35f, 400f), 5f * Time.deltaTime);
					}else if (Stage == 6){
						Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, new Vector3(-10f, 4.35f, 630f), 5f * Time.deltaTime);
					}else if (Stage == 7){
						Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, new Vector3(-15f, 4.35f, 630), 5f * Time.deltaTime);
					}
				}
			}
		}
	} else {
		// Live play always uses the full viewport, which undoes the replay strip.
		Camera.main.rect = new Rect (0, 0, 1f, 1f);
		// Mode 1 is the only branch that returns early when target is missing.
		if (Memory.CameraView == 1) {
			if (!target) {
				return;
			}
			if (CameraMoveIn < 5f) {
				CameraMoveIn = CameraMoveIn + (Time.deltaTime / 2);
			}

			float MyVelocity = Mathf.Clamp01 (target.root.GetComponent<Rigidbody> ().velocity.magnitude / 70f);
			Camera.main.fieldOfView = Mathf.Lerp (Camera.main.fieldOfView, Mathf.Lerp (55f, 110f, MyVelocity), Time.deltaTime);
			float TargetYangle = target.eulerAngles.y;
			float CamYangle = Camera.main.transform.eulerAngles.y;
			// During warm-up the camera yaw chases the car's yaw at 10*Time.deltaTime; after
			// warm-up it chases at Time.deltaTime.
			if (CameraMoveIn < 5f) {
				CamYangle = Mathf.LerpAngle (CamYangle, TargetYangle, 10 * Time.deltaTime);
			} else {
				CamYangle = Mathf.LerpAngle (CamYangle, TargetYangle, Time.deltaTime);
			}
			// Adding 180 turns the smoothed heading around, so EulerAngle*forward*7 is a point 7
			// behind the car.
			Quaternion EulerAngle = Quaternion.Euler (0, CamYangle + 180f, 0); 

			// Forward speed above 1 ends warm-up at once.
			if (target.root.GetComponent<Rigidbody> ().velocity.z > 1f) {
				CameraMoveIn = 5f;
			}

			// Vector3.Lerp clamps its fraction, so at a timer of 0 the camera stays put, at 1.5 it
			// moves halfway each frame, and from 3 upward it snaps to the goal. After warm-up only
			// the yaw smoothing is left.
			Camera.main.transform.position = Vector3.Lerp (Camera.main.transform.position, target.position + new Vector3 (0, 2, 0) + EulerAngle * Vector3.forward * 7f, CameraMoveIn/3);

			newTargetPosition = target.position + (Vector3.up * height);
			Camera.main.transform.LookAt (newTargetPosition);
		}else if (Memory.CameraView == 2){
			float MyVelocity = Mathf.Clamp01 (target.root.GetComponent<Rigidbody> ().velocity.magnitude / 70f);
			Camera.main.fieldOfView = Mathf.Lerp (Camera.main.fieldOfView, Mathf.Lerp (55f, 110f, MyVelocity), Time.deltaTime);
			newTargetPosition = target.position + (Vector3.up * height);
			newPosition = newTargetPosition - new Vector3(0, 0, 12f);
			newPosition.y = newTargetPosition.y + 7 - Mathf.Lerp (0, 5, MyVelocity);
			Camera.main.transform.position = newPosition;
			Camera.main.transform.LookAt (newTargetPosition);		
		}else if (Memory.CameraView == 3){
			Camera.main.transform.position = DriverSeatCamera.transform.position;
			Camera.main.transform.rotation = DriverSeatCamera.transform.rotation;
			Camera.main.fieldOfView = DriverSeatCamera.GetComponent<Camera> ().fieldOfView;
			Camera.main.nearClipPlane = DriverSeatCamera.GetComponent<Camera> ().nearClipPlane;
			Camera.main.farClipPlane = DriverSeatCamera.GetComponent<Camera> ().farClipPlane;
		}else if (Memory.CameraView == 4){
			float MyVelocity = Mathf.Clamp (target.root.GetComponent<Rigidbody>().velocity.magnitude / 86, 0.143f, 1f);

			if (target.root.GetComponent<Rigidbody>().velocity.magnitude < 10f) {
				Camera.main.fieldOfView = 55f;
			} else {
				Camera.main.fieldOfView = Mathf.Lerp (Camera.main.fieldOfView, Mathf.Lerp (55f, 80f, MyVelocity), Time.deltaTime);
			}
			newTargetPosition = target.position + (Vector3.up * height + 4f * Vector3.forward * (1.0f - MyVelocity));
			if (Application.loadedLevelName == "_Track" || Application.loadedLevelName == "_Rockingham") {
				if (transform.position.x > 0f) {
					newPosition = newTargetPosition + new Vector3 (Mathf.Lerp (2f, 4f, MyVelocity), 2f, Mathf.Lerp (6f, -12f, MyVelocity));
				} else {
					newPosition = newTargetPosition + new Vector3 (Mathf.Lerp (-2f, -4f, MyVelocity), 2f, Mathf.Lerp (6f, -12f, MyVelocity));
				}
			} else {
				if (transform.position.x > 0f) {
					newPosition = newTargetPosition + new Vector3 (2f, 2f, Mathf.Lerp (6f, -12f, MyVelocity));
				}else {
					newPosition = newTargetPosition + new Vector3 (-2f, 2f, Mathf.Lerp (6f, -12f, MyVelocity));
				}
			}
			Camera.main.transform.position = newPosition;
			Camera.main.transform.LookAt (newTargetPosition);
		}else if (Memory.CameraView == 5){
			Camera.main.fieldOfView = 65f;
			Camera.main.transform.position = transform.position + transform.up * 2 + transform.forward * 1f;
			Camera.main.transform.LookAt(transform.position + transform.forward * 5f);
		}else {
			RenderSettings.fog = false;
			Camera.main.farClipPlane = 10000f;

			if (Application.loadedLevelName == "_City") {
				// GetComponent by name returns a Component, so it is cast to Behaviour to reach
				// enabled; the null check covers a camera without that component.
				Behaviour halo = (Behaviour)Camera.main.GetComponent ("FlareLayer");
				if (halo != null) {
					halo.enabled = false;
				}
			}
		}
	}
}
}
