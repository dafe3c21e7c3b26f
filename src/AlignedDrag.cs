using UnityEngine;

/// <summary>
/// Responsible for:
/// 
/// * Act as an proxy for registering with AlignedDragManager
/// * OnMouseDown and OnMouseUp
/// </summary>
public class AlignedDrag : MonoBehaviour
{
    /// <summary>
    /// Act as reference, e.g. Not in public transform position.
    /// </summary>
    [SerializeField]
    protected Transform _reference;
    private AlignedDragManager _alignedDragManager;

    /// <summary>
    /// Store the current mouse down proxy position.
    /// </summary>
    public Vector3 TargetPos { get; set; }
    public AlignedDragManager AlignedDragManager {
        get {
            // Searches this object and its parents on first use; while none is found, every access
            // searches again.
            if (_alignedDragManager == null) {
                _alignedDragManager = GetComponentInParent<AlignedDragManager>();
            }
            return _alignedDragManager;
        }
     }

    /// <summary>
    /// If reference is not specified, return transform of this component.
    /// </summary>
    public Transform Reference => _reference == null ? transform : _reference;

    protected virtual void Awake()
    {
        // Starts TargetPos at this object's own position, not the Reference position.
        SetTargetPosFromCurrentPosition();
    }

    public void SetTargetPosFromCurrentPosition()
    {
        TargetPos = transform.position;
    }

    protected virtual void OnMouseDown()
    {
        // Needs a TileLook on this same object, and a collider for mouse callbacks.
        transform.GetComponent<TileLook>().HighlightAvailable();
        this.AlignedDragManager.OnDraggableObjectDown(this);
    }

    protected virtual void OnMouseUp()
    {
        this.AlignedDragManager.OnDraggableObjectUp(this);
        transform.GetComponent<TileLook>().HighlightOff();
    }
}
