// Stand-in for Unity's experimental AR Interface (UnityARInterface) with no AR device: the components hold their values; nothing is tracked.
using UnityEngine;

namespace UnityARInterface
{
	public class ARBase : MonoBehaviour
	{
		public Camera GetCamera()
		{
			Camera camera = Camera.main;
			return camera != null ? camera : GetComponentInChildren<Camera>();
		}

		public ARController GetFirstEnabledControllerInChildren()
		{
			foreach (ARController controller in GetComponentsInChildren<ARController>())
			{
				if (controller.enabled)
				{
					return controller;
				}
			}
			return null;
		}
	}

	public class ARController : MonoBehaviour
	{
		public Vector3 pointOfInterest { get; set; }

		public Quaternion rotation { get; set; } = Quaternion.identity;

		public float scale { get; set; } = 1f;

		/// With no AR session there is no tracked world to move onto the point.
		public void AlignWithPointOfInterest(Vector3 position)
		{
		}
	}

	public class ARPlaneVisualizer : MonoBehaviour
	{
		public int planeLayer;
	}
}
