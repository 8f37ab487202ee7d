/*
 * Unity component that holds one serialized float, a, with empty overridable Update and Main
 * methods.
 */
using System;
using UnityEngine;
using Object = System.Object;

[System.Serializable]
public partial class Damping : MonoBehaviour {
    public float a;
    /// <summary>
    /// Unity deserializes values saved in the Inspector after construction, replacing this default
    /// of 1.
    /// </summary>
    public Damping()
    {
        a = 1f ;        }

    public virtual void Update () {
    }

    public virtual void Main () {
    }
}
