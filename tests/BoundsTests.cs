/*
 * Checks that Create2DBoundsFromPolyLine returns the exact corners of a 10-unit square lying a
 * thousand units from the origin, on both the positive and negative side.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Shapes;

public class BoundsTests
{
    [Fact]
    public void PolyLineBoundsAreExactFarFromTheOrigin()
    {
        Bounds far = MelbeVexUtils.Create2DBoundsFromPolyLine(new List<Vector3> { V(1000, 1000), V(1010, 1000), V(1010, 1010), V(1000, 1010) });
        Bounds farNegative = MelbeVexUtils.Create2DBoundsFromPolyLine(new List<Vector3> { V(-1010, -1010), V(-1000, -1010), V(-1000, -1000), V(-1010, -1000) });

        // Assert.Equal uses Vector3.Equals, which compares each component exactly rather than
        // within the 1e-5 that == allows.
        Assert.Equal(V(1000, 1000), far.min);
        Assert.Equal(V(1010, 1010), far.max);
        Assert.Equal(V(-1010, -1010), farNegative.min);
        Assert.Equal(V(-1000, -1000), farNegative.max);
    }
}
