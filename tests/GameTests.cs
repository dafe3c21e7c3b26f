/*
 * Drives a PuzzleScene, new for each test because xUnit builds the class once per test, with taps,
 * drags and frames, and checks substrings of its report. Parallel runs are off because the engine
 * lists, the mouse input and the muted flag are static, and every new scene clears the engine.
 * PlayerPrefs writes real files, so key s carries across tests and runs; the tests that rely on it
 * set it first.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    readonly PuzzleScene scene = new PuzzleScene();

    void AssertReport(string expected) => Assert.Contains(expected, scene.Report());

    [Fact]
    public void MenuOpensAndClosesByItsButton()
    {
        PlayerPrefs.SetInt("s", 1);
        scene.Tap(0, 5);
        AssertReport("menu open | menu alpha 0 | sound alpha 255");
        scene.Tap(0, 5);
        AssertReport("menu closed | menu alpha 160 | sound alpha 0");
    }

    [Fact]
    public void TapOnCacaKeepsMenuOpenAndOtherHitOrNoneClosesIt()
    {
        scene.Tap(0, 5);
        scene.Tap(2, 5);
        AssertReport("menu open");
        // Tile0 at (-2, -3) is hit but has no caca tag; the later tap at (9, 9) hits nothing.
        scene.Tap(-2, -3);
        AssertReport("menu closed");
        scene.Tap(0, 5);
        scene.Tap(9, 9);
        AssertReport("menu closed");
    }

    [Fact]
    public void TapOnUiOffClosesMenu()
    {
        scene.Tap(0, 5);
        scene.Tap(0, 3);
        AssertReport("menu closed");
    }

    [Fact]
    public void SoundButtonFlipsMuteAndSavedKeyOnlyWhileShown()
    {
        PlayerPrefs.SetInt("s", 1);
        scene.Tap(4, 5);
        AssertReport("sound alpha 0 | muted False");
        scene.Tap(0, 5);
        scene.Tap(4, 5);
        AssertReport("sound alpha 90 | muted True");
        Assert.Equal(0, PlayerPrefs.GetInt("s"));
        scene.Tap(4, 5);
        AssertReport("sound alpha 255 | muted False");
        Assert.Equal(1, PlayerPrefs.GetInt("s"));

        PlayerPrefs.SetInt("s", 0);
        // The muted flag is static, so the old scene's report is expected to show the mute that a
        // scene started with key s at 0 applies.
        new PuzzleScene().Frames(1);
        PlayerPrefs.SetInt("s", 1);
        AssertReport("muted True");
    }

    [Fact]
    public void ZoomIsOneAfterFirstFrame()
    {
        AssertReport("zoom 2");
        scene.Frames(1);
        AssertReport("zoom 1");
    }

    [Fact]
    public void SpinnerTurns360ASecondAndTrackerReadsIt()
    {
        // 15 frames of 1/30 s at 360° a second give 180° about z.
        scene.Frames(15);
        AssertReport("spin (0.0, 0.0, 180.0)");
        Assert.Equal("(0.0, 0.0, 360.0)", scene.spinner.GetComponent<RotationTracker>().angularVelocity.ToString());
    }

    [Fact]
    public void WallsCopyImitatedRotationAndOtherWallsKeepTheirOwn()
    {
        scene.Frames(1);
        scene.spinner.transform.localEulerAngles = new Vector3(10, 20, 30);
        scene.walls[3].GetComponent<Copyrotation>().wall = 4;
        scene.walls[3].transform.localEulerAngles = new Vector3(5, 6, 7);
        scene.Frames(1);
        AssertReport("walls (10.0, 20.0, 42.0) (90.0, 20.0, 0.0) (0.0, 0.0, 340.0) (5.0, 6.0, 7.0)");
    }

    [Fact]
    public void DraggedTileMovesAlongOneAxisAndSnapsToWholeUnits()
    {
        var sprite = scene.tiles[0].GetComponent<tk2dSprite>();
        Engine.Press(-2, -3);
        scene.Frames(1);
        Assert.Equal(scene.tiles[0].GetComponent<TileLook>().highlight, sprite.color);
        // The offset from the press is (1.4, 0.3); x is the larger, so the tile goes to -2 + 1.4 =
        // -0.6 with y kept, and release rounds it to -1.
        Input.mousePosition = new Vector3(-0.6f, -2.7f, 0);
        scene.Frames(1);
        AssertReport("tiles (-0.6, -3.0, 0.0) (2.0, -3.0, 0.0)");
        Engine.Release();
        scene.Frames(1);
        AssertReport("tiles (-1.0, -3.0, 0.0) (2.0, -3.0, 0.0)");
        Assert.Equal(default, sprite.color);
    }
}
