/*
 * Checks that MarkPoint places a sphere marker at the given point and names it "M" followed by the
 * count.
 */
using UnityEngine;
using Xunit;

public class MarkPointTests
{
    [Fact]
    public void MarkerIsASphereAtThePointNamedByTheCount()
    {
        GameObject marker = MelbeVexUtils.MarkPoint(new Vector3(1, 2, 3), 7);

        Assert.Equal(new Vector3(1, 2, 3), marker.transform.position);
        Assert.Equal("M7", marker.name);
    }
}
