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
        int num = 0;
        Vector3 val = gameObject.transform.eulerAngles;
        var num2 = (float)num;
        // Only roll is zeroed each frame. Pitch and yaw stay free.
        val.z = num2;
        gameObject.transform.eulerAngles = val;
    }

    public virtual void Main()
    {
    }
}
