/*
 * Checks that CircleIntersectsLine and CircleLineTest agree on whether a segment meets a circle
 * around the origin, and where.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Shapes;

public class CircleIntersectionTests
{
    [Fact]
    public void SegmentThroughTheCircleCrossesItAndOneOutsideMisses()
    {
        Vector3 hit = Vector3.zero;

        Assert.True(MelbeVexUtils.CircleIntersectsLine(V(0, 0), 10, 4, V(0, 0), V(10, 10), ref hit));
        AssertPoint(5, 5, hit);
        // A long horizontal segment crosses the circle twice, and the point with positive x is
        // expected first.
        List<Vector3> found = MelbeVexUtils.CircleLineTest(V(0, 0), 10, 4, V(-20, 1), V(20, 1), ref hit);
        Assert.Equal(2, found.Count);
        AssertPoint(9, 1, found[0]);
        AssertPoint(-9, 1, found[1]);
        // A segment lying wholly away from the circle gives false from one method and an empty
        // list from the other.
        Assert.False(MelbeVexUtils.CircleIntersectsLine(V(0, 0), 10, 4, V(20, 20), V(30, 30), ref hit));
        Assert.Empty(MelbeVexUtils.CircleLineTest(V(0, 0), 10, 4, V(20, 20), V(30, 30), ref hit));
    }

    [Fact]
    public void CircleLineTestChecksTheClosingSide()
    {
        Vector3 hit = Vector3.zero;

        // This segment starts at the circle's centre, so it can cross the circle only once.
        List<Vector3> found = MelbeVexUtils.CircleLineTest(V(0, 0), 10, 4, V(0, 0), V(-10, 10), ref hit);

        Assert.Single(found);
        AssertPoint(-5, 5, found[0]);
    }
}
