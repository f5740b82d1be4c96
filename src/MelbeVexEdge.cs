using UnityEngine;

/// <summary>
/// A segment from pos1 to pos2. Built from nodes, it keeps their positions as they were then.
/// </summary>
public class MelbeVexEdge
{
    public Vector3 pos1;
    public Vector3 pos2;

    public MelbeVexEdge(Vector3 pos1, Vector3 pos2)
    {
        this.pos1 = pos1;
        this.pos2 = pos2;
    }

    public MelbeVexEdge(MelbeVexNode node1, MelbeVexNode node2)
    {
        pos1 = node1.position;
        pos2 = node2.position;
    }
}
