using UnityEngine;

/// <summary>
/// One point of an outline to inset or offset, with the flags its node carries on.
/// </summary>
public class MelbeVexVector3
{
    public Vector3 pos;
    public bool isCorner;
    public bool isCuldesac;
}
