/*
 * Checks MelbeVexUtils.PolygonOffset on a 10 by 10 ground square: a negative inset shrinks it, and
 * the point-list, node-ring and outline-struct forms give equal results. A positive inset grows it
 * with extra corner points, and an inset past half the width leaves no polygon.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Shapes;

public class PolygonOffsetTests
{
    /// <summary>
    /// Returns minimum x, minimum z, maximum x and maximum z, so one array compare checks the whole
    /// footprint.
    /// </summary>
    private static float[] Extent(List<Vector3> polygon)
    {
        return new[] { polygon.Min(p => p.x), polygon.Min(p => p.z), polygon.Max(p => p.x), polygon.Max(p => p.z) };
    }

    [Fact]
    public void EveryFormShrinksTheSquareInward()
    {
        List<List<Vector3>> fromPoints = MelbeVexUtils.PolygonOffset(Square(10), -2);
        List<List<Vector3>> fromNodes = MelbeVexUtils.PolygonOffset(MelbeVexUtils.CreateLav(Square(10)), -2);
        List<List<Vector3>> fromOutline = MelbeVexUtils.PolygonOffset(Square(10).ConvertAll(p => new MelbeVexVector3 { pos = p }), -2);

        Assert.Single(fromPoints);
        Assert.Equal(4, fromPoints[0].Count);
        // Moving each edge 2 inward turns 0..10 into 2..8 on both axes.
        Assert.Equal(new[] { 2f, 2, 8, 8 }, Extent(fromPoints[0]));
        Assert.Equal(fromPoints, fromNodes);
        Assert.Equal(fromPoints, fromOutline);
    }

    [Fact]
    public void PositiveInsetGrowsWithRoundCornersAndTooLargeAnInsetLeavesNothing()
    {
        List<List<Vector3>> grown = MelbeVexUtils.PolygonOffset(Square(10), 2);

        Assert.Single(grown);
        Assert.True(grown[0].Count > 4);
        Assert.Equal(new[] { -2f, -2, 12, 12 }, Extent(grown[0]));
        // An inset of 6 from each side passes the centre at 5, so no polygon is left and the
        // result list is empty.
        Assert.Empty(MelbeVexUtils.PolygonOffset(Square(10), -6));
    }
}
