// Stand-in for 2D Toolkit's sprite and camera: they keep the values set on them.
using UnityEngine;

public class tk2dSprite : MonoBehaviour { public Color32 color; }
public class tk2dCamera : MonoBehaviour { public float ZoomFactor; }
