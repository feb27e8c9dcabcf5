/*
 * Makes a lens flare flash briefly at random spots near its starting position, roughly every 40 to
 * 60 frames, until the sub-screen becomes "TandT", when it turns the flare off and removes itself.
 */
using UnityEngine;

public class CameraFlash : MonoBehaviour {

    private int Counter = 0;
    private int CounterMax = 50;
    float PositionAdjust = 0f;
    public LensFlare lf;

    private Vector3 OriginalPosition;
	
	
	void Start () {
        OriginalPosition = this.transform.position;
	}
	
	
	void Update () {
        if (Memory.GameSubScreen != "TandT")
        {
            lf.enabled = true;
            // The flash lasts three frames: lit when Counter equals CounterMax, dark once Counter
            // exceeds CounterMax + 2.
            if (Counter == CounterMax)
            {
                PositionAdjust = Random.Range(0f, 4f);
                // The x offset pushes outward on whichever side of zero the flare started.
                if (OriginalPosition.x > 0)
                {
                    this.transform.position = new Vector3(OriginalPosition.x + PositionAdjust, OriginalPosition.y + PositionAdjust, OriginalPosition.z + Random.Range(0, 65));
                }
                else
                {
                    this.transform.position = new Vector3(OriginalPosition.x - PositionAdjust, OriginalPosition.y + PositionAdjust, OriginalPosition.z + Random.Range(0, 65));
                }
                lf.brightness = 1f;
            } else if (Counter > CounterMax + 2)
            {
                lf.brightness = 0f;
                CounterMax = Random.Range(40, 60);
                Counter = 0;
            }
            Counter++;
        } else
        {
            lf.enabled = false;
            Destroy(this);
        }
    }
}
