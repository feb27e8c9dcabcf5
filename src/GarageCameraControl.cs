/*
 * Each LateUpdate on the ChassisTires screen, when FocusObject is "FrontWheels" or "RearWheels",
 * the main camera is moved toward a point offset from the matching wheel anchor on the vehicle,
 * and this object is turned to look at it while TBOrbit is told to skip. In any other state
 * TBOrbit.Skip is cleared. FocusTimer, which counts up in Update and is zeroed on every focused
 * frame, keeps SmoothTransitionBack on for the first second after focus ends.
 */
using UnityEngine;

public class GarageCameraControl : MonoBehaviour
{
    /// <summary>
    /// Static, so all instances share it, and the focus branches compare it with "FrontWheels" and
    /// "RearWheels".
    /// </summary>
    public static string FocusObject = string.Empty;
    /// <summary>
    /// Seconds since the last focused frame.
    /// </summary>
    public static float FocusTimer;

    void Start()
    {

    }

    void Update()
    {
        FocusTimer += Time.deltaTime;
    }

    void LateUpdate()
    {
        if (Memory.GameScreen == "ChassisTires" && FocusObject == "FrontWheels")
        {
            TBOrbit.Skip = true;
            TBOrbit.SmoothTransitionBack = true;
            // Zeroing here makes the one-second return window count from the last focused frame.
            FocusTimer = 0.0f;

            // Keeps the camera on its current side: at x = 3 it targets CameraFrontLeft + (2, 0.5,
            // -1.2), and at x = -3 it targets CameraFrontRight + (-2, 0.5, -1.2).
            if (Camera.main.transform.position.x > 0.0f)
            {
                // With t = deltaTime * 5, at 60 fps t ≈ 0.083, so each frame closes about 8% of
                // the remaining gap, easing in rather than taking a fixed time.
                Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, PELLANOR.WheelController3D.Vehicle.CameraFrontLeft.transform.position + new Vector3(2.0f, 0.5f, -1.2f), Time.deltaTime * 5.0f);
                Quaternion desiredrotation = Quaternion.LookRotation(PELLANOR.WheelController3D.Vehicle.CameraFrontLeft.transform.position + new Vector3(0.0f, -0.2f, 0.0f) - transform.position);
                transform.rotation = Quaternion.Slerp(transform.rotation, desiredrotation, Time.deltaTime * 5.0f);
            }
            else
            {
                Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, PELLANOR.WheelController3D.Vehicle.CameraFrontRight.transform.position + new Vector3(-2.0f, 0.5f, -1.2f), Time.deltaTime * 5.0f);
                Quaternion desiredrotation = Quaternion.LookRotation(PELLANOR.WheelController3D.Vehicle.CameraFrontRight.transform.position + new Vector3(0.0f, -0.2f, 0.0f) - transform.position);
                transform.rotation = Quaternion.Slerp(transform.rotation, desiredrotation, Time.deltaTime * 5.0f);
            }
        }
        else if (Memory.GameScreen == "ChassisTires" && FocusObject == "RearWheels")
        {
            TBOrbit.Skip = true;
            TBOrbit.SmoothTransitionBack = true;
            FocusTimer = 0.0f;

            // Same side choice as the front case, but z is +1.2 and the look target shifts 0.35 on
            // x toward the camera's side.
            if (Camera.main.transform.position.x > 0.0f)
            {
                Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, PELLANOR.WheelController3D.Vehicle.CameraRearLeft.transform.position + new Vector3(2.0f, 0.750f, 1.2f), Time.deltaTime * 5.0f);
                Quaternion desiredrotation = Quaternion.LookRotation(PELLANOR.WheelController3D.Vehicle.CameraRearLeft.transform.position + new Vector3(0.35f, -0.2f, 0.0f) - transform.position);
                transform.rotation = Quaternion.Slerp(transform.rotation, desiredrotation, Time.deltaTime * 5.0f);
            }
            else
            {
                Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, PELLANOR.WheelController3D.Vehicle.CameraRearRight.transform.position + new Vector3(-2.0f, 0.75f, 1.2f), Time.deltaTime * 5.0f);
                Quaternion desiredrotation = Quaternion.LookRotation(PELLANOR.WheelController3D.Vehicle.CameraRearRight.transform.position + new Vector3(-0.35f, -0.2f, 0.0f) - transform.position);
                transform.rotation = Quaternion.Slerp(transform.rotation, desiredrotation, Time.deltaTime * 5.0f);
            }
        }
        else
        {
            TBOrbit.Skip = false;

            // Smoothing stays on until a full second has passed since focus was last held.
            if (FocusTimer < 1.0f)
            {
                TBOrbit.SmoothTransitionBack = true;
            }
            else
            {
                TBOrbit.SmoothTransitionBack = false;
            }
        }
    }
}
