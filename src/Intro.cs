using UnityEngine;

public class Intro : MonoBehaviour
{
    private void Awake()
    {
        AudioListener.pause = true;
    }

    // Use this for initialization
    void Start()
    {
        // Audio stays paused unless a car index was saved before or the stored music choice is
        // nonzero.
        if (PlayerPrefs.HasKey("CarIndex") || PlayerPrefs.GetInt("MusicChoice") != 0)
        {
            AudioListener.pause = false;
        }

    }

    // Update is called once per frame
    void Update()
    {



    }

    void OnGUI()
    {
        // Runs on the first GUI event, then the component removes itself so the load is requested
        // once.
        Application.LoadLevel("_Garage");
        Destroy(this);
    }
}
