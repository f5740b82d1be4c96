using UnityEngine;

/// <summary>
/// One vertex of a ring that a straight-skeleton inset works on, or an event found while insetting.
/// </summary>
public class MelbeVexNode : ScriptableObject
{
    public Vector3 position;
    public Vector3 bisector;
    public Vector3 edgeDir;
    public float distToP;
    public MelbeVexNode predNode;
    public MelbeVexNode succNode;
    public MelbeVexNode origNode;
    public MelbeVexEdge eA;
    public MelbeVexEdge eB;
    public bool reflex;
    public bool marked;
    public bool isCorner;
    public bool isCuldesac;
    public int nodeNumber;

    public MelbeVexNode Init(string name, Vector3 position, int nodeNumber)
    {
        this.name = name;
        this.position = position;
        this.nodeNumber = nodeNumber;
        return this;
    }
}
