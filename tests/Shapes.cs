using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The drawing tests read the console and GUI.color, which other tests' logging would disturb.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Outlines on the ground (XZ) shared by the tests, each with its inside on the left of its edges.
/// </summary>
internal static class Shapes
{
    public static Vector3 V(float x, float z)
    {
        return new Vector3(x, 0, z);
    }

    public static List<Vector3> Square(float size)
    {
        return new List<Vector3> { V(0, 0), V(size, 0), V(size, size), V(0, size) };
    }

    public static List<Vector3> UOutline(float scale)
    {
        List<Vector3> outline = new List<Vector3> { V(0, 0), V(30, 0), V(30, 20), V(20, 20), V(20, 5), V(10, 5), V(10, 20), V(0, 20) };
        return outline.ConvertAll(p => p * scale);
    }

    public static List<Vector3> LOutline()
    {
        return new List<Vector3> { V(0, 0), V(20, 0), V(20, 10), V(10, 10), V(10, 20), V(0, 20) };
    }

    public static float TriangleArea(List<Vector3> points, List<int> triangles)
    {
        float area = 0;
        for (int i = 0; i < triangles.Count; i += 3)
        {
            Vector3 a = points[triangles[i]];
            Vector3 b = points[triangles[i + 1]];
            Vector3 c = points[triangles[i + 2]];
            area += Math.Abs((b.x - a.x) * (c.z - a.z) - (c.x - a.x) * (b.z - a.z)) / 2;
        }
        return area;
    }

    public static void AssertNear(Vector3 expected, Vector3 actual)
    {
        Assert.Equal(expected.x, actual.x, 0.001f);
        Assert.Equal(expected.y, actual.y, 0.001f);
        Assert.Equal(expected.z, actual.z, 0.001f);
    }

    public static void AssertPoint(float x, float z, Vector3 point)
    {
        Assert.Equal(x, point.x, 0.05f);
        Assert.Equal(z, point.z, 0.05f);
    }

    /// <summary>
    /// The ring's node positions, in order, against x, z pairs.
    /// </summary>
    public static void AssertRing(List<MelbeVexNode> ring, params float[] xz)
    {
        Assert.Equal(xz.Length / 2, ring.Count);
        for (int i = 0; i < ring.Count; i++)
        {
            AssertPoint(xz[i * 2], xz[i * 2 + 1], ring[i].position);
        }
    }
}
