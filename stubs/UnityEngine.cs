// A plain stand-in for the Unity engine: only the members that src/ and example/ call; maths by System.Numerics.
using System;
using Num = System.Numerics;

namespace UnityEngine;

public struct Vector3(float x, float y, float z)
{
    public float x = x;
    public float y = y;
    public float z = z;

    internal Vector3(Num.Vector3 v) : this(v.X, v.Y, v.Z)
    {
    }

    internal Num.Vector3 Numerics => new Num.Vector3(x, y, z);

    public static Vector3 forward => new Vector3(0, 0, 1);

    public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.Numerics * f);

    public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
    {
        var toTarget = target.Numerics - current.Numerics;
        var distance = toTarget.Length();
        return distance <= maxDistanceDelta ? target : new Vector3(current.Numerics + toTarget / distance * maxDistanceDelta);
    }

    public override string ToString() => $"({x:0.##;-0.##;0}, {y:0.##;-0.##;0}, {z:0.##;-0.##;0})";
}

// Holds Euler angles in degrees: x pitch, y yaw, z roll.
public struct Quaternion
{
    /// <summary>
    /// Unity stores x, y, z, w and reads Euler angles back in 0 to 360; here they are kept as set,
    /// so -10 stays -10 rather than becoming 350.
    /// </summary>
    public Vector3 eulerAngles;

    internal const float Radians = MathF.PI / 180;

    public static Quaternion identity => new Quaternion();

    internal Num.Quaternion Numerics =>
        Num.Quaternion.CreateFromYawPitchRoll(eulerAngles.y * Radians, eulerAngles.x * Radians, eulerAngles.z * Radians);
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation;

    public Vector3 eulerAngles
    {
        get => rotation.eulerAngles;
        set => rotation.eulerAngles = value;
    }

    public void LookAt(Vector3 worldPosition)
    {
        var direction = worldPosition.Numerics - position.Numerics;
        if (direction == Num.Vector3.Zero)
            return;
        direction = Num.Vector3.Normalize(direction);
        eulerAngles = new Vector3(-MathF.Asin(direction.Y), MathF.Atan2(direction.X, direction.Z), 0) * (1 / Quaternion.Radians);
    }

    public Vector3 TransformPoint(Vector3 point) =>
        new Vector3(position.Numerics + Num.Vector3.Transform(point.Numerics, rotation.Numerics));
}

public class MonoBehaviour
{
    public GameObject gameObject { get; internal set; }
}

public class GameObject
{
    public Transform transform = new Transform();

    /// <summary>
    /// Unlike Unity, no Awake, OnEnable or Start runs here, so the caller must call Start and
    /// Update itself.
    /// </summary>
    public T AddComponent<T>() where T : MonoBehaviour, new() => new T { gameObject = this };
}

public static class Time
{
    /// <summary>
    /// Settable here; in Unity deltaTime is read-only and set by the engine each frame.
    /// </summary>
    public static float deltaTime, timeScale = 1;
}

public static class Application
{
    public static bool isPlaying = true;
}

public static class Screen
{
    public static int width = 800, height = 600;
}

public static class Mathf
{
    public static int Clamp(int value, int min, int max) => Math.Clamp(value, min, max);
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public class WaitForSeconds(float seconds)
{
    public readonly float seconds = seconds;
}

public class Terrain
{
    public static Terrain activeTerrain;
    // Its shape, set by the scene: the height at x and z.
    public Func<float, float, float> height;

    public float SampleHeight(Vector3 worldPosition) => height(worldPosition.x, worldPosition.z);
}

public struct Rect(float x, float y, float width, float height)
{
    public float x = x;
    public float y = y;
    public float width = width;
    public float height = height;
}

// No renderer: a colour is only its name.
public enum Color
{
    white,
    green,
    yellow,
    red
}

public enum TextAnchor
{
    MiddleCenter
}

public struct GUIStyleState
{
    public Color textColor;
}

public class GUIStyle
{
    public GUIStyleState normal;
    public TextAnchor alignment;

    public GUIStyle()
    {
    }

    public GUIStyle(GUIStyle other) => (normal, alignment) = (other.normal, other.alignment);
}

public class GUISkin
{
    public GUIStyle label = new GUIStyle();
}

public static class GUI
{
    public delegate void WindowFunction(int id);

    public static GUISkin skin = new GUISkin();
    public static Color color;
    // Stands in for the mouse: how far it drags a window whose function called DragWindow.
    public static Num.Vector2 drag;
    private static bool dragged;

    /// <summary>
    /// Unlike Unity, nothing is drawn and no mouse is read: func runs once, and the window moves by
    /// drag only if it called DragWindow.
    /// </summary>
    public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
    {
        dragged = false;
        func(id);
        return dragged ? new Rect(clientRect.x + drag.X, clientRect.y + drag.Y, clientRect.width, clientRect.height) : clientRect;
    }

    // No renderer: a label is written to the console.
    public static void Label(Rect position, string text, GUIStyle style) => Console.WriteLine(text);

    public static void DragWindow(Rect position) => dragged = true;
}
