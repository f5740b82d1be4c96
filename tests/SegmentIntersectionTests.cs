/*
 * Checks segment crossing on the ground plane: a single pair of segments, the first edge of an
 * outline a line crosses, a y value interpolated along that edge, and whether a set of points
 * leaves a polygon.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Shapes;

public class SegmentIntersectionTests
{
    [Fact]
    public void CrossingSegmentsMeetAndParallelOrApartOnesDoNot()
    {
        // Only x and z of the hit are written, so the preset y of 7 survives into the result.
        Vector3 hit = new Vector3(0, 7, 0);

        Assert.True(MelbeVexUtils.LineIntersection(V(0, 0), V(10, 10), V(0, 10), V(10, 0), ref hit));
        Assert.Equal(new Vector3(5, 7, 5), hit);
        Assert.False(MelbeVexUtils.LineIntersection(V(0, 0), V(10, 0), V(0, 1), V(10, 1), ref hit));
        // The lines z = x and z = 5 - x meet at x = 2.5, outside both segments, so this is not a
        // hit.
        Assert.False(MelbeVexUtils.LineIntersection(V(0, 0), V(1, 1), V(5, 0), V(6, -1), ref hit));
    }

    [Fact]
    public void PolygonTestsStopAtTheFirstEdgeHit()
    {
        Vector3 hit = Vector3.zero;
        Vector3[] ramp = { new Vector3(0, 0, 0), new Vector3(10, 4, 0), new Vector3(10, 4, 10), new Vector3(0, 0, 10) };

        Assert.True(MelbeVexUtils.IntersectsList(V(5, -5), V(5, 15), Square(10), ref hit));
        Assert.Equal(V(5, 0), hit);
        Assert.True(MelbeVexUtils.FindInterpolatedPointInList(V(5, -5), V(5, 15), ramp, ref hit));
        // The ramp's first edge rises from 0 to 4 over x 0 to 10, so crossing it at x 5 gives y 2.
        Assert.Equal(new Vector3(5, 2, 0), hit);
        // Both ends lie inside the square, so no edge is crossed.
        Assert.False(MelbeVexUtils.IntersectsList(V(2, 2), V(8, 8), Square(10), ref hit));
    }

    [Fact]
    public void BoundsIntersectWhenALineFromTheCentreLeavesThePolygon()
    {
        Vector3[] square = Square(10).ToArray();

        // The point (15, 5) lies outside the square, while (4, 4) and (8, 2) lie inside.
        Assert.True(MelbeVexUtils.BoundsIntersect(square, new[] { V(4, 4), V(15, 5) }, V(5, 5)));
        Assert.False(MelbeVexUtils.BoundsIntersect(square, new[] { V(4, 4), V(8, 2) }, V(5, 5)));
    }
}
