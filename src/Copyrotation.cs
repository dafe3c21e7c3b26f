using UnityEngine;

public class Copyrotation : MonoBehaviour {

	public Transform imitateObj;
	public int wall;

	public GameManager gm;

	void Awake()
	{
		gm = GameObject.Find("GameManager").GetComponent<GameManager>();
	}
	
	// Update is called once per frame
	void LateUpdate () {
	
		// LateUpdate runs after every Update, so this reads imitateObj's rotation for the current
		// frame. A wall outside 0 to 3 leaves the rotation untouched.
		if (wall == 0)
		{
			Vector3 euler = new Vector3( imitateObj.localEulerAngles.x, imitateObj.localEulerAngles.y, imitateObj.localEulerAngles.z);
			transform.localEulerAngles = euler;
		}
		else if (wall == 1)
		{
			Vector3 euler = new Vector3( 90, imitateObj.localEulerAngles.y, 0);
			transform.localEulerAngles = euler;
		}
		else if (wall == 2)
		{

			// Wall 2 maps yaw onto Z reversed, while wall 3 keeps its sign.
			Vector3 euler = new Vector3( 0, 0, -imitateObj.localEulerAngles.y);
			transform.localEulerAngles = euler;

		}
		else if (wall == 3)
		{
			Vector3 euler = new Vector3( 0, 0, imitateObj.localEulerAngles.y);
			transform.localEulerAngles = euler;
		}
	}

	public void Unconnect()
	{
	}
}
