/*
 * Each frame sets the object's z Euler angle to zero and keeps its x and y angles, so it never
 * rolls around its forward axis.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class clamppppy : MonoBehaviour
{
    public clamppppy()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        Vector3 angles = gameObject.transform.eulerAngles;
        angles.z = 0f;
        gameObject.transform.eulerAngles = angles;
    }

    public virtual void Main()
    {
    }
}
