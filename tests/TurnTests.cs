/*
 * Checks the turn helpers: AngleDir's sign for right, left and straight, and AngleBisector on
 * shared and separate edges.
 */
using UnityEngine;
using Xunit;
using static Shapes;

public class TurnTests
{
    [Fact]
    public void AngleDirTellsRightLeftAndStraight()
    {
        // Facing +z with up as the axis, +x is a right turn (1) and -x a left turn (-1).
        Assert.Equal(1, MelbeVexUtils.AngleDir(V(0, 1), V(1, 0), Vector3.up));
        Assert.Equal(-1, MelbeVexUtils.AngleDir(V(0, 1), V(-1, 0), Vector3.up));
        Assert.Equal(0, MelbeVexUtils.AngleDir(V(0, 1), V(0, 2), Vector3.up));
    }

    [Fact]
    public void BisectorsHalveTheAngleBetweenTheEdges()
    {
        float half = Mathf.Sqrt(0.5f);

        AssertNear(V(half, half), MelbeVexUtils.AngleBisector(V(0, 10), V(0, 0), V(10, 0)));
        // The edges here do not share a corner, yet they run the same ways as above, so they give
        // the same unit bisector (√0.5, 0, √0.5).
        AssertNear(V(half, half), MelbeVexUtils.AngleBisector(V(0, 10), V(0, 0), V(2, 0), V(12, 0)));
    }
}
