using UnityEngine;

public class RacingMenu : MonoBehaviour
{
	public const string SceneNameMenu = "_Garage";
}
