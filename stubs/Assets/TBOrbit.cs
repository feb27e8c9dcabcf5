// Stand-in for the FingerGestures toolbox orbit camera TBOrbit (the project's copy, with its statics); nothing is drawn, so it only holds them.
using UnityEngine;

public class TBOrbit : MonoBehaviour
{
	public static bool FullScreen;

	public static bool Skip;

	public static bool SmoothTransitionBack;
}
