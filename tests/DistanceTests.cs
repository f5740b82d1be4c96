using UnityEngine;
using Xunit;
using static Shapes;

public class DistanceTests
{
    [Fact]
    public void PointLineDistanceMeasuresToTheLineFromStartToEnd()
    {
        Assert.Equal(1f, MelbeVexUtils.PointLineDistance(V(0, 0), V(0, 1), V(1, 1)), 0.001f);
        Assert.Equal(5f, MelbeVexUtils.PointLineDistance(V(0, 5), V(5, 0), V(5, 10)), 0.001f);
    }
}
