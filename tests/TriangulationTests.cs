using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Shapes;

public class TriangulationTests
{
    [Fact]
    public void SmallOutlineGetsNoCrossingDiagonals()
    {
        List<Vector3> smallU = UOutline(0.2f);

        List<int> triangles = MelbeVexUtils.TriangulatePolygon(smallU);

        Assert.Equal(3 * (smallU.Count - 2), triangles.Count);
        Assert.Equal(18f, TriangleArea(smallU, triangles), 0.01f);
    }
}
