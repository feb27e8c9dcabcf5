// The garage scene's garage and shops: what Unity's _Garage scene holds for showing the car and the shop screens.
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		static void GarageShops()
		{
			GameObject camera = MainCamera("Main Camera", typeof(aspect));
			AddIfBuilt(camera, "GarageCameraControl");
			Obj("Directional Light", typeof(Light));
			Obj("Welding", typeof(WeldingLights));
			GameObject scripts = Obj("Scripts");
			foreach (string s in new[] { "MainMenu", "Garage", "GarageSounds", "BodyMenu", "ColorPicker", "ChassisMenu", "EngineMenu", "TuneMenu" })
				AddIfBuilt(scripts, s);
		}

		/// <summary>The car prefabs (NN/BaseLow, NN/BaseLowReal) that the garage and the tracks instantiate.</summary>
		static void CarPrefabs()
		{
		}
	}
}
