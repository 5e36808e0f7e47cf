// Does the engine's part: builds a scene, runs five seconds of frames, steps the FPS coroutine.
using System;
using UnityEngine;

Terrain.activeTerrain = new Terrain { height = (x, z) => 0.1f * x + 0.2f * z };
GameObject deer = new(), camera = new(), marker = new(), clamped = new(), turned = new();
camera.transform.position = new Vector3(0, 2, 0);
clamped.transform.eulerAngles = new Vector3(10, 20, 30);
turned.transform.eulerAngles = new Vector3(0, 45, 0);
var walk = deer.AddComponent<DeerMovement>();
var follow = marker.AddComponent<paon>();
follow.cameras = camera;
var fps = new GameObject().AddComponent<FPS>();
MonoBehaviour[] scripts = { walk, follow, clamped.AddComponent<clamppppy>(), turned.AddComponent<rotationc>(), fps };
var start = fps.Start();
float clock = 0, wait = 0;
for (int frame = 0; clock < 5; frame++)
{
    // Cycles through 0.01, 0.015 and 0.02 s, so five seconds take about 333 frames.
    Time.deltaTime = 0.01f + frame % 3 * 0.005f;
    clock += Time.deltaTime;
    camera.transform.eulerAngles = new Vector3(0, clock * 10, 0);
    foreach (dynamic script in scripts)
        script.Update();
    walk.LateUpdate();
    // The countdown holds the coroutine for the WaitForSeconds it last yielded; once the coroutine
    // ends, MoveNext keeps returning false.
    if ((wait -= Time.deltaTime) <= 0 && start.MoveNext())
        wait = ((WaitForSeconds)start.Current).seconds;
    // True only on the frame that crosses a whole second, e.g. 0.995 to 1.01 gives 1 > 0.
    if ((int)clock > (int)(clock - Time.deltaTime))
    {
        fps.OnGUI();
        Console.WriteLine($"deer {deer.transform.position} {deer.transform.eulerAngles}, marker {marker.transform.position}, clamppppy {clamped.transform.eulerAngles}, rotationc {turned.transform.eulerAngles}");
    }
}
