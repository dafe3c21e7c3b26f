using UnityEngine;

public class resetZoom : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Restores the zoom to 1.0 once, when this object starts.
        GetComponent<tk2dCamera>().ZoomFactor = 1.0f;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
