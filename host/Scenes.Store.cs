// The garage scene's store and AR parts: what Unity's _Garage scene holds for the Gold and Cash screens and the AR rig.
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		static void GarageStore()
		{
		}
	}
}
