/*
 * Serializable per-wheel record pairing a wheel controller with flags marking it as steered and
 * powered.
 */
using System;

namespace PELLANOR.WheelController3D
{

    [Serializable]
    public class _WheelsX
    {
        public WheelController wc;    // wheel collider
        public bool steer = false;
        public bool power = false;
    }

}
