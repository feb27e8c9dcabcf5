// Stand-in for the UIImageSpinner loading-spinner script: holds whether something is loading.
using UnityEngine;

public class UIImageSpinner : MonoBehaviour
{
	public static bool IsLoading;
}
