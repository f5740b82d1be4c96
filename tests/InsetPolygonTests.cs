using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class InsetPolygonTests
{
    private static List<Vector3> Square(float size)
    {
        return new List<Vector3> { new Vector3(0, 0, 0), new Vector3(size, 0, 0), new Vector3(size, 0, size), new Vector3(0, 0, size) };
    }

    internal static void AssertRing(List<MelbeVexNode> ring, params float[] xz)
    {
        Assert.Equal(xz.Length / 2, ring.Count);
        for (int i = 0; i < ring.Count; i++)
        {
            Assert.Equal(xz[i * 2], ring[i].position.x, 0.05f);
            Assert.Equal(xz[i * 2 + 1], ring[i].position.z, 0.05f);
        }
    }

    [Fact]
    public void SquareInsetByOneGivesOneSmallerSquare()
    {
        List<List<MelbeVexNode>> rings = MelbeVexUtils.InsetPolygon(Square(10), 1f);

        Assert.Single(rings);
        AssertRing(rings[0], 1, 1, 9, 1, 9, 9, 1, 9);
    }
}
