using UnityEngine;

public class RotationTracker : MonoBehaviour
{

    Quaternion lastRotation;
    float magnitude;
    Vector3 axis;


    /// <summary>
    /// Actualy derived/corrected angular velocity outside of Unity's physics.
    /// </summary>
    public Vector3 angularVelocity { get => axis * magnitude / Time.deltaTime; }

    // Start is called before the first frame update
    void Start()
    {
        lastRotation = transform.rotation;
    }

    // Update is called once per frame
    void Update()
    {
        // Printed before recomputing, so each frame shows last frame's rotation over this frame's
        // delta time, in degrees per second.
        print(angularVelocity);
        (transform.rotation * Quaternion.Inverse(lastRotation)).ToAngleAxis(out magnitude, out axis);
        lastRotation = transform.rotation;
    }
}
