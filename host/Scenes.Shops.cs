// The garage scene's garage and shops: what Unity's _Garage scene holds for showing the car and the shop screens, and the car prefabs.
using System.Collections.Generic;
using System.Reflection;
using PELLANOR.WheelController3D;
using UnityEngine;
using UnityStandardAssets.Vehicles.Car;

namespace Host
{
	public static partial class Scenes
	{
		static void GarageShops()
		{
			// The orbit camera looks at the car on the spawn from the front left, below the roof line (Garage hides the roof above y 4).
			GameObject camera = MainCamera("Main Camera", typeof(aspect), typeof(GarageCameraControl), typeof(TBOrbit));
			camera.transform.position = new Vector3(-4f, 1.6f, 5f);
			camera.transform.rotation = Quaternion.LookRotation(new Vector3(4f, -1.1f, -5f));
			Obj("Directional Light", typeof(Light));
			Obj("Welding", typeof(WeldingLights));
			Garage garage = Obj("Garage", typeof(Garage)).GetComponent<Garage>();
			garage.Spawn = Obj("Spawn").transform;
			garage.Roof = Obj("Roof", typeof(MeshRenderer));
			Obj("GarageSounds", typeof(GarageSounds));
			GameObject menus = Obj("Menus", typeof(MainMenu), typeof(BodyMenu), typeof(ColorPicker), typeof(ChassisMenu), typeof(EngineMenu), typeof(TuneMenu));
			// The transmission setup's module slots (MainMenu shows them on ChassisTrans): a drop goes up to ChassisMenu.
			menus.GetComponent<MainMenu>().ChassisSetupShow = Child(menus, "ChassisSetupShow", typeof(DragDropSystem));
			// The uGUI colour picker that ChangeColor reads; nothing in the game shows it.
			GameObject picker = Obj("ColorPickerUI", typeof(ColorPickerUnityUI), typeof(ChangeColor));
			picker.GetComponent<ChangeColor>().ColorPickerToUse = picker.GetComponent<ColorPickerUnityUI>();
			picker.SetActive(false);
		}

		/// <summary>
		/// The car prefabs (NN/BaseLow, NN/BaseLowReal) that the garage and the tracks instantiate: one
		/// layout for every model number of MainMenu's lists (01 to 77).
		/// </summary>
		static void CarPrefabs()
		{
			for (int model = 1; model <= 77; model++)
			{
				foreach (string prefab in new[] { "/BaseLow", "/BaseLowReal" })
					Prefab(model.ToString("00") + prefab, Car);
				// The headers' exhaust tips, which Vehicle takes by child index for the flames (art is blank).
				foreach (string prefab in new[] { "/Headers0", "/Headers2", "/Headers3", "/Headers3Nitrous", "/Headers4", "/Headers5", "/HeadersFull0", "/HeadersFull2", "/HeadersFull3", "/HeadersFull4" })
					Prefab(model.ToString("00") + prefab, root => { for (int i = 0; i < 10; i++) Child(root, "Tip" + i); });
			}
		}

		/// <summary>
		/// A car: the scripts Vehicle gets from its own object, a 1500 kg body on four sprung wheels
		/// (a 2.8 m wheelbase, 1.6 m track) that stands on y = 0 with its origin on the ground, the
		/// visual wheels where the wheel controllers hold them, the body's hood ornament (Butterflies), and
		/// the "Stage" collider two levels down at the origin, as the lane beams expect.
		/// </summary>
		static void Car(GameObject root)
		{
			Rigidbody rigidbody = root.AddComponent<Rigidbody>();
			rigidbody.mass = 1500f;
			// Air and rolling drag: a coasting car slows, as the computer's burnout and back-up rely on.
			rigidbody.drag = 0.05f;
			root.AddComponent<PhotonView>();
			root.AddComponent<CenterOfMass>();
			root.AddComponent<PaintCar>();
			root.AddComponent<DriverInput>();
			root.AddComponent<Dashboard>();
			root.AddComponent<CarCamera>();
			root.AddComponent<ThirdPersonNetwork>();
			Vehicle vehicle = root.AddComponent<Vehicle>();
			vehicle.maxMotorTorque = 400f;
			vehicle.maxBrakeTorque = 3000f;
			vehicle.antiRollBarForce = 5000f;
			vehicle.wheels = new List<_WheelsX>();
			Transform[] visual = new Transform[4];
			WheelEffects[] effects = new WheelEffects[2];
			string[] names = { "FrontLeft", "FrontRight", "RearLeft", "RearRight" };
			for (int i = 0; i < 4; i++)
			{
				// The wheel hangs below its spring top: at rest the spring sits at a third of its travel.
				Vector3 at = new Vector3(i % 2 == 0 ? -0.8f : 0.8f, 0.55f, i < 2 ? 1.4f : -1.4f);
				GameObject wheel = Child(root, names[i], typeof(WheelController));
				wheel.transform.localPosition = at;
				vehicle.wheels.Add(new _WheelsX { wc = wheel.GetComponent<WheelController>(), steer = i < 2, power = i >= 2 });
				if (i >= 2)
					effects[i - 2] = wheel.AddComponent<WheelEffects>();
				visual[i] = Child(root, "Visual" + names[i]).transform;
				visual[i].localPosition = at - new Vector3(0f, 0.2f, 0f);
			}
			typeof(Vehicle).GetField("m_WheelEffects", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(vehicle, effects);
			vehicle.VisualFrontLeft = visual[0];
			vehicle.VisualFrontRight = visual[1];
			vehicle.VisualRearLeft = visual[2];
			vehicle.VisualRearRight = visual[3];
			GameObject body = Child(root, "Body");
			// The hood ornament, which tilts up on throttle.
			Child(body, "Ornament", typeof(Butterflies));
			GameObject stage = Child(body, "Stage", typeof(BoxCollider));
			stage.tag = "Stage";
			stage.transform.localPosition = new Vector3(0f, 0.5f, 0f);
			stage.GetComponent<BoxCollider>().size = new Vector3(1f, 0.5f, 0.1f);
		}
	}
}
