/*
 * Each frame, picks which of two garage audio sources plays, based on the shared
 * Memory.MusicChoice and Memory.GameScreen values and MainMenu.Condition. Both are silenced when
 * music is off (choice 0), outside any garage screen, or on the GarageMyCars and GarageMyCar
 * screens.
 */
using UnityEngine;

public class GarageSounds : MonoBehaviour
{
    public AudioSource GarageRestored;
    public AudioSource GarageTurnKey;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
		if (Memory.MusicChoice == 0)
		{
			GarageTurnKey.Stop();
			GarageRestored.Stop();
			return;
		}	
		
		if (!Memory.GameScreen.Contains("Garage"))
        {
            GarageTurnKey.Stop();
            GarageRestored.Stop();
            return;
        }

        if (Memory.GameScreen.Contains("Garage") && Memory.GameScreen == "GarageMyCars")
        {
            GarageTurnKey.Stop();
            GarageRestored.Stop();
            return;
        }

        if (Memory.GameScreen.Contains("Garage") && Memory.GameScreen == "GarageMyCar")
        {
            GarageTurnKey.Stop();
            GarageRestored.Stop();
            return;
        }

        // The isPlaying check keeps a running clip from restarting every frame, so only a change
        // in Condition triggers Play.
        if (MainMenu.Condition == "Restored" && GarageRestored.isPlaying == false)
        {
            GarageTurnKey.Stop();
            GarageRestored.Play();
        }

        else if (MainMenu.Condition == "Turn Key" && GarageTurnKey.isPlaying == false)
        {
            GarageRestored.Stop();
            GarageTurnKey.Play();
        }

        else if (MainMenu.Condition == "Restored" || MainMenu.Condition == "Turn Key")
        {

        }

        else if (MainMenu.Condition == "Builder")
        {
            GarageRestored.Stop();
            GarageTurnKey.Stop();
        }
    }
}
