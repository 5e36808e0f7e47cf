/*
 * Each frame moves the object toward a fixed point built from yCord and zCord at speed units per
 * second while facing it. LateUpdate then sets the object's height to the active terrain under it.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class DeerMovement : MonoBehaviour
{
    public Vector3 deertarget;
    public float speed;
    public int timeThink;
    public int yCord;
    public int zCord;

    public DeerMovement()
    {
        speed = 1.2f;
        timeThink = 20;
        yCord = 20;
        zCord = 19;
    }

    public virtual void Update()
    {
        timeThink--;
        // This runs at most once per frame. The countdown falls below 20 only from 20, and the
        // reset draws 50 to 99, so the target is rebuilt then.
        while (timeThink < 20)
        {
            timeThink = UnityEngine.Random.Range(50, 100);
            deertarget = new Vector3(yCord, 0, zCord);
        }
        // Giving the target the object's own height keeps LookAt from tilting it.
        deertarget.y = gameObject.transform.position.y;
        gameObject.transform.LookAt(deertarget);
        gameObject.transform.position = Vector3.MoveTowards(
            gameObject.transform.position,
            deertarget,
            Time.deltaTime * speed
        );
    }

    public virtual void LateUpdate()
    {
        var height = Terrain.activeTerrain.SampleHeight(gameObject.transform.position);
        Vector3 position = gameObject.transform.position;
        position.y = height;
        gameObject.transform.position = position;
    }

    public virtual void Main()
    {
    }
}
