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

        List<Vector3> fromList = MelbeVexUtils.CreateBezier(new List<Vector3>(ends), 5);
        Vector3[] fromArray = MelbeVexUtils.CreateBezier(ends, 5);
        List<Vector3> fromSpacing = MelbeVexUtils.CreateBezier(5f, ends);

        Assert.Equal(new[] { V(0, 0), V(5, 0), V(10, 0) }, fromList);
        Assert.Equal(fromList, fromArray);
        Assert.Equal(fromList, fromSpacing);
    }
}
