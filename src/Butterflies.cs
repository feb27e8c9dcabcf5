using UnityEngine;

public class Butterflies : MonoBehaviour {

    private float Rotation = 0;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (Rotation < 90 && (this.transform.parent.gameObject.GetComponentInParent<PELLANOR.WheelController3D.Vehicle>().Throttle == true || Input.GetKey(KeyCode.R) == true))
        {
            // At 360 degrees per second the tilt reaches 90 in about a quarter second; the last
            // step may overshoot slightly.
            Rotation += 360f * Time.deltaTime;
        }
        else if (Rotation > 0)
        {
            Rotation -= 360f * Time.deltaTime;
        }
        //Rotate front of adornment up when throttled
        this.transform.localEulerAngles = new Vector3(Rotation, this.transform.parent.localEulerAngles.y + 180f, this.transform.parent.localEulerAngles.z);
        //Face backwards
	}
}
