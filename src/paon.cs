/*
 * Each frame places the object 1.1 local units ahead of the cameras object along its forward axis.
 * Its height is set one unit below that object's position.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class paon : MonoBehaviour
{
    public GameObject cameras;
    private Vector3 fwd_cameras;

    public paon()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        fwd_cameras = cameras.transform.TransformPoint(Vector3.forward * 1.1f);
        gameObject.transform.position = new Vector3(
            fwd_cameras.x,
            cameras.transform.position.y - 1,
            fwd_cameras.z
        );
    }

    public virtual void Main()
    {
    }
}
