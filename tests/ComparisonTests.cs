/*
 * Checks the float and vector comparisons: exact equality for floats, and for vectors a test
 * against copies, a slight turn, a longer length and small offsets.
 */
using System;
using UnityEngine;
using Xunit;
using static Shapes;

public class ComparisonTests
{
    [Fact]
    public void FloatsAreEqualOnlyWhenTheyMatch()
    {
        Assert.True(MelbeVexUtils.NearlyEqual(2.5f, 2.5f));
        // A difference of only 0.0001 must already count as unequal.
        Assert.False(MelbeVexUtils.NearlyEqual(1f, 1.0001f));
        Assert.True(MelbeVexUtils.isEqual(0.5f, 0.5f));
        Assert.False(MelbeVexUtils.isEqual(0.5f, 0.6f));
    }

    [Fact]
    public void CompareVectorsFindsAVectorEqualToItselfButNotTurned()
    {
        // The fixed seed gives the same 200 vectors on every run, so a failure can be repeated.
        Random random = new Random(7);
        for (int i = 0; i < 200; i++)
        {
            Vector3 v = new Vector3((float)random.NextDouble() * 100 - 50, (float)random.NextDouble() * 100 - 50, (float)random.NextDouble() * 100 - 50);
            Assert.True(MelbeVexUtils.CompareVectors(v, v));
            Assert.True(MelbeVexUtils.CompareVectors(v, new Vector3(v.x, v.y, v.z)));
        }
        float oneDegree = Mathf.Deg2Rad;
        // Turning by one degree at length 10 moves the point by about 10·sin 1° ≈ 0.17, which must
        // not count as equal.
        Assert.False(MelbeVexUtils.CompareVectors(V(10, 0), V(10 * Mathf.Cos(oneDegree), 10 * Mathf.Sin(oneDegree))));
        Assert.False(MelbeVexUtils.CompareVectors(V(10, 0), V(20, 0)));
    }

    [Fact]
    public void SameVector3sComparesAtATenthOfAUnit()
    {
        // Offsets of 0.04 on each axis count as the same point, while offsets of 0.9 do not.
        Assert.False(MelbeVexUtils.SameVector3s(V(0, 0), V(0.9f, 0.9f)));
        Assert.True(MelbeVexUtils.SameVector3s(V(1, 1), V(1.04f, 0.96f)));
    }
}
