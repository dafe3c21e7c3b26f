/*
 * Clicking this object closes the menu through the parent's menuSwitch.
 */
using UnityEngine;

public class UiOff : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseDown()
    {
        print("C");
        transform.parent.GetComponent<menuSwitch>().Turn(false);
    }
}
