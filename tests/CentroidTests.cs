/*
 * Checks that every overload of FindCentroid finds the same centre of a square whose corners lie
 * at different heights.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class CentroidTests
{
    [Fact]
    public void EveryFormFindsTheCentreOfASquareOffTheOrigin()
    {
        // x and z average to (2+6+6+2)/4 = 4 and (2+2+6+6)/4 = 4, and the heights average to
        // (1+2+3+6)/4 = 3.
        List<Vector3> square = new List<Vector3> { new Vector3(2, 1, 2), new Vector3(6, 2, 2), new Vector3(6, 3, 6), new Vector3(2, 6, 6) };
        List<MelbeVexNode> nodes = MelbeVexUtils.CreateLav(square);

        Shapes.AssertNear(new Vector3(4, 0, 4), MelbeVexUtils.FindCentroid(square.ToArray()));
        Shapes.AssertNear(new Vector3(4, 0, 4), MelbeVexUtils.FindCentroid(square));
        Shapes.AssertNear(new Vector3(4, 0, 4), MelbeVexUtils.FindCentroid(square, false));
        // Only the forms given true keep the averaged height 3; the others are expected to put the
        // centre at height 0.
        Shapes.AssertNear(new Vector3(4, 3, 4), MelbeVexUtils.FindCentroid(square, true));
        Shapes.AssertNear(new Vector3(4, 0, 4), MelbeVexUtils.FindCentroid(nodes));
        Shapes.AssertNear(new Vector3(4, 3, 4), MelbeVexUtils.FindCentroid(nodes, true));
    }
}
