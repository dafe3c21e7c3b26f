/*
 * Each LateUpdate, after Update calls have run, sets this object's local rotation from
 * imitateObj's according to wall; values outside 0 to 3 leave it unchanged.
 */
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
	
		if (wall == 0)
		{
			transform.localEulerAngles = imitateObj.localEulerAngles;
		}
		else if (wall == 1)
		{
			transform.localEulerAngles = new Vector3( 90, imitateObj.localEulerAngles.y, 0);
		}
		else if (wall == 2)
		{

			// Walls 2 and 3 turn imitateObj's Y angle into a Z roll of opposite sign.
			transform.localEulerAngles = new Vector3( 0, 0, -imitateObj.localEulerAngles.y);

		}
		else if (wall == 3)
		{
			transform.localEulerAngles = new Vector3( 0, 0, imitateObj.localEulerAngles.y);
		}
	}

	public void Unconnect()
	{
	}
}
