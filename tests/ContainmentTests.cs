using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Shapes;

public class ContainmentTests
{
    [Fact]
    public void CircumCircleCentredOnTheOriginIsACircle()
    {
        Assert.False(MelbeVexUtils.AnyPointsInsideCircumCircle(V(1, 0), V(0, 1), V(-1, 0), new List<Vector3>()));
        Assert.False(MelbeVexUtils.AnyPointsInsideCircumCircle(V(1, 0), V(0, 1), V(-1, 0), new List<Vector3> { V(50, 50) }));
        Assert.True(MelbeVexUtils.AnyPointsInsideCircumCircle(V(1, 0), V(0, 1), V(-1, 0), new List<Vector3> { V(0, 0.5f) }));
        Assert.True(MelbeVexUtils.AnyPointsInsideCircumCircle(V(0, 0), V(1, 0), V(2, 0), new List<Vector3>()));
    }
}
