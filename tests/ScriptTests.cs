/*
 * Runs each script on hand-built GameObjects for a few frames and checks positions and angles
 * through ToString, which rounds to two decimals. The tests set static stub state such as
 * Terrain.activeTerrain, Time.deltaTime, GUI.drag and the console output, and leave it set.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ScriptTests
{
    static GameObject Turned(float pitch, float yaw, float roll)
    {
        var turned = new GameObject();
        turned.transform.eulerAngles = new Vector3(pitch, yaw, roll);
        return turned;
    }

    [Fact]
    public void DeerWalksLevelToItsTargetOnTheTerrain()
    {
        // yCord gives x and zCord gives z, so the target is (3, 4), where the height is 3 + 4 = 7.
        Terrain.activeTerrain = new Terrain { height = (x, z) => x + z };
        var deer = new GameObject().AddComponent<DeerMovement>();
        var transform = deer.gameObject.transform;
        deer.yCord = 3;
        deer.zCord = 4;
        Time.deltaTime = 1;
        for (int frame = 1; frame <= 6; frame++)
        {
            deer.Update();
            deer.LateUpdate();
            if (frame == 1)
                Assert.Equal("(0.72, 1.68, 0.96)", transform.position.ToString());
        }
        // At 1.2 a frame the five units are covered by the fifth frame, and the position holds
        // through the sixth.
        Assert.Equal("(3, 7, 4)", transform.position.ToString());
        // Yaw 36.87 is atan2(3, 4) in degrees; pitch stays 0, so the deer faces its target level
        // rather than up the slope.
        Assert.Equal("(0, 36.87, 0)", transform.eulerAngles.ToString());
        Assert.InRange(deer.timeThink, 45, 94);
    }

    [Fact]
    public void FpsShowsTheMeanRateInItsColour()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        var fps = new GameObject().AddComponent<FPS>();
        var start = fps.Start();
        start.MoveNext();
        start.MoveNext();
        fps.OnGUI();
        Assert.Equal(Color.yellow, GUI.color);
        Time.deltaTime = 1f / 60;
        fps.Update();
        Time.deltaTime = 1f / 40;
        fps.Update();
        // 50 is the mean of the per-frame rates 60 and 40; two frames over 1/24 s would give 48.
        start.MoveNext();
        fps.OnGUI();
        Assert.Equal(Color.green, GUI.color);
        Time.deltaTime = 0.05f;
        fps.Update();
        fps.nbDecimal = 12;
        // Asks for 12 decimals, but the output below shows ten.
        start.MoveNext();
        fps.OnGUI();
        Assert.Equal(Color.red, GUI.color);
        Assert.Equal("0.0 FPS\n50.0 FPS\n20.0000000000 FPS\n", output.ToString());
    }

    [Fact]
    public void FpsWindowKeepsADragOnlyWhenAllowed()
    {
        var fps = new GameObject().AddComponent<FPS>();
        GUI.drag = new System.Numerics.Vector2(5, 7);
        fps.OnGUI();
        fps.allowDrag = false;
        fps.OnGUI();
        // Only one drag of 5 is kept, because the second call, with allowDrag false, leaves x
        // where the first call put it.
        Assert.Equal(15f, fps.startRect.x);
    }

    [Fact]
    public void PaonStaysAheadOfAndBelowTheCamera()
    {
        var marker = new GameObject().AddComponent<paon>();
        marker.cameras = Turned(30, 90, 0);
        marker.cameras.transform.position = new Vector3(1, 2, 3);
        marker.Update();
        Assert.Equal("(1.95, 1, 3)", marker.gameObject.transform.position.ToString());
    }

    [Fact]
    public void ClamppppyZeroesOnlyTheRoll()
    {
        var clamp = Turned(10, 20, 30).AddComponent<clamppppy>();
        clamp.Update();
        Assert.Equal("(10, 20, 0)", clamp.gameObject.transform.eulerAngles.ToString());
    }

    [Fact]
    public void RotationcSetsTheIdentity()
    {
        var rotation = Turned(10, 20, 30).AddComponent<rotationc>();
        rotation.Update();
        Assert.Equal("(0, 0, 0)", rotation.gameObject.transform.eulerAngles.ToString());
    }
}
