/*
 * Checks the straight-skeleton inset across its cases: plain shrinking, edge events that remove
 * short edges, split rings, large outlines, reflex vertices at every start, flags carried onto
 * rings, copying of the input nodes, and a ring that vanishes, together with the CreateLav and
 * UpdateVertexPos steps beneath it.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Shapes;

public class InsetPolygonTests
{
    [Fact]
    public void SquareInsetByOneGivesOneSmallerSquare()
    {
        List<List<MelbeVexNode>> rings = MelbeVexUtils.InsetPolygon(Square(10), 1f);

        Assert.Single(rings);
        // Each side moves in by 1, so the corners 0 and 10 become 1 and 9.
        AssertRing(rings[0], 1, 1, 9, 1, 9, 9, 1, 9);
    }

    [Fact]
    public void EdgeEventsKeepTheBisectorsOfTheOriginalEdges()
    {
        // A 20-unit square with each corner cut by a 1-unit diagonal edge, eight vertices in all.
        List<Vector3> cutSquare = new List<Vector3> { V(1, 0), V(19, 0), V(20, 1), V(20, 19), V(19, 20), V(1, 20), V(0, 19), V(0, 1) };

        List<List<MelbeVexNode>> rings = MelbeVexUtils.InsetPolygon(cutSquare, 3f);

        Assert.Single(rings);
        // At inset 3 the cut edges have collapsed, leaving the same four corners as an uncut
        // square inset by 3.
        AssertRing(rings[0], 17, 3, 17, 17, 3, 17, 3, 3);
    }

    [Fact]
    public void SplitRingsGoOnAlongTheirEdges()
    {
        List<List<MelbeVexNode>> rings = MelbeVexUtils.InsetPolygon(UOutline(1), 4f);

        // Inset 4 splits the outline from UOutline(1) into two four-corner rings, which are
        // expected in this order.
        Assert.Equal(2, rings.Count);
        AssertRing(rings[0], 26, 4, 26, 16, 24, 16, 24, 4);
        AssertRing(rings[1], 6, 16, 4, 16, 4, 4, 6, 4);
    }

    [Fact]
    public void RingWithNoEventInSightIsFinished()
    {
        // An inset of 10 on a 3000-unit square is small against the outline and still gives one
        // ring.
        List<List<MelbeVexNode>> rings = MelbeVexUtils.InsetPolygon(Square(3000), 10f);

        Assert.Single(rings);
        AssertRing(rings[0], 10, 10, 2990, 10, 2990, 2990, 10, 2990);
    }

    [Fact]
    public void ReflexOutlineGivesTheSameRingFromEveryStart()
    {
        float[] expected = { 2, 2, 18, 2, 18, 8, 8, 8, 8, 18, 2, 18 };
        List<Vector3> outline = LOutline();
        for (int start = 0; start < outline.Count; start++)
        {
            // Rotates the outline so that it starts at vertex start.
            List<Vector3> turned = outline.Skip(start).Concat(outline.Take(start)).ToList();

            List<List<MelbeVexNode>> rings = MelbeVexUtils.InsetPolygon(turned, 2f);

            Assert.Single(rings);
            // The expected ring is rotated by two numbers per vertex, so start 1 expects it to
            // begin at (18,2).
            AssertRing(rings[0], expected.Skip(start * 2).Concat(expected.Take(start * 2)).ToArray());
        }
    }

    [Fact]
    public void OutlinePointsCarryTheirCornerFlagOntoTheRing()
    {
        List<MelbeVexVector3> outline = Square(10).ConvertAll(p => new MelbeVexVector3 { pos = p });
        // The flag on the third point must end up on the third node of the ring.
        outline[2].isCorner = true;

        List<List<MelbeVexNode>> rings = MelbeVexUtils.InsetPolygon(outline, 1f);

        Assert.Single(rings);
        AssertRing(rings[0], 1, 1, 9, 1, 9, 9, 1, 9);
        Assert.Equal(new[] { false, false, true, false }, rings[0].Select(n => n.isCorner));
    }

    [Fact]
    public void RingOfNodesIsInsetAsCopiesLeavingTheNodesInPlace()
    {
        List<MelbeVexNode> nodes = MelbeVexUtils.CreateLav(Square(10));

        List<List<MelbeVexNode>> rings = MelbeVexUtils.InsetPolygon(nodes, 1f);

        Assert.Single(rings);
        AssertRing(rings[0], 1, 1, 9, 1, 9, 9, 1, 9);
        // Each ring node's origNode must be the input node in the same place, and the inputs must
        // keep their positions.
        Assert.Equal(nodes, rings[0].Select(n => n.origNode));
        AssertRing(nodes, 0, 0, 10, 0, 10, 10, 0, 10);
    }

    [Fact]
    public void LavLinksEachNodeToItsNeighboursAndMarksReflexVertices()
    {
        List<MelbeVexNode> lav = MelbeVexUtils.CreateLav(LOutline());

        for (int i = 0; i < lav.Count; i++)
        {
            // Adding Count before % wraps index 0 to the last node and avoids a negative
            // remainder.
            Assert.Same(lav[(i + lav.Count - 1) % lav.Count], lav[i].predNode);
            Assert.Same(lav[(i + 1) % lav.Count], lav[i].succNode);
        }
        // Of the six vertices, only the fourth is reflex, and its bisector is the unit diagonal
        // pointing to negative x and negative z.
        Assert.Equal(new[] { false, false, false, true, false, false }, lav.Select(n => n.reflex));
        AssertNear(V(-Mathf.Sqrt(0.5f), -Mathf.Sqrt(0.5f)), lav[3].bisector);
    }

    [Fact]
    public void UpdateVertexPosMovesNodesAlongTheirBisectors()
    {
        List<MelbeVexNode> lav = MelbeVexUtils.CreateLav(Square(10));
        // Node 1 gets distToP 1 and ends one unit in from both its edges at (9,1), while the
        // others end two units in.
        lav[1].distToP = 1;

        MelbeVexUtils.UpdateVertexPos(lav, 2);

        AssertRing(lav, 2, 2, 9, 1, 8, 8, 2, 8);
    }

    [Fact]
    public void RingVanishesWhenTheInsetIsLargerThanTheOutline()
    {
        // An inset of 6 is more than half the 10-unit side, so no ring is left.
        Assert.Empty(MelbeVexUtils.InsetPolygon(Square(10), 6f));
    }
}
