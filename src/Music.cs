/*
 * Keeps the game object holding this component alive across scene loads.
 */
using UnityEngine;

public class Music : MonoBehaviour
{
    private void Awake()
    {
        DontDestroyOnLoad(transform.gameObject);
    }
}
