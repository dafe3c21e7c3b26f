/*
 * Builds a fixed scene in the stub engine, drives it with simulated mouse input a frame at a time
 * and sums its state up in one line. The constructor first clears the engine's shared lists, so
 * only the newest scene steps or takes hits.
 */
using UnityEngine;

// The scene, built in code as the editor would, and the mouse commands, played a frame at a time.
public class PuzzleScene
{
    public readonly GameObject camera, menu, next, back, sound, spinner;
    public readonly GameObject[] walls = new GameObject[4], tiles = new GameObject[2];

    public PuzzleScene()
    {
        Engine.Clear();
        camera = new GameObject("Camera");
        camera.AddComponent<Camera>();
        camera.AddComponent<tk2dCamera>().ZoomFactor = 2;
        camera.AddComponent<resetZoom>();

        (menu, back, next, sound) = (Button("Menu", 0, 5, 160), Button("Back", -2, 5, 255), Button("Next", 2, 5, 255), Button("Sound", 4, 5, 0));
        sound.AddComponent<soundSwitch>();
        // Report treats Next being active as the menu being open, so the menu starts closed.
        back.SetActive(false);
        next.SetActive(false);
        var menuSwitch = menu.AddComponent<menuSwitch>();
        (menuSwitch.next, menuSwitch.back, menuSwitch.sound) = (next, back, sound);
        // UiOff sits at (0, 3) with a collider but no sprite, so it takes taps there; the buttons,
        // two units up, are out of reach.
        var uiOff = Make("UiOff", menu.transform, 0, 3);
        uiOff.AddComponent<BoxCollider>();
        uiOff.AddComponent<UiOff>();

        new GameObject("GameManager").AddComponent<GameManager>();
        spinner = new GameObject("Spinner");
        spinner.AddComponent<ConstantSpin>();
        spinner.AddComponent<RotationTracker>();
        for (int i = 0; i < walls.Length; i++)
        {
            walls[i] = new GameObject("Wall" + i);
            var copy = walls[i].AddComponent<Copyrotation>();
            (copy.imitateObj, copy.wall) = (spinner.transform, i);
        }

        var board = Make("Board", null, 0, -3);
        board.AddComponent<AlignedDragManager>();
        for (int i = 0; i < tiles.Length; i++)
        {
            // x is -2 and 2, so the two tiles' unit hit squares lie apart.
            tiles[i] = Make("Tile" + i, board.transform, 4 * i - 2, -3);
            tiles[i].AddComponent<tk2dSprite>();
            tiles[i].AddComponent<TileLook>();
            tiles[i].AddComponent<AlignedDrag>();
            tiles[i].AddComponent<BoxCollider>();
        }
    }

    static GameObject Make(string name, Transform parent, float x, float y)
    {
        var g = new GameObject(name);
        (g.transform.parent, g.transform.position) = (parent, new Vector3(x, y, 0));
        return g;
    }

    /// <summary>
    /// Buttons hang under the camera and share the tag caca and a grey sprite whose alpha is their
    /// starting look: Menu 160, Back and Next 255, Sound 0.
    /// </summary>
    GameObject Button(string name, float x, float y, byte alpha)
    {
        var g = Make(name, camera.transform, x, y);
        g.tag = "caca";
        g.AddComponent<BoxCollider>();
        g.AddComponent<tk2dSprite>().color = new Color32(110, 110, 110, alpha);
        return g;
    }

    /// <summary>
    /// Each frame is 1/30 s, so 15 frames make half a second.
    /// </summary>
    public void Frames(int n)
    {
        for (int i = 0; i < n; i++)
            Engine.Step(1 / 30f);
    }

    public void Tap(float x, float y) => Drag(x, y, x, y, 0);

    /// <summary>
    /// The press frame raycasts at (x, y) and sends OnMouseDown; the mouse moves only after it, so
    /// Update sees (x2, y2) from the next frame on; the last frame sends OnMouseUp to the pressed
    /// object. Tap passes zero move frames, so it takes two frames.
    /// </summary>
    public void Drag(float x, float y, float x2, float y2, int moveFrames = 1)
    {
        Engine.Press(x, y);
        Frames(1);
        Input.mousePosition = new Vector3(x2, y2, 0);
        Frames(moveFrames);
        Engine.Release();
        Frames(1);
    }

    public string Report() => string.Join(" | ",
        "menu " + (next.activeSelf ? "open" : "closed"),
        "menu alpha " + menu.GetComponent<tk2dSprite>().color.a,
        "sound alpha " + sound.GetComponent<tk2dSprite>().color.a,
        "muted " + DarkTonic.MasterAudio.MasterAudio.EverythingMuted,
        "zoom " + camera.GetComponent<tk2dCamera>().ZoomFactor,
        "tiles " + string.Join(" ", tiles.Select(t => t.transform.position)),
        "spin " + spinner.transform.localEulerAngles,
        "walls " + string.Join(" ", walls.Select(w => w.transform.localEulerAngles)));
}
