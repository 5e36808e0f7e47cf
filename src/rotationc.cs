/*
 * Each frame resets the object's world rotation to identity, so it keeps no rotation from its
 * parent.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class rotationc : MonoBehaviour
{
    public rotationc()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        gameObject.transform.rotation = Quaternion.identity;
    }

    public virtual void Main()
    {
    }
}
