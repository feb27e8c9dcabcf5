/*
 * Draws the chute cords as one seven-point LineRenderer, added in Start, and rebuilt every frame
 * from the cord transforms. The line runs from CordAnchor to Cord0, then out to Cord1, Cord2 and
 * Cord3, coming back through Cord0 between them.
 */
using UnityEngine;

public class ChuteSingle : MonoBehaviour {
	public Transform CordAnchor;

	public Transform Cord0;

	public Transform Cord1;

	public Transform Cord2;

	public Transform Cord3;

	LineRenderer lineRenderer;

	public Renderer HideFlag;

	// Use this for initialization
	void Start () {
		lineRenderer = gameObject.AddComponent<LineRenderer>();
		lineRenderer.transform.parent = transform;
		lineRenderer.material.color = new Color(0.3f, 0.3f, 0.3f, 1);
		lineRenderer.SetWidth(0.02f, 0.02f);
		lineRenderer.SetVertexCount(7);

		// HideFlag's renderer is switched off in every scene but the garage.
		if(Application.loadedLevelName != "_Garage"){
			if(HideFlag){
				HideFlag.GetComponent<Renderer>().enabled = false;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		//ropes
		Vector3 Cord0Pos = Cord0.position;
		// When Cord3 is near the ground (y below 0.2), the shared Cord0 point is lifted by 0.2, so
		// the cords still meet above the ground.
		if(Cord3.position.y < 0.2f){
			Cord0Pos.y = Cord0Pos.y + 0.2f;
		}
		lineRenderer.SetPosition(0, CordAnchor.position);
		lineRenderer.SetPosition(1, Cord0Pos);
		lineRenderer.SetPosition(2, Cord1.position);
		lineRenderer.SetPosition(3, Cord0Pos);
		lineRenderer.SetPosition(4, Cord2.position);
		lineRenderer.SetPosition(5, Cord0Pos);
		lineRenderer.SetPosition(6, Cord3.position);
		lineRenderer.transform.position = transform.position;
	}
}
