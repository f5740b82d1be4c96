using System;
using System.Collections.Generic;
using UnityEngine;

// A house-shaped outline on the ground, its inside on the left of each edge.
List<Vector3> outline = new List<Vector3>
{
    new Vector3(0, 0, 0), new Vector3(20, 0, 0), new Vector3(20, 0, 10),
    new Vector3(10, 0, 16), new Vector3(0, 0, 10)
};

foreach (List<MelbeVexNode> ring in MelbeVexUtils.InsetPolygon(outline, 2f))
{
    Console.WriteLine("Inset ring: " + string.Join(" ", ring.ConvertAll(n => n.position.ToString())));
}

foreach (List<Vector3> polygon in MelbeVexUtils.PolygonOffset(outline, -2f))
{
    Console.WriteLine("Offset polygon: " + string.Join(" ", polygon));
}

Console.WriteLine("Triangles: " + string.Join(" ", MelbeVexUtils.TriangulatePolygon(outline)));
