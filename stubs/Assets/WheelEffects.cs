// Stand-in for the Standard Assets car WheelEffects (the project's copy, with EmitTyreSmokeBig): tyre smoke and skid trails, with nothing drawn.
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
	public class WheelEffects : MonoBehaviour
	{
		public void EmitTyreSmoke()
		{
		}

		public void EmitTyreSmokeBig()
		{
		}

		public void EndSkidTrail()
		{
		}
	}
}
