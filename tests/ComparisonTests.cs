using System;
using UnityEngine;
using Xunit;
using static Shapes;

public class ComparisonTests
{
    [Fact]
    public void CompareVectorsFindsAVectorEqualToItselfButNotTurned()
    {
        Random random = new Random(7);
        for (int i = 0; i < 200; i++)
        {
            Vector3 v = new Vector3((float)random.NextDouble() * 100 - 50, (float)random.NextDouble() * 100 - 50, (float)random.NextDouble() * 100 - 50);
            Assert.True(MelbeVexUtils.CompareVectors(v, v));
            Assert.True(MelbeVexUtils.CompareVectors(v, new Vector3(v.x, v.y, v.z)));
        }
        float oneDegree = Mathf.Deg2Rad;
        Assert.False(MelbeVexUtils.CompareVectors(V(10, 0), V(10 * Mathf.Cos(oneDegree), 10 * Mathf.Sin(oneDegree))));
    }

    [Fact]
    public void SameVector3sComparesAtATenthOfAUnit()
    {
        Assert.False(MelbeVexUtils.SameVector3s(V(0, 0), V(0.9f, 0.9f)));
        Assert.True(MelbeVexUtils.SameVector3s(V(1, 1), V(1.04f, 0.96f)));
    }
}
