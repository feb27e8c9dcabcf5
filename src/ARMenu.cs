/*
 * Lets the user place, rotate and scale the level geometry in AR while Memory.ARSetup is set.
 * OnGUI draws a crosshair, instructions, a scene-dependent proceed button and two slider strips
 * whose drags set rotation and scale. Update turns taps in the screen centre into raycasts against
 * detected planes, realigns the AR controller to the hit point and saves the result to PlayerPrefs
 * under Garage or Track keys. It also pushes changed slider values to the controller and saves
 * them. OnEnable replays the saved values through ReadLastPosition, and both placement and restore
 * set Garage.DestroyTheCar.
 */
using UnityEngine;

public class ARMenu : UnityARInterface.ARBase {
	/// <summary>
	/// Loaded lazily in OnGUI, where the frame that loads it returns without drawing; while the
	/// load yields null, nothing is drawn.
	/// </summary>
	private GUISkin gSkin;
	public Texture2D HorizontalThumb;
	public Texture2D VerticalThumb;
	[SerializeField]
	private GameObject m_LevelGeometry;
	[SerializeField]
	private GUISkin m_GuiSkin;

	/// <summary>
	/// Slider thumb positions as fractions of screen width and height; the starting mouseX of 100
	/// puts the horizontal thumb far past the right edge until a drag or ReadLastPosition sets it.
	/// </summary>
	private float mouseX = 100.0f;
	private float mouseY = 0.5f;
	private UnityARInterface.ARController m_ARController;
	private float m_RotationAngle;
	/// <summary>
	/// Each value and its Old copy let Update detect a slider change and write PlayerPrefs and the
	/// controller only on that frame.
	/// </summary>
	private float rotation = 0.0f;
	private float rotationOld = 0.0f;

	private float scale = 10.0f;
	private float scaleOld = 10.0f;

	void OnEnable() {
		// With no controller, nothing is restored and Update returns at once, so the sliders and
		// taps have no effect.
		m_ARController = GetFirstEnabledControllerInChildren();
		if( m_ARController != null && m_ARController.enabled )
		{
			// load current position saved
			ReadLastPosition();
		}
	}

