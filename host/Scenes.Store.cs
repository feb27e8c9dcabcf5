// The garage scene's store and AR parts: what Unity's _Garage scene holds for the Gold and Cash screens and the AR rig.
using UnityARInterface;
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		static void GarageStore()
		{
			Obj("Store", typeof(GoldMenu), typeof(GooglePaymentManager.Purchaser));
			ARRig();
		}

		/// <summary>
		/// The AR rig: AREnable switches the AR controller, plane visualiser and menu on its own object;
		/// its plane shows (DestroyARPlane) only while AR is being set up. The tracks hold one too.
		/// </summary>
		public static GameObject ARRig()
		{
			GameObject rig = Obj("AR", typeof(ARController), typeof(ARPlaneVisualizer), typeof(ARMenu), typeof(AREnable));
			Child(rig, "ARPlane", typeof(MeshRenderer), typeof(DestroyARPlane));
			return rig;
		}
	}
}
