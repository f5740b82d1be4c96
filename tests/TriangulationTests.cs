/*
 * Checks that MelbeVexUtils.TriangulatePolygon covers an outline with n minus 2 triangles whose
 * total area equals the outline's.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Shapes;

public class TriangulationTests
{
    [Theory]
    [InlineData(false, 100f)]
    [InlineData(true, 450f)]
    public void OutlineIsCoveredByNMinusTwoTriangles(bool concave, float area)
    {
        List<Vector3> outline = concave ? UOutline(1) : Square(10);

        List<int> triangles = MelbeVexUtils.TriangulatePolygon(outline);

        Assert.Equal(3 * (outline.Count - 2), triangles.Count);
        Assert.Equal(area, TriangleArea(outline, triangles), 0.01f);
    }

    [Fact]
    public void SmallOutlineGetsNoCrossingDiagonals()
    {
        List<Vector3> smallU = UOutline(0.2f);

        List<int> triangles = MelbeVexUtils.TriangulatePolygon(smallU);

        Assert.Equal(3 * (smallU.Count - 2), triangles.Count);
        // At scale 0.2 the area scales by 0.04, so 450 becomes 18. TriangleArea sums absolute
        // areas, so overlapping triangles would push the sum past 18.
        Assert.Equal(18f, TriangleArea(smallU, triangles), 0.01f);
    }
}
