/*
 * Checks that the Bézier overloads agree with each other, that the B-spline runs from its first to
 * its last knot, and that joined curves measure correctly.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Shapes;

public class CurveTests
{
    [Fact]
    public void BezierFromTwoPointsIsAStraightLineInEveryForm()
    {
        Vector3[] ends = { V(0, 0), V(10, 0) };

        // The list form, the array form and the spacing-first form are each given 5.
        List<Vector3> fromList = MelbeVexUtils.CreateBezier(new List<Vector3>(ends), 5);
        Vector3[] fromArray = MelbeVexUtils.CreateBezier(ends, 5);
        List<Vector3> fromSpacing = MelbeVexUtils.CreateBezier(5f, ends);

        // Two control points 10 apart give a straight line sampled at 0, 5 and 10.
        Assert.Equal(new[] { V(0, 0), V(5, 0), V(10, 0) }, fromList);
        Assert.Equal(fromList, fromArray);
        Assert.Equal(fromList, fromSpacing);
    }

    [Fact]
    public void BezierFormsAgreeOnACurve()
    {
        Vector3[] control = { V(0, 0), V(10, 10), V(20, 0) };

        List<Vector3> curve = MelbeVexUtils.CreateBezier(new List<Vector3>(control), 5);

        Assert.Equal(7, curve.Count);
        // (10,5) is the quadratic Bézier's value at t = 0.5: 0.25·(0,0) + 0.5·(10,10) +
        // 0.25·(20,0).
        AssertNear(V(10, 5), curve[3]);
        Assert.Equal(curve, MelbeVexUtils.CreateBezier(control, 5));
        Assert.Equal(curve, MelbeVexUtils.CreateBezier(5f, control));
    }

    [Fact]
    public void BSplineRunsFromTheFirstToTheLastKnot()
    {
        List<Vector3> knots = new List<Vector3> { V(0, 0), V(10, 10), V(20, 0), V(30, 10) };

        List<Vector3> spline = MelbeVexUtils.CreateBSpline(knots, 2);

        Assert.True(spline.Count > 2);
        AssertNear(knots[0], spline[0]);
        AssertNear(knots[3], spline[spline.Count - 1]);
        // A single knot is expected to give an empty spline.
        Assert.Empty(MelbeVexUtils.CreateBSpline(new List<Vector3> { V(0, 0) }, 2));
    }

    [Fact]
    public void ConcatCurveSkipsTheSharedPointAndDistancesAddUp()
    {
        // Both pieces contain (3,4), and the joined curve is expected to hold it only once.
        List<Vector3> joined = MelbeVexUtils.ConcatCurve(new List<Vector3> { V(0, 0), V(3, 4) }, new List<Vector3> { V(3, 4), V(3, 10) });

        Assert.Equal(new[] { V(0, 0), V(3, 4), V(3, 10) }, joined);
        // The length is 5 for the 3-4-5 step plus 6 for the vertical step, which makes 11.
        Assert.Equal(11f, MelbeVexUtils.FindTotalDistOfPoints(joined), 0.001f);
        Assert.Equal(11f, MelbeVexUtils.FindTotalDistOfPoints(joined.ToArray()), 0.001f);
    }
}
