using UnityEngine;

/// <summary>
/// Moves the held AlignedDrag with the mouse along x or y only, and snaps it to whole units when let go.
/// </summary>
public class AlignedDragManager : MonoBehaviour
{
    private AlignedDrag _held;
    private Vector3 _mouseDownPos;

    public void OnDraggableObjectDown(AlignedDrag draggable)
    {
        _held = draggable;
        _mouseDownPos = MouseWorldPos();
        draggable.SetTargetPosFromCurrentPosition();
    }

    public void OnDraggableObjectUp(AlignedDrag draggable)
    {
        Vector3 pos = draggable.transform.position;
        draggable.transform.position = new Vector3(Mathf.Round(pos.x), Mathf.Round(pos.y), pos.z);
        draggable.SetTargetPosFromCurrentPosition();
        _held = null;
    }

    private void Update()
    {
        if (_held == null)
        {
            return;
        }
        // Only the larger of the x and y offsets since the press is kept.
        Vector3 offset = MouseWorldPos() - _mouseDownPos;
        bool alongX = Mathf.Abs(offset.x) > Mathf.Abs(offset.y);
        _held.transform.position = _held.TargetPos + new Vector3(alongX ? offset.x : 0, alongX ? 0 : offset.y, 0);
    }

    private static Vector3 MouseWorldPos()
    {
        return Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }
}
