/*
 * Swaps the sprite's color for highlight and back; HighlightOff restores whatever the latest
 * HighlightAvailable saved, default before any call.
 */
using UnityEngine;

public class TileLook : MonoBehaviour
{
    public Color32 highlight = new Color32(255, 220, 120, 255);
    private tk2dSprite _sprite;
    private Color32 _color;

    private void Awake()
    {
        _sprite = GetComponent<tk2dSprite>();
    }

    public void HighlightAvailable()
    {
        _color = _sprite.color;
        _sprite.color = highlight;
    }

    public void HighlightOff()
    {
        _sprite.color = _color;
    }
}
