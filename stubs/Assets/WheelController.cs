// Stand-in for the Wheel Controller 3D asset's WheelController: a plain sprung wheel on the ground plane y = 0 that drives the car's Rigidbody within its friction.
using UnityEngine;

namespace PELLANOR.WheelController3D
{
	public class WheelController : MonoBehaviour
	{
		[System.Serializable]
		public struct Friction
		{
			public Friction(float force, float slip)
			{
				forceCoefficient = force;
				slipCoefficient = slip;
			}

			/// Grip as a multiple of the load on the wheel.
			public float forceCoefficient;

			/// Share of the grip (0 to 1) the tyre keeps once it slides.
			public float slipCoefficient;
		}

		public class Wheel
		{
			/// Centre of the wheel.
			public Vector3 worldPosition;

			public Vector3 up = Vector3.up;

			/// Rolling direction, turned by the steer angle.
			public Vector3 forward = Vector3.forward;
		}

		/// The transform is the top of the spring; the wheel hangs below it.
		public float radius = 0.35f;

		public float springLength = 0.3f;

		/// Part of the spring's length that the car's weight compresses at rest.
		public float springSag = 0.33f;

		public float dampingRatio = 0.7f;

		public float motorTorque;

		public float brakeTorque;

		/// Degrees about the wheel's up.
		public float steerAngle;

		public Friction forwardFriction = new Friction(1f, 1f);

		public Friction sideFriction = new Friction(1f, 1f);

		/// Where the wheel is now; each wheel has its own.
		[System.NonSerialized]
		public Wheel wheel = new Wheel();

		public bool isGrounded { get; private set; }

		/// Spring length now: springLength when fully extended, 0 when bottomed out.
		public float springTravel { get; private set; }

		public bool springBottomedOut { get; private set; }

		public bool springOverExtended { get; private set; }

		private Rigidbody body;

		private int wheelCount;

		private void FixedUpdate()
		{
			if (body == null)
			{
				body = GetComponentInParent<Rigidbody>();
				if (body == null)
				{
					return;
				}
				wheelCount = body.GetComponentsInChildren<WheelController>().Length;
			}
			Vector3 up = transform.up;
			Vector3 forward = Quaternion.AngleAxis(steerAngle, up) * transform.forward;
			Vector3 right = Vector3.Cross(up, forward);
			// Distance from the top of the spring down to the ground plane.
			float distance = up.y > 0.01f ? transform.position.y / up.y : float.PositiveInfinity;
			isGrounded = distance <= springLength + radius;
			springTravel = Mathf.Clamp(distance - radius, 0f, springLength);
			springBottomedOut = distance - radius <= 0f;
			springOverExtended = !isGrounded;
			wheel.up = up;
			wheel.forward = forward;
			wheel.worldPosition = transform.position - up * springTravel;
			Vector3 velocity = body.velocity;
			float forwardSpeed = Vector3.Dot(velocity, forward);
			if (!isGrounded)
			{
				return;
			}
			float dt = Time.fixedDeltaTime;
			// Each wheel carries its share of the car; the spring holds that weight at springSag of its length.
			float share = body.mass / Mathf.Max(1, wheelCount);
			float stiffness = share * -Physics.gravity.y / (springLength * springSag);
			float compressionSpeed = -Vector3.Dot(velocity, up);
			float load = stiffness * (springLength - springTravel) + 2f * dampingRatio * Mathf.Sqrt(stiffness * share) * compressionSpeed;
			if (springBottomedOut && compressionSpeed > 0f)
			{
				load += share * compressionSpeed / dt;
			}
			load = Mathf.Max(0f, load);
			// Drive, then the brake, which at most brings the wheel's share to a stop within the step.
			float drive = motorTorque / radius;
			float brakeLimit = Mathf.Abs(brakeTorque) / radius;
			float longitudinal = drive + Mathf.Clamp(-share * forwardSpeed / dt - drive, -brakeLimit, brakeLimit);
			longitudinal = WithinGrip(longitudinal, load, forwardFriction);
			// Side grip stops the sideways slide, within the step if it can.
			float lateral = WithinGrip(-share * Vector3.Dot(velocity, right) / dt, load, sideFriction);
			body.AddForceAtPosition(up * load + forward * longitudinal + right * lateral, wheel.worldPosition - up * radius);
		}

		private static float WithinGrip(float force, float load, Friction friction)
		{
			float grip = load * friction.forceCoefficient;
			if (Mathf.Abs(force) <= grip)
			{
				return force;
			}
			return Mathf.Sign(force) * grip * Mathf.Clamp01(friction.slipCoefficient);
		}
	}
}
