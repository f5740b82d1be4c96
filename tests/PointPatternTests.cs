/*
 * Checks where the circle, grid and upright-circle patterns put their points around one centre.
 */
using UnityEngine;
using Xunit;
using static Shapes;

public class PointPatternTests
{
    [Fact]
    public void PatternsArePlacedAroundOrFromTheirPoint()
    {
        Vector3 centre = new Vector3(1, 2, 1);

        // A flat circle of radius 2 with 4 points is expected to start on +z, then go through +x,
        // -z and -x at the centre's height.
        Vector3[] circle = MelbeVexUtils.PlotCircle(centre, 2, 4).ToArray();
        Vector3[] grid = MelbeVexUtils.PlotGrid(centre, 3, 2, 2).ToArray();
        Vector3[] upright = MelbeVexUtils.PlotSegAroundPoint(centre, 2, 4).ToArray();

        Assert.Equal(4, circle.Length);
        AssertNear(new Vector3(1, 2, 3), circle[0]);
        AssertNear(new Vector3(3, 2, 1), circle[1]);
        AssertNear(new Vector3(1, 2, -1), circle[2]);
        AssertNear(new Vector3(-1, 2, 1), circle[3]);
        // The grid expects three columns along x and two rows along z, 2 apart, starting at the
        // centre, with x changing fastest.
        Assert.Equal(new[] { new Vector3(1, 2, 1), new Vector3(3, 2, 1), new Vector3(5, 2, 1), new Vector3(1, 2, 3), new Vector3(3, 2, 3), new Vector3(5, 2, 3) }, grid);
        Assert.Equal(4, upright.Length);
        // The upright circle lies in the x-y plane and starts directly above the centre.
        AssertNear(new Vector3(1, 4, 1), upright[0]);
        AssertNear(new Vector3(3, 2, 1), upright[1]);
        AssertNear(new Vector3(1, 0, 1), upright[2]);
        AssertNear(new Vector3(-1, 2, 1), upright[3]);
    }
}
