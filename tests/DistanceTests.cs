/*
 * Checks DistanceToLine and PointLineDistance against a horizontal segment from (0,0) to (4,0) and
 * against vertical lines.
 */
using UnityEngine;
using Xunit;
using static Shapes;

public class DistanceTests
{
    [Fact]
    public void DistanceToLineIsRoundedAndTellsWhereAndWhichSide()
    {
        float r = 0;
        float s = 0;

        // The true distance of 3.26 comes back as 3.3, rounded to one decimal.
        Assert.Equal(3.3f, MelbeVexUtils.DistanceToLine(V(2, 3.26f), V(0, 0), V(4, 0)));
        Assert.Equal(3f, MelbeVexUtils.DistanceToLine(V(2, 3), V(0, 0), V(4, 0), ref r, ref s));
        // r is the foot of the perpendicular as a fraction along the segment: x = 2 is halfway
        // along the 4 units.
        Assert.Equal(0.5f, r);
        Assert.Equal(-Mathf.Sqrt(12), s, 0.001f);
        // Past the end of the segment, x = 6 gives r = 1.5, and the point below the line flips the
        // sign of s.
        Assert.Equal(3f, MelbeVexUtils.DistanceToLine(V(6, -3), V(0, 0), V(4, 0), ref r, ref s));
        Assert.Equal(1.5f, r);
        Assert.Equal(Mathf.Sqrt(12), s, 0.001f);
    }

    [Fact]
    public void PointLineDistanceMeasuresToTheLineFromStartToEnd()
    {
        Assert.Equal(1f, MelbeVexUtils.PointLineDistance(V(0, 0), V(0, 1), V(1, 1)), 0.001f);
        // Point (0,5) against the vertical line x = 5 lies 5 away.
        Assert.Equal(5f, MelbeVexUtils.PointLineDistance(V(0, 5), V(5, 0), V(5, 10)), 0.001f);
    }
}
