using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the engine's state is static.
public class ScriptTests
{
    static T Add<T>(Vector3 eulerAngles = default) where T : MonoBehaviour, new()
    {
        var script = new GameObject().AddComponent<T>();
        script.gameObject.transform.eulerAngles = eulerAngles;
        return script;
    }

    static string Label(FPS fps)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        fps.OnGUI();
        return output.ToString().Trim();
    }

    [Fact]
    public void DeerWalksLevelToItsTargetOnTheTerrain()
    {
        Terrain.activeTerrain = new Terrain { height = (x, z) => x + z };
        var deer = Add<DeerMovement>();
        var transform = deer.gameObject.transform;
        deer.deertarget = new Vector3(3, 9, 4);
        Time.deltaTime = 1;
        for (int frame = 1; frame <= 6; frame++)
        {
            deer.Update();
            deer.LateUpdate();
            if (frame == 1)
                Assert.Equal("(0.72, 1.68, 0.96)", transform.position.ToString());
        }
        Assert.Equal("(3, 7, 4)", transform.position.ToString());
        Assert.Equal("(0, 36.87, 0)", transform.eulerAngles.ToString());
    }

    [Fact]
    public void DeerPicksANewTargetWhileTimeThinkIsUnder20()
    {
        var deer = Add<DeerMovement>();
        deer.timeThink = 0;
        deer.Update();
        Assert.InRange(deer.timeThink, 50, 99);
        Assert.Equal("(20, 0, 19)", deer.deertarget.ToString());
    }

    [Fact]
    public void FpsShowsTheMeanRateEveryFrequency()
    {
        var fps = Add<FPS>();
        var start = fps.Start();
        start.MoveNext();
        Assert.Equal(0.5f, ((WaitForSeconds)start.Current).seconds);
        foreach (var rate in new[] { 60, 50, 40 })
        {
            Time.deltaTime = 1f / rate;
            fps.Update();
        }
        start.MoveNext();
        Assert.Equal("50.0 FPS", Label(fps));
        Assert.Equal(Color.green, GUI.color);
    }

    [Fact]
    public void FpsWithoutFramesOrDecimalsInRangeStillShowsARate()
    {
        var fps = Add<FPS>();
        var start = fps.Start();
        start.MoveNext();
        start.MoveNext();
        Assert.Equal("0.0 FPS", Label(fps));
        Assert.Equal(Color.yellow, GUI.color);
        Time.deltaTime = 0.05f;
        fps.Update();
        fps.nbDecimal = 12;
        start.MoveNext();
        Assert.Equal("20.0000000000 FPS", Label(fps));
        Assert.Equal(Color.red, GUI.color);
        fps.Update();
        fps.nbDecimal = -1;
        start.MoveNext();
        Assert.Equal("20 FPS", Label(fps));
    }

    [Fact]
    public void FpsWindowKeepsADragOnlyWhenAllowed()
    {
        var fps = Add<FPS>();
        GUI.drag = new System.Numerics.Vector2(5, 7);
        fps.OnGUI();
        fps.allowDrag = false;
        fps.OnGUI();
        Assert.Equal(15f, fps.startRect.x);
    }

    [Fact]
    public void PaonStaysAheadOfAndBelowTheCamera()
    {
        var marker = Add<paon>();
        marker.cameras = new GameObject();
        marker.cameras.transform.position = new Vector3(1, 2, 3);
        marker.cameras.transform.eulerAngles = new Vector3(30, 90, 0);
        marker.Update();
        Assert.Equal("(1.95, 1, 3)", marker.gameObject.transform.position.ToString());
    }

    [Fact]
    public void ClampppyZeroesOnlyTheRoll()
    {
        var clamp = Add<clamppppy>(new Vector3(10, 20, 30));
        clamp.Update();
        Assert.Equal("(10, 20, 0)", clamp.gameObject.transform.eulerAngles.ToString());
    }

    [Fact]
    public void RotationcSetsTheIdentity()
    {
        var turned = Add<rotationc>(new Vector3(10, 20, 30));
        turned.Update();
        Assert.Equal("(0, 0, 0)", turned.gameObject.transform.eulerAngles.ToString());
    }
}
