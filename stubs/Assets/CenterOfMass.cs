// Stand-in for the vehicle asset's CenterOfMass helper: puts the car Rigidbody's centre of mass at the offset.
using UnityEngine;

public class CenterOfMass : MonoBehaviour
{
	[SerializeField]
	private Vector3 offset;

	public Vector3 centerOfMassOffset
	{
		get { return offset; }
		set
		{
			offset = value;
			Apply();
		}
	}

	private void Start()
	{
		Apply();
	}

	private void Apply()
	{
		Rigidbody body = GetComponentInParent<Rigidbody>();
		if (body != null)
		{
			body.centerOfMass = offset;
		}
	}
}
