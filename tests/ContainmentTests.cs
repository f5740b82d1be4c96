/*
 * Checks point tests against circles and polygons, and the circumcircle of three points.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Shapes;

public class ContainmentTests
{
    [Fact]
    public void PointsAreInsideOnOrOutsideACircle()
    {
        // PointToCircle gives -1 inside, 0 on the circle and 1 outside; (3,4) lies exactly 5 from
        // the centre.
        Assert.Equal(-1, MelbeVexUtils.PointToCircle(V(1, 1), V(0, 0), 5));
        Assert.Equal(0, MelbeVexUtils.PointToCircle(V(3, 4), V(0, 0), 5));
        Assert.Equal(1, MelbeVexUtils.PointToCircle(V(6, 0), V(0, 0), 5));
        Assert.True(MelbeVexUtils.PointInsideCircle(V(1, 1), V(0, 0), 5));
        // (4,4) lies √32 ≈ 5.66 from the centre, which is beyond radius 5.
        Assert.False(MelbeVexUtils.PointInsideCircle(V(4, 4), V(0, 0), 5));
    }

    [Fact]
    public void PointInsidePolygonHonoursAConcaveOutline()
    {
        Assert.True(MelbeVexUtils.PointInsidePolygon(UOutline(1), V(5, 10)));
        Assert.False(MelbeVexUtils.PointInsidePolygon(UOutline(1), V(15, 10)));
    }

    [Fact]
    public void CircumCircleHasItsCentreAndRadius()
    {
        float radius = 0;

        // For a right triangle the circumcentre is the middle of the hypotenuse from (4,0) to
        // (0,4), at (2,2), with radius √8 ≈ 2.83.
        Vector3 centre = MelbeVexUtils.FindCircumCircle(V(0, 0), V(4, 0), V(0, 4), ref radius);

        AssertPoint(2, 2, centre);
        Assert.Equal(Mathf.Sqrt(8), radius, 0.01f);
    }

    [Fact]
    public void CircumCircleCentredOnTheOriginIsACircle()
    {
        // These three points lie on the unit circle around the origin: (50,50) is far outside it,
        // and (0,0.5) is inside.
        Assert.False(MelbeVexUtils.AnyPointsInsideCircumCircle(V(1, 0), V(0, 1), V(-1, 0), new List<Vector3>()));
        Assert.False(MelbeVexUtils.AnyPointsInsideCircumCircle(V(1, 0), V(0, 1), V(-1, 0), new List<Vector3> { V(50, 50) }));
        Assert.True(MelbeVexUtils.AnyPointsInsideCircumCircle(V(1, 0), V(0, 1), V(-1, 0), new List<Vector3> { V(0, 0.5f) }));
        // Three points on one straight line are expected to give true even with no points to test.
        Assert.True(MelbeVexUtils.AnyPointsInsideCircumCircle(V(0, 0), V(1, 0), V(2, 0), new List<Vector3>()));
    }
}
