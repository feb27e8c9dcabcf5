/*
 * Rights the car once it has stayed tilted and slow for waitTime seconds. Update refreshes
 * lastOkTime while the car is upright or fast, and RightCar then lifts it 1 unit, faces it along
 * world z and zeroes its velocity. Nothing happens in "_Garage" while AREnabled is set.
 */
using UnityEngine;

namespace UnitySampleAssets.Vehicles.Car
{
    public class CarSelfRighting : MonoBehaviour
    {
		private float lastOkTime;
		private Vector3 NewPosition ;
		private bool FlipCarBool;
		[SerializeField]
		private float waitTime = 5f;
		[SerializeField]
		private float velocityThreshold = 5f;


        void Update()
        {
			if (Memory.AREnabled && Application.loadedLevelName == "_Garage") {
				return;
			}
			// A dot product above 0.125 means the car's up axis is within about 83 degrees of
			// vertical.
			if (Vector3.Dot(transform.up, Vector3.up) > 0.125f || GetComponent<Rigidbody>().velocity.magnitude > velocityThreshold)
			{
				lastOkTime = Time.time;
				NewPosition = transform.position;
			}
			if (Time.time > lastOkTime + waitTime)
			{
				RightCar();
			}
        }


		void RightCar()
		{
			transform.position += Vector3.up;
			transform.rotation = Quaternion.LookRotation(new Vector3(0f,0f,1f));
			GetComponent<Rigidbody>().velocity = new Vector3(0f,0f,0f);
			lastOkTime = Time.time;
			FlipCarBool = false;
		}
    }
}
