using UnityEngine;

public class BgControl : MonoBehaviour {

	public SolutionManager sm;

	public Color32 color1;
	public Color32 color2;
	private float tempRatio;

	public Material floorMat;

	public Kirnu.MarvelousBloom mb;

	private bool bloomGo;


	/// <summary>
	/// bloom is set 0.1 above startingBloom.
	/// </summary>
	float bloom = 0.35f;
	float startingBloom = 0.25f;


	// Use this for initialization
	void Start () {

	}
	
	public void Check()
	{
	}

	// Update is called once per frame
	void Update () {
	}
}
