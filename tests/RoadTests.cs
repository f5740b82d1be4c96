/*
 * Checks the strip mesh MelbeVexUtils.CreateRoad builds from a centre line: two vertices per
 * point, two triangles per segment, and UVs for either value of the boolean argument.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Shapes;

public class RoadTests
{
    [Fact]
    public void RoadIsAStripHalfTheWidthEitherSideOfThePoints()
    {
        Mesh road = MelbeVexUtils.CreateRoad(new List<Vector3> { V(0, 0), V(0, 10), V(0, 20) }, 4, false);

        // Width 4 puts the left and right vertices 2 to either side of each point along the z
        // line.
        Assert.Equal(new[] { V(-2, 0), V(2, 0), V(-2, 10), V(2, 10), V(-2, 20), V(2, 20) }, road.vertices);
        Assert.Equal(new[] { 0, 2, 3, 3, 1, 0, 2, 4, 5, 5, 3, 2 }, road.triangles);
        // Without the flag, u is 0 on the left and 1 on the right, and v alternates 0, 1, 0 by
        // row. With it, u alternates 1, 0, 1 by row and v is 0 left, 1 right.
        Assert.Equal(new[] { 0f, 0, 1, 0, 0, 1, 1, 1, 0, 0, 1, 0 }, UvNumbers(road));
        Assert.Equal(new[] { 1f, 0, 1, 1, 0, 0, 0, 1, 1, 0, 1, 1 }, UvNumbers(MelbeVexUtils.CreateRoad(new List<Vector3> { V(0, 0), V(0, 10), V(0, 20) }, 4, true)));
    }

    /// <summary>
    /// Flattens the UVs into x, y pairs so they compare as one float array.
    /// </summary>
    private static float[] UvNumbers(Mesh mesh)
    {
        List<float> numbers = new List<float>();
        foreach (Vector2 uv in mesh.uv)
        {
            numbers.Add(uv.x);
            numbers.Add(uv.y);
        }
        return numbers.ToArray();
    }
}