	void OnGUI() {
		if (gSkin == null) {
			gSkin = (GUISkin)Resources.Load ("GUI_AR") as GUISkin;
			return;
		} else {
			GUI.skin = gSkin;
			GUI.depth = 3;
			// Font sizes are reapplied every GUI pass so they follow Header.GetScaledFontSize.
			gSkin.GetStyle ("AnalysisBody").fontSize = Header.GetScaledFontSize (20);
			gSkin.GetStyle ("PartsButton").fontSize = Header.GetScaledFontSize (16);
		}

		if (Memory.ARSetup) {
			GUI.Label (new Rect (0.535f * Screen.width - 0.025f * Screen.width, 0.5f * Screen.height - 0.025f * Screen.height, 0.05f * Screen.width, 0.05f * Screen.width), "", "CrossHair");
			GUI.Label (new Rect (0.0f * Screen.width, 0.0f * Screen.height, Screen.width, 0.120f * Screen.height), "", "Black");
			GUI.Label (new Rect (0.095f * Screen.width, 0.010f * Screen.height, 0.70f * Screen.width, 0.2f * Screen.height), "Focus On A Flat Object And Tap The CrossHair. Verify Placement From Several\nAngles Then Proceed To The Next Screen And Prepare To Burn Some Rubber!", "AnalysisBody");
			if (Application.loadedLevelName == "_Garage") {
				if (GUI.Button (new Rect (0.8f * Screen.width, 0.025f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Test Drive >>", "PartsButton")) {
					Memory.ARSetup = false;
				}
			} else 
			if (Application.loadedLevelName == "_Track" || 
				Application.loadedLevelName == "_Rockingham" || 
				Application.loadedLevelName == "_City") {
				if (GUI.Button (new Rect (0.8f * Screen.width, 0.025f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Race >>", "PartsButton")) {
					Memory.ARSetup = false;
				}
			}
			// Holding the bottom strip maps touch x to rotation = 180 - 400 * x. The strip spans
			// 0.08 to 0.99 of the width, giving about 148 down to -216 degrees; the centre, 0.5,
			// gives -20.
			if (GUI.RepeatButton (new Rect (0.080f * Screen.width, 0.865f * Screen.height, 0.91f * Screen.width, 0.135f * Screen.height), "", "Black")) {
				mouseX = Event.current.mousePosition.x / Screen.width;
				rotation = -mouseX * 400.0f + 180.0f;
			}
			GUI.Label (new Rect (0.080f * Screen.width, 0.9f * Screen.height, 0.91f * Screen.width, 0.080f * Screen.height), "", "ARRotation");
			GUI.Label (new Rect (0.0f * Screen.width, 0.0f * Screen.height, 0.090f * Screen.width + Memory.OffsetLeft, 1.0f * Screen.height), "", "Black");
			// Holding the left strip maps touch y, measured from the top, to scale = 30 * y. The
			// strip spans 0.1 to 0.9 of the height, so scale runs from 3 to 27, and mid-screen
			// gives 15.
			if (GUI.RepeatButton (new Rect (0.0f * Screen.width, 0.1f * Screen.height, 0.090f * Screen.width + Memory.OffsetLeft, 0.8f * Screen.height), "", "Black")) {
				mouseY = Event.current.mousePosition.y / Screen.height;
				scale = mouseY * 30.0f;
			}
			GUI.Label (new Rect (Memory.OffsetLeft + 0.01f * Screen.width, 0.120f * Screen.height, 0.10f * Screen.height, 0.760f * Screen.height), "", "ARScale");
			// Thumbs are centred on the stored fractions, which ReadLastPosition derives back from
			// saved values.
			GUI.DrawTexture (new Rect (mouseX * Screen.width - 0.010f * Screen.width, 0.860f * Screen.height, 0.020f * Screen.width, 0.020f * Screen.width), HorizontalThumb);
			GUI.DrawTexture (new Rect (Memory.OffsetLeft + 0.070f * Screen.width, mouseY * Screen.height - 0.010f * Screen.width, 0.020f * Screen.width, 0.020f * Screen.width), VerticalThumb);
		}
	}

	/// <summary>
	/// Updates the game object's transform from the ARMenu. This is called once per frame.
	/// </summary>
	void Update() 
	{
		if( m_ARController == null ) 
		{
			// anchor placement, etc handled by ARController component
			return;
		}

		if (Memory.ARSetup) {
			if (Input.GetMouseButton (0)) {
				// Only presses inside the central box from 25% to 75% on both axes place the
				// geometry, so drags on the edge sliders do not.
				if (Input.mousePosition.x > (0.25f * Screen.width)) {
					if (Input.mousePosition.x < (0.75f * Screen.width)) {
						if (Input.mousePosition.y > (0.25f * Screen.height)) {
							if (Input.mousePosition.y < (0.75f * Screen.height)) {
								// set the pointOfInterest based on raycasting hits with detected planes
								Camera camera = GetCamera();
								Ray ray = camera.ScreenPointToRay(Input.mousePosition);
								int lyrCnt = GetComponent<UnityARInterface.ARPlaneVisualizer>().planeLayer;
								// Turns the layer index into a bit mask, e.g. layer 8 becomes 256,
								// so the ray hits only that layer.
								var layer = 1 << lyrCnt;
								RaycastHit hit;
								if ( Physics.Raycast(ray, out hit, float.MaxValue, layer) &&
									m_ARController != null ) 
								{
									// The point of interest and the hit point are both saved below
									// so ReadLastPosition can repeat this same pair of calls.
									m_ARController.pointOfInterest = m_LevelGeometry.transform.position;

									// now re-orient world to proposed point of interest
									m_ARController.AlignWithPointOfInterest(hit.point);

									// lastly, save position values to player prefs
									if (Application.loadedLevelName == "_Garage") {
										PlayerPrefs.SetFloat ("ARXPosGarage", m_LevelGeometry.transform.position.x);
										PlayerPrefs.SetFloat ("ARYPosGarage", m_LevelGeometry.transform.position.y);
										PlayerPrefs.SetFloat ("ARZPosGarage", m_LevelGeometry.transform.position.z);

										PlayerPrefs.SetFloat ("ARXHitGarage", hit.point.x);
										PlayerPrefs.SetFloat ("ARYHitGarage", hit.point.y);
										PlayerPrefs.SetFloat ("ARZHitGarage", hit.point.z);
									
									} else {
										PlayerPrefs.SetFloat ("ARXPosTrack", m_LevelGeometry.transform.position.x);
										PlayerPrefs.SetFloat ("ARYPosTrack", m_LevelGeometry.transform.position.y);
										PlayerPrefs.SetFloat ("ARZPosTrack", m_LevelGeometry.transform.position.z);

										PlayerPrefs.SetFloat ("ARXHitTrack", hit.point.x);
										PlayerPrefs.SetFloat ("ARYHitTrack", hit.point.y);
										PlayerPrefs.SetFloat ("ARZHitTrack", hit.point.z);
									}

									Garage.DestroyTheCar = true;
								}
							}
						}
					}
				}
			}

			// Runs every frame during setup, but stores and applies scale only after the slider
			// moved.
			if (scale != scaleOld) {
				if (Application.loadedLevelName == "_Garage") {
					PlayerPrefs.SetFloat ("ARScaleGarage", scale);
				} else {
					PlayerPrefs.SetFloat ("ARScaleTrack", scale);
				}
				m_ARController.scale = scale;
				scaleOld = scale;
			}

			if (rotation != rotationOld) {
				if (Application.loadedLevelName == "_Garage") {
					PlayerPrefs.SetFloat ("ARRotationGarage", rotation);
				} else {
					PlayerPrefs.SetFloat ("ARRotationTrack", rotation);
				}
				// Rotation is about the world up axis, in degrees.
				m_ARController.rotation = Quaternion.AngleAxis (rotation, Vector3.up);
				m_RotationAngle = rotation;
				rotationOld = rotation;
			}

		}
	}
		
	private void ReadLastPosition()
	{
		Camera camera = GetCamera();
		if (Application.loadedLevelName == "_Garage") {

			// With no saved values the position and hit fall back to the origin, and scale to 10,
			// matching the field's start value.
			m_ARController.pointOfInterest = new Vector3 (
				PlayerPrefs.GetFloat ("ARXPosGarage", 0.0f), 
				PlayerPrefs.GetFloat ("ARYPosGarage", 0.0f), 
				PlayerPrefs.GetFloat ("ARZPosGarage", 0.0f));

			m_ARController.AlignWithPointOfInterest (new Vector3 (
				PlayerPrefs.GetFloat ("ARXHitGarage", 0.0f), 
				PlayerPrefs.GetFloat ("ARYHitGarage", 0.0f), 
				PlayerPrefs.GetFloat ("ARZHitGarage", 0.0f)));

			m_ARController.scale = PlayerPrefs.GetFloat ("ARScaleGarage", 10.0f);
			// The restored angle goes into m_RotationAngle, the slider position and the
			// controller rotation.
			m_RotationAngle = PlayerPrefs.GetFloat ("ARRotationGarage", 0.0f);

		} else {

			m_ARController.pointOfInterest = new Vector3 (
				PlayerPrefs.GetFloat ("ARXPosTrack", 0.0f), 
				PlayerPrefs.GetFloat ("ARYPosTrack", 0.0f), 
				PlayerPrefs.GetFloat ("ARZPosTrack", 0.0f));

			m_ARController.AlignWithPointOfInterest (new Vector3 (
				PlayerPrefs.GetFloat ("ARXHitTrack", 0.0f), 
				PlayerPrefs.GetFloat ("ARYHitTrack", 0.0f), 
				PlayerPrefs.GetFloat ("ARZHitTrack", 0.0f)));
			m_ARController.scale = PlayerPrefs.GetFloat ("ARScaleTrack", 10.0f);
			m_RotationAngle = PlayerPrefs.GetFloat ("ARRotationTrack", 0.0f);
		}

		// Inverts the slider formulas so the thumbs match the restored values: an angle of 20
		// gives mouseX = 160 / 400 = 0.4, and a scale of 10 gives mouseY of about 0.333.
		mouseX = (180.0f - m_RotationAngle) / (400.0f);
		m_ARController.rotation = Quaternion.AngleAxis (m_RotationAngle, Vector3.up);
		mouseY = m_ARController.scale / (30.0f);
		Garage.DestroyTheCar = true;
	}

}
