using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Shapes;

public class CircleIntersectionTests
{
    [Fact]
    public void CircleLineTestChecksTheClosingSide()
    {
        Vector3 hit = Vector3.zero;

        List<Vector3> found = MelbeVexUtils.CircleLineTest(V(0, 0), 10, 4, V(0, 0), V(-10, 10), ref hit);

        Assert.Single(found);
        AssertPoint(-5, 5, found[0]);
    }
}
