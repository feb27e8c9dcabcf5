/*
 * Holds the driving, tuning, visual, audio and network state of a Photon-networked car and sets it
 * up when the object loads. Awake clears the engine-failure flags and, in the "_Garage" scene,
 * starts with the brake on. Start then caches sibling components and records each wheel's stock
 * position by name. It calls BuildCar, copies the garage IDs from Memory, and picks the boost ramp
 * from one character of VehicleID. It also sets the steering feel by scene and platform and
 * publishes the wheel transforms to static fields. OnCollisionEnter spawns spark prefabs where a
 * fast collision touches a wall or track surface.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.Vehicles.Car;
using TMPro;

namespace PELLANOR.WheelController3D
{
	public partial class Vehicle : Photon.MonoBehaviour
	{
		/// The wheels of the vehicle.
		[SerializeField] public List<_WheelsX> wheels;

		public float maxSteeringAngle2 = 25.0f;

		public float minSteeringAngle = 15.0f;

		///////////////////////////////////////////////
		// Texture and Shader
		///////////////////////////////////////////////
		private Shader Sticker1;
		private Shader Sticker2;
		private Material WindowStickersMaterial;
		// TextMeshPro Font Asset file
		private TMP_FontAsset WindowStickersFont;

		///////////////////////////////////////////////
		// Local Variables
		///////////////////////////////////////////////
		private float xAxis;
		private float RearWheelPowerFactor;
		[HideInInspector] public float velocity;

		public float maxMotorTorque;

        public float maxBrakeTorque;

        public float antiRollBarForce;

		private int BrakeForce;

		/// <summary>
		/// Filled in Start with every active WheelController on this object and its children, and
		/// only read there to capture stock wheel positions.
		/// </summary>
		private WheelController[] wcs;

		public bool Throttle = false;
		public bool Brake = false;
		public bool Reverse = false; 

		public bool Purge = false;
		public bool ShiftUp = false;
		public bool ShiftDown = false;
		public float steerInput = 0;

		private string[] ReadLine;
		private float timeLeft;
		public float TirePressure;

		private RaycastHit hit;

		private float Gear1;
		private float Gear2;
		private float Gear3;
		private float Gear4;
		private float Gear5;
		private float Gear6;

		private float Gear12Drop;
		private float Gear23Drop;
		private float Gear34Drop;
		private float Gear45Drop;
		private float Gear56Drop;

		public int Gear;

		private int GearCount = 0;

		private int StallRPM;
		private int LaunchRPM;
		private int LimitRPM;
		public int ShiftRPM;

		public float Boost = 0f;

		public float TireTemp = 0f;

		private float ThrottleTimer = 0f;

		public bool LineLock;
		public bool TransBrake;
		public bool DeployChute;

		public float TransBrakeDelay;

		private GameObject wheelfrontL;
		private GameObject wheelfrontR;
		private GameObject wheelrearL;
		private GameObject wheelrearR;
		private GameObject tirerearL;
		private GameObject tirerearR;

		public Transform VisualFrontLeft;
		public Transform VisualFrontRight;
		public Transform VisualRearLeft;
		public Transform VisualRearRight;
		/// <summary>
		/// These statics are shared by every Vehicle instance, and each Start overwrites them. They
		/// end up pointing at the visual wheels of whichever vehicle started last.
		/// </summary>
		public static Transform CameraFrontLeft;
		public static Transform CameraFrontRight;
		public static Transform CameraRearLeft;
		public static Transform CameraRearRight;
		public GameObject WheelieBar;
		private Texture2D wheeltexture;
		private Texture2D tiretexture;

		public bool ShowLineLock;
		public bool ShowTirePressure;
		public bool ShowTirePressureDown;
		public bool ShowTirePressureUp;
		public bool ShowTransBrake;
		public bool ShowChute;
		public bool ShiftLightOn;

		private bool Spooling = false;
		private bool OnLimiter = false;

		public bool BlownEngine;
		public bool HasBlownEngine;
		private float BlownEngineCount;

		public bool LostTraction;
		private bool LostTractionOnce;
		private float LostTractionTimer;

		public float VehicleSpeed;

		///////////////////////////////////////////////
		//VisualParts
		///////////////////////////////////////////////
		public bool RebuildCar;
		public bool InstallNewWing;

		public AudioSource Idle_Sound;
		public AudioSource Burnout_Sound;
		public AudioSource Engine_Sound;
		public AudioSource Decelerate_Sound;
		public AudioSource EngineBoost_Sound;
		public AudioSource Explode_Sound;
		public AudioSource Backfire_Sound;
		private float AudioFade = 0;
		private float BoostVolume;

		private GameObject BoostMesh;
		private GameObject Hood;
		private GameObject Scoop;
		private GameObject Wing;
		private GameObject Wheelie;
		private GameObject Engine;
		private GameObject Headers;
		private GameObject Headers2;
		private GameObject Cage;
		private GameObject Chute;
		private GameObject LicensePlate;
		private GameObject BurnoutSmokeL;
		private GameObject BurnoutSmokeR;
		private GameObject Sparks;
		private GameObject Dashboard;
		private GameObject Driver;
		private GameObject NitrousPurgeL;
		private GameObject NitrousPurgeR;
		private GameObject FireL1;
		private GameObject FireL2;
		private GameObject FireL3;
		private GameObject FireL4;
		private GameObject FireR1;
		private GameObject FireR2;
		private GameObject FireR3;
		private GameObject FireR4;
		private int ExhaustFlameState;
		private GameObject FireBall;
		private float BackfireCounter;

		/// <summary>
		/// Captured once in Start from the local positions of the wheel controllers with matching
		/// names. A wheel whose name never matches leaves its field at Vector3.zero.
		/// </summary>
		private Vector3 WheelFrontLPositionStock;
		private Vector3 WheelFrontRPositionStock;
		private Vector3 WheelRearLPositionStock;
		private Vector3 WheelRearRPositionStock;

		private Vector3 WheelFrontLPosition;
		private Vector3 WheelFrontRPosition;
		private Vector3 WheelRearLPosition;
		private Vector3 WheelRearRPosition;

		public Transform ChuteLocation;
		public Transform WheelieLocation;

		private Transform FireL1Location;
		private Transform FireL2Location;
		private Transform FireL3Location;
		private Transform FireL4Location;
		private Transform FireR1Location;
		private Transform FireR2Location;
		private Transform FireR3Location;
		private Transform FireR4Location;

		public Transform NitrousLeftLocation;
		public Transform NitrousRightLocation;

		public Renderer hLights;
		public Renderer brakeLights;
		public Renderer revLights;

		public GameObject BrakeLights;
		private float rotation = 0.0f;

		private float EngineRockTimer;

		public GameObject WindowStickers;

		public TextMesh ClassLeft;
		public TextMesh ClassRight;
		public TextMesh ClassFront;
		public TextMesh NameLeft;
		public TextMesh NameRight;

		public GameObject WindowStickersPro;

		public TextMeshPro ClassLeftTMPro;
		public TextMeshPro ClassRightTMPro;
		public TextMeshPro ClassFrontTMPro;
		public TextMeshPro RearStickerTMPro;
		public TextMeshPro NameLeftTMPro;
		public TextMeshPro NameRightTMPro;
		private TextMeshPro LicensePlateTMPro;

		///////////////////////////////////////////////
		// Script Variables
		///////////////////////////////////////////////
		public string VehicleID = string.Empty; // Vehicle String
		public string PaintID = string.Empty; // Paint String

		private int hpnew = 250;

		private int tqnew = 350;

		private int rpmnew = 5000;

		private int DynoHorsepower = 4000;

		private int HorsepowerCapacity = 500;
		private float HorsepowerCapacityMod = 1;
		private float RearGear = 1;
		private float GearRatio = 1;
		private float Tune = 1;
		private float Fuel = 1;
		private float Weight = 1;

		public float EngineRPM = 1000;
		private int EngineRPMTire = 1000;

		public float EffectiveBoost = 1;

		private float BoostRamp = 1;



		public float SteerDeadZone = 0.1f;
		public float SteeringSensitivity = 2;
		public float maxSteeringAngle = 28;

        public string UserName = string.Empty;
		private string SideWindowSticker = string.Empty;
		private string RearSticker = string.Empty;
		public string Lane = "Left";


		///////////////////////////////////////////////
		// Script Miscellaneous
		///////////////////////////////////////////////
		private UnityEngine.Vector3 RigidBodyVelocity = UnityEngine.Vector3.zero; // Current velocity of the rigidbody
		private Vector3 PrevPosition = Vector3.zero; // Previous position of the car in the scene

		private DriverInput driverInput;
		private Rigidbody rigidBody;

		[SerializeField]
		private UnityStandardAssets.Vehicles.Car.WheelEffects[] m_WheelEffects = new UnityStandardAssets.Vehicles.Car.WheelEffects[2];

		private CarCamera carCamera;
		private Dashboard dashBoard;

		private ThirdPersonNetwork thirdPersonNetwork;

		private CenterOfMass centerOfMass;
		private string PlateID = "000-000";
		private int Horsepower = 250;
		
		private bool InspectionFail = false;
		private bool DoingBurnout;
		
		private int Class = 0;
		
		public float DialIn = 0;

		public int CompType;

		private int AutoPilotStage;
		private float AutoPilotTime;

		private float PurgeCount;
		/// <summary>
		/// Set to true in Start when the Photon view is owned locally. Nothing here sets it back to
		/// false.
		/// </summary>
		public bool isMine;
		private float DelayBox;
		private bool DeadStop;
		private float DeadStopTimer;
		private float PowerRampTime;
		
		public Vehicle()
		{
		}

		private void Awake()
		{
			// In the garage the car starts held on the brake with no throttle, so it does not roll
			// while parked.
			if (Application.loadedLevelName == "_Garage")
            {
				Brake = true;
				Throttle = false;
            }

			// Runs on every wake, so a reloaded car never inherits a blown engine or a throttle
			// timer from an earlier life.
			BlownEngineCount = 0;
			BlownEngine = false;
			HasBlownEngine = false;
			ThrottleTimer = 0;
		}


		// initialize the values of important variables and objects
		private void Start()
		{
			// GetComponent returns null when a component is absent, so each of these fields may be
			// null if the prefab lacks that script.
			wcs = GetComponentsInChildren<WheelController>();
			driverInput = GetComponent<DriverInput>();
			rigidBody = GetComponent<Rigidbody>();
			carCamera = GetComponent<CarCamera>();
			dashBoard = GetComponent<Dashboard>();
			thirdPersonNetwork = GetComponent<ThirdPersonNetwork>();
			centerOfMass = GetComponent<CenterOfMass>();

			foreach (var wc in wcs)
			{
				// Names must match exactly, and a controller with any other name is ignored. If
				// two controllers share a name, the later one in the array wins.
				if (wc.name == "FrontLeft")
				{
					WheelFrontLPositionStock = wc.transform.localPosition;
				}
				if (wc.name == "FrontRight")
				{
					WheelFrontRPositionStock = wc.transform.localPosition;
				}
				if (wc.name == "RearLeft")
				{
					WheelRearLPositionStock = wc.transform.localPosition;
				}
				if (wc.name == "RearRight")
				{
					WheelRearRPositionStock = wc.transform.localPosition;
				}
			}

			DeployChute = false;
			ShowChute = false;

			// BuildCar runs here, before the garage branch below copies VehicleID and PaintID from
			// Memory.
			BuildCar();

			if (Application.loadedLevelName == "_Garage")
            {
				VehicleID = Memory.VehicleID;
				PaintID = Memory.PaintID;
			}

            TireTemp = 0;
			Memory.TireTemp = TireTemp;

			LineLock = false;

			TransBrake = false;

			TransBrakeDelay = 0;

			// The character at index 95 of VehicleID selects the boost ramp. VehicleID must be at
			// least 96 characters long, or Substring throws ArgumentOutOfRangeException. For
			// example, '1', '2' or '9' give BoostRamp 0.7 with Boost starting at 30, while '3' or
			// '4' give 30 and '7' or '8' give 80. '5' gives 1.5, '6' gives 2.5, and any other
			// character gives 0.
			if (VehicleID.Substring(95, 1) == "1" || VehicleID.Substring(95, 1) == "2" || VehicleID.Substring(95, 1) == "9")
			{
				BoostRamp = .7f;
				Boost = 30;
			}
            else if (VehicleID.Substring(95, 1) == "3" || VehicleID.Substring(95, 1) == "4")
            {
                BoostRamp = 30;
            }
            else if (VehicleID.Substring(95, 1) == "7" || VehicleID.Substring(95, 1) == "8")
            {
                BoostRamp = 80;
            }
            else if (VehicleID.Substring(95, 1) == "5")
            {
                BoostRamp = 1.5f;
            }
            else if (VehicleID.Substring(95, 1) == "6")
            {
                BoostRamp = 2.5f;
            }
            else
            {
                BoostRamp = 0;
            }

			// Vehicle Value 3 or 4 is a TURBO(s)
            if (VehicleID.Substring(95, 1) == "3" || VehicleID.Substring(95, 1) == "4")
            {
                // The "as AudioClip" cast yields null when the resource is missing or is not a
                // clip, which leaves Idle_Sound without a clip.
                Idle_Sound.clip = Resources.Load("Sound/Garage-Turbo1") as AudioClip;
            }

			var dopplerLevel = .25f;
			// FindObjectsOfTypeAll returns every loaded AudioSource, including inactive ones and
			// those on other objects. The 0.25 doppler level therefore applies across the scene,
			// not just to this car.
			foreach(AudioSource Sound in Resources.FindObjectsOfTypeAll(typeof(AudioSource)))
			{
				Sound.dopplerLevel = dopplerLevel;
			}

			// There are three steering profiles. The garage without AR uses dead zone 0.2,
			// sensitivity 0.5 and max angle 15. Android and iOS use 0.1, 1 and 28, and every other
			// platform uses 0.1, 2 and 28, matching the field defaults.
			if (Application.loadedLevelName == "_Garage" && !Memory.AREnabled)
			{
				SteerDeadZone = 0.2f;
				SteeringSensitivity = 0.5f;
				maxSteeringAngle = 15f;
			}
			else if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
			{
				SteerDeadZone = 0.1f;
				SteeringSensitivity = 1f;
				maxSteeringAngle = 28;
			}
			else
			{
				SteerDeadZone = 0.1f;
				SteeringSensitivity = 2;
				maxSteeringAngle = 28;
			}

			if (photonView.isMine == true)
			{
				isMine = true;
				// The value is truncated toward zero at three decimals, for example 0.51789
				// becomes 517.89, then 517, then 0.517, and -0.51789 becomes -0.517. It is only
				// copied for the locally owned car, so remote cars keep the default of 0.
				DelayBox = (float)(Math.Truncate(Memory.DelayBox * 1000d) / 1000d);
			}

			CameraFrontLeft = VisualFrontLeft;
			CameraFrontRight = VisualFrontRight;
			CameraRearLeft = VisualRearLeft;
			CameraRearRight = VisualRearRight;
		}


		/// <summary>
		/// A collision counts only when the stored speed exceeds 15. Each contact that hits an
		/// object named "Wall" spawns one spark, and each contact on an object tagged
		/// "TrackSurface" spawns another, so a contact matching both spawns two. All sparks from
		/// one collision are placed at the first contact point, not at the matching contact.
		/// </summary>
		void OnCollisionEnter(Collision collision)
		{
			if (RigidBodyVelocity.magnitude > 15)
			{
				foreach (ContactPoint contactPoint in collision.contacts)
				{
					if (contactPoint.otherCollider.name == "Wall")
					{
						// Prepare to add sparks at collision time. 
						ContactPoint contact = collision.contacts[0];
						// Turns the prefab so that its -Z axis lines up with the contact normal.
						Quaternion rotation = Quaternion.FromToRotation(-Vector3.forward, contact.normal);
						Vector3 position = contact.point;

						// Add sparks.
						Sparks = Instantiate(Resources.Load("Spark"), position, rotation) as GameObject;
						Sparks.name = "SparksL";
						// Parenting to the car makes the sparks travel with the vehicle instead of
						// staying where the hit happened.
						Sparks.transform.parent = gameObject.transform;
					}
					if (contactPoint.otherCollider.tag == "TrackSurface")
                    {
						// Prepare to add sparks at collision time. 
						ContactPoint contact = collision.contacts[0];
						Quaternion rotation = Quaternion.FromToRotation(-Vector3.forward, contact.normal);
						Vector3 position = contact.point;

						// Add sparks.
						Sparks = Instantiate(Resources.Load("Spark"), position, rotation) as GameObject;
						Sparks.name = "SparksL";
						Sparks.transform.parent = gameObject.transform;
					}
				}
			}
		}

	}
}
