/*
 * Shows a draggable window with the average frame rate, refreshed every frequency seconds. Update
 * adds each frame's rate to accum and counts frames. The Start coroutine turns these into a mean,
 * formats sFPS, picks a color, then clears both. OnGUI draws the window tinted with that color.
 */
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class FPS : MonoBehaviour
{
    public Rect startRect;
    public bool updateColor;
    public bool allowDrag;
    public float frequency;
    public int nbDecimal;
    private float accum;
    private int frames;
    private Color color;
    private string sFPS;
    private GUIStyle style;

    public FPS()
    {
        startRect = new Rect(10f, 10f, 75f, 50f);
        updateColor = true;
        allowDrag = true;
        frequency = 0.5f;
        nbDecimal = 1;
        color = Color.white;
        sFPS = string.Empty;
    }

    public virtual IEnumerator Start()
    {
        accum = 0f;
        frames = 1;
        while (Application.isPlaying)
        {
            // For example, 30 frames at deltaTime 1/60 and timeScale 1 give accum 1800 and a rate
            // of 60.
            var rate = accum / (frames <= 0 ? 1 : frames);
            // nbDecimal becomes a format such as "f1", limited to 0 to 10 decimals.
            sFPS = rate.ToString((string)RuntimeServices.op_Addition("f", Mathf.Clamp(nbDecimal, 0, 10)));
            color = rate >= 30f ? Color.green : (rate <= 10f ? Color.yellow : Color.red);
            accum = 0f;
            frames = 0;
            yield return new WaitForSeconds(frequency);
        }
    }

    public virtual void Update()
    {
        // timeScale divided by deltaTime is this frame's rate, scaled by game speed.
        accum += Time.timeScale / Time.deltaTime;
        frames++;
    }

    public virtual void OnGUI()
    {
        // The style is created once, on the first OnGUI call, and reused afterwards.
        if (RuntimeServices.EqualityOperator(style, null))
        {
            style = new GUIStyle(GUI.skin.label);
            style.normal.textColor = Color.white;
            style.alignment = TextAnchor.MiddleCenter;
        }
        GUI.color = updateColor ? color : Color.white;
        startRect = GUI.Window(0, startRect, DoMyWindow, string.Empty);
    }

    public virtual void DoMyWindow(int windowID)
    {
        GUI.Label(
            new Rect(0f, 0f, startRect.width, startRect.height),
            (string)RuntimeServices.op_Addition(sFPS, " FPS"),
            style
        );
        if (allowDrag)
            GUI.DragWindow(new Rect(0f, 0f, Screen.width, Screen.height));
    }

    public virtual void Main()
    {
    }
}
