using UnityEngine;

public class AREnable : MonoBehaviour
{
    UnityARInterface.ARPlaneVisualizer ARPlaneScript;
    UnityARInterface.ARController ARControlScript;
    ARMenu ARGUIScript;

    public GameObject ARHide;

    public GameObject ARCamera;
    public GameObject MainCamera;
    private float TimeDelay = 1f;

    // Use this for initialization
    void Awake () {
        this.ARControlScript = this.GetComponent<UnityARInterface.ARController>();
        this.ARGUIScript = this.GetComponent<ARMenu>();
        this.ARPlaneScript = this.GetComponent<UnityARInterface.ARPlaneVisualizer>();
        if (this.IsSupportedArKit())
        {
            Memory.ARSupported = true;
        }

    }
	
	void Start () {
		
	}

    // Update is called once per frame
    void Update()
    {
        // TimeDelay stops counting down once below zero, so it only ever needs resetting, never
        // clamping.
        if(TimeDelay >= 0f)
        {
            TimeDelay -= Time.deltaTime;
        }
        // Tuning screens leave the AR components in whatever state they are in.
        if (Memory.GameScreen == "TuneTune" || Memory.GameScreen == "TuneCoG" || Memory.GameScreen == "TuneDyno")
        {
            //don't check AR for these
        } else if (Memory.ARSupported == true)
        {

            // The else-if chain applies at most one change per frame, so enabling walks through
            // controller, plane display and menu over successive frames.
            if (Memory.AREnabled == false && this.ARControlScript.enabled)
            {   // If is Enabled in game
                this.ARGUIScript.enabled = false;
                this.ARControlScript.enabled = false;
                this.ARPlaneScript.enabled = false;
            }
            else if (Memory.AREnabled == true && Memory.ARSetup && this.ARPlaneScript.enabled == false)
            {
                this.ARPlaneScript.enabled = true;
            }
            else if (Memory.AREnabled == true && this.ARControlScript.enabled == false)
            {
                // If Disabled and is set to be Enabled in game
                this.ARControlScript.enabled = true;
                // Re-enabling the controller hides planes and restarts the one-second wait before
                // the menu returns.
                this.ARPlaneScript.enabled = false;
                TimeDelay = 1f;
            }
            else if (Memory.AREnabled == true && this.ARGUIScript.enabled == false && TimeDelay < 0f)
            {   // If is Enabled in game
                this.ARGUIScript.enabled = true;
            }



            // ARHide is shown only while AR is off.
            if (Memory.AREnabled == true)
            {
                ARHide.SetActive(false);
            } else if (Memory.AREnabled == false)
            {
                ARHide.SetActive(true);
            }


        }

    }

    /// <summary>
    /// Checks whether or not the devices ARKit capability is supported.
    /// </summary>
    /// <returns>true, if supported</returns>
    bool IsSupportedArKit()
    {
        return false;
    }
}
