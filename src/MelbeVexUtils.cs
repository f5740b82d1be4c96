using System.Collections.Generic;
using System.Linq;
using System;
using ClipperLib;
using UnityEngine;

/**
 * MelbeVexUtils is a static utility method class. Contains various useful functions related to drawing, computing, etc.
 */

public static class MelbeVexUtils
{
    private static int eventCount = 0;
    public static Texture2D WhiteTexture
    {
        get
        {
            // Created lazily and kept, so the 1x1 texture is built once. Apply uploads the pixel
            // change to the GPU.
            if (_whiteTexture == null)
            {
                _whiteTexture = new Texture2D(1, 1);
                _whiteTexture.SetPixel(0, 0, Color.white);
                _whiteTexture.Apply();
            }
            return _whiteTexture;
        }
    }

    private static Texture2D _whiteTexture = null;

    /// <summary>
    /// Renders a screen rectangle defined between two "screen" points (bottomleft consists of screenPoint1, topright of screenPoint2)
    /// </summary>
    /// <param name="rect">The Rect to draw on screen</param>
    /// <param name="color">The color to draw it</param>
    public static void DrawScreenRect(Rect rect, Color color)
    {
        // GUI.color tints everything drawn after it, so it is reset to white when done.
        GUI.color = color;
        GUI.DrawTexture(rect, WhiteTexture);
        GUI.color = Color.white;
    }

    /// <summary>
    /// Draws a multi line rectangle defined by two "screen" points (bottomleft consists of screenPos1, topright of screenPos2)
    /// </summary>
    /// <param name="rect">The Rect to draw</param>
    /// <param name="thickness">The thickness of the box lines to draw</param>
    /// <param name="color">The color to draw it</param>
    public static void DrawScreenRectBorder(Rect rect, float thickness, Color color)
    {
        MelbeVexUtils.DrawScreenRect(new Rect(rect.xMin, rect.yMin, rect.width, thickness), color);
        MelbeVexUtils.DrawScreenRect(new Rect(rect.xMin, rect.yMin, thickness, rect.height), color);
        MelbeVexUtils.DrawScreenRect(new Rect(rect.xMax - thickness, rect.yMin, thickness, rect.height), color);
        MelbeVexUtils.DrawScreenRect(new Rect(rect.xMin, rect.yMax - thickness, rect.width, thickness), color);
    }

    /// <summary>
    /// Gets a screen rectangle (given two "screen" points), adjusted for the screenheight.
    /// </summary>
    /// <param name="screenPosition1">First Screen Position</param>
    /// <param name="screenPosition2">Second Screen Position</param>
    /// <returns>A screen rectangle</returns>
    public static Rect GetScreenRect(Vector3 screenPosition1, Vector3 screenPosition2)
    {
        screenPosition1.y = Screen.height - screenPosition1.y;
        screenPosition2.y = Screen.height - screenPosition2.y;
        Vector3 topLeft = Vector3.Min(screenPosition1, screenPosition2);
        Vector3 bottomRight = Vector3.Max(screenPosition1, screenPosition2);
        return Rect.MinMaxRect(topLeft.x, topLeft.y, bottomRight.x, bottomRight.y);
    }

    /// <summary>
    /// Gets the bounds of an object on screen.
    /// </summary>
    /// <param name="camera">The Camera</param>
    /// <param name="screenPosition1">A Screen Position</param>
    /// <param name="screenPosition2">A Second Screen Position</param>
    /// <returns>Bounds on Screen</returns>
    public static Bounds GetViewportBounds(Camera camera, Vector3 screenPosition1, Vector3 screenPosition2)
    {
        var v1 = camera.ScreenToViewportPoint(screenPosition1);
        var v2 = camera.ScreenToViewportPoint(screenPosition2);
        var min = Vector3.Min(v1, v2);
        var max = Vector3.Max(v1, v2);
        // The box spans the full depth from near to far clip, so selection tests only depend on x
        // and y in the viewport.
        min.z = camera.nearClipPlane;
        max.z = camera.farClipPlane;

        var bounds = new Bounds();
        bounds.SetMinMax(min, max);
        return bounds;
    }

    /// <summary>
    /// Triangulates a polygon in XZ by walking its vertices and, for each, choosing the third
    /// vertex that maximises the smallest angle of the triangle. A candidate is accepted only if it
    /// lies to the left of cur-&gt;succ and its two new edges cross no existing or added edge.
    /// Results are index triples in the order (chosen, succ, cur), three per triangle.
    /// </summary>
    public static List<int> TriangulatePolygon(List<Vector3> polygon)
    {
        Debug.Log("TriangulatePolygon Vector3 Count: " + polygon.Count);

        List<int> triangles = new List<int>(0);
        List<MelbeVexEdge> edges = new List<MelbeVexEdge>(0);
        List<MelbeVexEdge> triEdges = new List<MelbeVexEdge>(0);

        int polyCount = polygon.Count;
        float maxAngle = 0.0f;
        int maxAngleNode = -1;

        for (int i = 0; i < polyCount; i++)
        {
            Vector3 A = polygon[i];
            Vector3 B = new Vector3();
            if (i != polyCount - 1)
            {
                B = polygon[i + 1];
            }
            else
            {
                B = polygon[0];
            }
            // The closing edge from the last point back to the first is added too, so candidate
            // diagonals are tested against the whole outline.
            edges.Add(new MelbeVexEdge(A, B));
        }

        for (int i = 0; i < polyCount; i++)
        {
            maxAngle = 0.0f;
            maxAngleNode = -1;
            int preP = 0;
            int curP = i;
            int succP = -1;
            int nextP = -1;
            int testP = -1;

            if (i == 0)
            {
                preP = polyCount - 1;
                succP = i + 1;
            }
            else if (i != 0 && i != polyCount - 1)
            {
                preP = i - 1;
                succP = i + 1;
            }
            else if (i == polyCount - 1)
            {
                preP = i - 1;
                succP = 0;
            }

            nextP = FindNextInList(succP, polyCount);
            testP = succP;

            Vector3 n0 = polygon[curP];
            Vector3 n1 = polygon[succP];
            Vector3 n2 = Vector3.zero;
            // Vector3.zero is used as a "not chosen yet" marker. A real polygon vertex at the
            // origin would end the candidate loop early.
            while (n2 == Vector3.zero)
            {
                testP = FindNextInList(testP, polyCount);
                // Stepping round the ring until the predecessor means every other vertex has been
                // tried, so the best candidate, if any, is committed.
                if (testP == preP)
                {
                    if (maxAngleNode != -1)
                    {
                        MelbeVexEdge maxAngleEdge = new MelbeVexEdge(n0, polygon[maxAngleNode]);
                        triEdges.Add(maxAngleEdge);
                        edges.Add(maxAngleEdge);

                        // When the chosen vertex is the one right after succ, the edge
                        // succ->chosen is already an outline edge, so no new edge is added. The
                        // next vertex is skipped because this triangle already covers it.
                        if (maxAngleNode != nextP)
                        {
                            MelbeVexEdge nextEdge = new MelbeVexEdge(n1, polygon[maxAngleNode]);
                            triEdges.Add(nextEdge);
                            edges.Add(nextEdge);
                        }
                        else
                        {
                            i += 1;
                        }

                        triangles.Add(maxAngleNode);
                        triangles.Add(succP);
                        triangles.Add(curP);
                    }
                    break;
                }
                Vector3 currToSucc = n1 - n0;
                Vector3 currToTest = polygon[testP] - n0;
                int dir = AngleDir(currToSucc, currToTest, Vector3.up);
                if (dir != -1)
                {
                    n2 = Vector3.zero;
                }
                else
                {
                    float curAngle = Mathf.Infinity;
                    n2 = polygon[testP];
                    if (!IntersectsList(n0, n2, edges) && !IntersectsList(n1, n2, edges))
                    {
                        // A triangle's angles sum to 180, so the third angle is 180 minus the two
                        // measured ones. curAngle ends as the smallest of the three, in whole
                        // degrees.
                        int angleSum = 180;
                        currToTest = n2 - n0;
                        currToSucc = n1 - n0;
                        int angle = Mathf.RoundToInt(Vector3.Angle(currToTest, currToSucc));
                        if (angle < curAngle)
                        {
                            curAngle = angle;
                        }
                        angleSum -= angle;

                        currToTest = n2 - n1;
                        currToSucc = n0 - n1;
                        angle = Mathf.RoundToInt(Vector3.Angle(currToTest, currToSucc));
                        if (angle < curAngle)
                        {
                            curAngle = angle;
                        }
                        angleSum -= angle;

                        if (angleSum < curAngle)
                        {
                            curAngle = angleSum;
                        }

                        if (curAngle > maxAngle)
                        {
                            maxAngle = curAngle;
                            maxAngleNode = testP;
                        }
                    }
                    n2 = Vector3.zero;
                }
            }
        }
        return triangles;
    }

    /// <summary>
    /// Next index in a ring of pointCount items, wrapping to 0. For example, (4, 5) gives 0 and (2,
    /// 5) gives 3.
    /// </summary>
    private static int FindNextInList(int startPoint, int pointCount)
    {
        int newNum = -1;
        if (startPoint == pointCount - 1)
        {
            newNum = 0;
        }
        else
        {
            newNum = startPoint + 1;
        }
        return newNum;
    }

    /// <summary>
    /// Crossings within about 0.1 unit of any of the four endpoints, as judged by SameVector3s, are
    /// ignored, so diagonals that only meet at shared vertices do not count.
    /// </summary>
    private static bool IntersectsList(Vector3 p0, Vector3 p1, List<MelbeVexEdge> edges)
    {
        Vector3 test = Vector3.zero;
        for (int i = 0; i < edges.Count; i++)
        {
            Vector3 p2 = edges[i].pos1;
            Vector3 p3 = edges[i].pos2;
            //Check against our polyline to see if we have any intersections
            if (LineIntersection(p0, p1, p2, p3, ref test) && !SameVector3s(test, p0) && !SameVector3s(test, p1) && !SameVector3s(test, p2) && !SameVector3s(test, p3))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Tests a segment against every edge of a closed polygon, including the edge from the last
    /// point to the first. It stops at the first hit in edge order and leaves that point in
    /// intersection, with its y unchanged.
    /// </summary>
    public static bool IntersectsList(Vector3 p0, Vector3 p1, List<Vector3> polygon, ref Vector3 intersection)
    {
        for (int i = 0; i < polygon.Count; i++)
        {
            Vector3 p2 = polygon[i];
            Vector3 p3;

            if (i == polygon.Count - 1)
            {
                //Last Point, so are going to make an edge between this one and the first
                p3 = polygon[0];
            }
            else
            {
                p3 = polygon[i + 1];
            }

            //Check against our polyline to see if we have any intersections
            if (LineIntersection(p0, p1, p2, p3, ref intersection))
            {
                return true;
            }
        }
        return false;
    }

    public static bool FindInterpolatedPointInList(Vector3 p0, Vector3 p1, Vector3[] polygon, ref Vector3 intersection)
    {
        for (int i = 0; i < polygon.Length; i++)
        {
            Vector3 p2 = polygon[i];
            Vector3 p3;

            if (i == polygon.Length - 1)
            {
                //Last Point, so are going to make an edge between this one and the first
                p3 = polygon[0];
            }
            else
            {
                p3 = polygon[i + 1];
            }

            //Check against our polyline to see if we have any intersections
            if (LineIntersection(p0, p1, p2, p3, ref intersection))
            {
                // On an edge that is flat in x or in z, InverseLerp along that axis returns 0, so
                // the larger of the two fractions is used. For example, an edge from (0,0,0) to
                // (0,0,4) hit at z = 1 gives lerpX 0 and lerpZ 0.25, so t = 0.25.
                float lerpX = Mathf.InverseLerp(p2.x, p3.x, intersection.x);
                float lerpZ = Mathf.InverseLerp(p2.z, p3.z, intersection.z);
                // The fractions are rounded to 0.01 so the returned point is interpolated on the
                // edge, including its y, rather than taken from the flat intersection.
                lerpX = Mathf.Round(lerpX * 100.0f) / 100.0f;
                lerpZ = Mathf.Round(lerpZ * 100.0f) / 100.0f;

                float lerpT = Mathf.Max(lerpX, lerpZ);
                intersection = Vector3.Lerp(p2, p3, lerpT);

                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Creates the Min max Min max for 2D Polyline.
    /// when i figure it out this will make a rectangular 2d bounds for a polyline,
    /// the high and low vectors, plus a center vector, which is useful when we need to create mipmaps.
    /// </summary>
    /// <returns>Polyline Boundry</returns>
    /// <param name="polyline">Polyline.</param>
    public static Bounds Create2DBoundsFromPolyLine(List<Vector3> polyline)
    {
        Vector3 westMost = new Vector3(Mathf.Infinity, 0, Mathf.Infinity);
        Vector3 eastMost = new Vector3(-Mathf.Infinity, 0, -Mathf.Infinity);
        Vector3 northMost = new Vector3(Mathf.Infinity, 0, Mathf.Infinity);
        Vector3 southMost = new Vector3(-Mathf.Infinity, 0, -Mathf.Infinity);

        //Create some tempvars to check our outer bounds for polyline 
        for (int i = 0; i < polyline.Count; i++)
        {
            Vector3 p = polyline[i];

            if (p.x < westMost.x)
            {
                westMost = p;
            }
            if (p.x > eastMost.x)
            {
                eastMost = p;
            }
            if (p.z < northMost.z)
            {
                northMost = p;
            }
            if (p.z > southMost.z)
            {
                southMost = p;
            }
        }

        //Find the centroid of our polygon, because x and z may be off depending on the bounds we need.
        Vector3 calcCenter = FindCentroid(polyline);
        //Create Polyline Bounds
        Bounds polylineBounds = new Bounds(calcCenter, Vector3.zero);
        //Override the max and min for polyline bounds.
        polylineBounds.SetMinMax(westMost, southMost);
        polylineBounds.Encapsulate(northMost);
        polylineBounds.Encapsulate(eastMost);

        return polylineBounds;
    }

    /// <summary>
    /// Bounds the intersect.
    /// I created this bounds intersection method because i found that the one in bounds does not work across the x/z axis. :(
    /// </summary>
    /// <returns><c>true</c>, if intersect was boundsed, <c>false</c> otherwise.</returns>
    /// <param name="array1">Polygon whose edges are tested.</param>
    /// <param name="array2">Points to test against.</param>
    /// <param name="cntr">Center the test lines start from.</param>
    public static bool BoundsIntersect(Vector3[] array1, Vector3[] array2, Vector3 cntr)
    {
        Vector3 intersection = Vector3.zero;
        for (int i = 0; i < array1.Length; i++)
        {
            Vector3 p0 = array1[i];
            Vector3 p1;
            if (i == array1.Length - 1)
            {
                p1 = array1[0];
            }
            else
            {
                p1 = array1[i + 1];
            }

            for (int j = 0; j < array2.Length; j++)
            {
                Vector3 p2 = array2[j];
                if (LineIntersection(p0, p1, cntr, p2, ref intersection))
                {
                    return true;
                }
            }

        }

        return false;
    }

    /// <summary>
    /// When we run through each cubic section, we need to concat the resulting intersections from each into one big long list to return
    /// to our beziercurve module for drawing and manipulation.
    /// </summary>
    /// <returns>Points to Draw</returns>
    public static List<Vector3> ConcatCurve(List<Vector3> list1, List<Vector3> list2)
    {
        for (int i = 1; i < list2.Count; i++)
        {
            list1.Add(list2[i]);
        }
        return list1;
    }

    /// <summary>
    /// Builds control points from the knots and feeds them all to one Bézier. Each interior knot
    /// contributes a shifted midpoint before it, the knot itself and a shifted midpoint after it.
    /// The shift is the knot minus the average of its two neighbouring midpoints, so the curve is
    /// pulled through the knot. The first and last knots each appear twice, so the curve starts and
    /// ends flat at the ends. For n knots this gives 3(n - 2) + 4 control points, e.g. 7 for 3
    /// knots.
    /// </summary>
    public static List<Vector3> CreateBSpline(List<Vector3> knots, int segmentLength)
    {
        // Fewer than 2 knots return an empty list. Exactly 2 return the knots list itself, not a
        // copy.
        if (knots.Count <= 1)
        {
            Debug.LogError("Cannot Create a B-Spline out of <2 points!");
            return new List<Vector3>();
        }
        List<Vector3> controlPoints = new List<Vector3>();
        List<Vector3> midKnots = new List<Vector3>();

        if (knots.Count == 2)
        {
            return knots;
        }

        //Run through our knots and add a midknot on each set of 2 points, then we calculate a control point relative to the average of the midknots
        //and our knots. I then set up a way to manage the edge cases to add in the first and last knots, so we dont cut the first or final segment 
        //when creating our bezier curves.
        for (int i = 0; i < knots.Count - 1; i++)
        {
            Vector3 midKnot = (knots[i] + knots[i + 1]) / 2.0f;
            midKnots.Add(midKnot);

            if (midKnots.Count == 2)
            {
                Vector3 avgMidKnot = (midKnots[0] + midKnots[1]) / 2.0f;
                Vector3 knotAdjust = knots[i] - avgMidKnot;
                if (i == 1)
                {
                    controlPoints.Add(knots[i - 1]);
                }
                controlPoints.Add(midKnots[0] + knotAdjust);
                controlPoints.Add(knots[i]);
                controlPoints.Add(midKnots[1] + knotAdjust);
                if (i == knots.Count - 2)
                {
                    controlPoints.Add(knots[i + 1]);
                }
                midKnots.RemoveAt(0);
            }
        }
        //Insert our first knot at the beginning of our controlpoint list
        controlPoints.Insert(0, knots[0]);
        //Add our last knot on the end of our controlpoint list
        controlPoints.Add(knots[knots.Count - 1]);

        //Put our controlpoints through our CreateBezier to return the points for drawing our bspline
        return CreateBezier(controlPoints, segmentLength);
    }

    /// <summary>
    /// Creates a bezier curve. Thie is the main statemachine for calculating and returning a bezier.
    /// This will also return a straight line if we have only 2 points. Follows from this article:
    /// http://www.independent-software.com/fast-bezier-curve-generation.html
    /// </summary>
    /// <returns>Returns a bezier.</returns>
    public static List<Vector3> CreateBezier(List<Vector3> origPoints, int segments)
    {
        float t = 0;
        int step = origPoints.Count - 1;
        List<Vector3> tPoints = new List<Vector3>();
        List<Vector3> bezier = new List<Vector3>();
        Vector3 newBezVer = Vector3.zero;
        //Find the total distance of all points, if its very big we want to increase our segments
        float totalDist = FindTotalDistOfPoints(origPoints);
        // segments is a spacing in world units, not a count. The sample count is the control
        // polygon length divided by it, and at least 1. For example, a length of 50 with segments 5
        // gives 10, so 11 points at t = 0, 0.1, …, 1.
        float pointsToCreate = Mathf.Max(1.0f, Mathf.Round(totalDist / segments));
        for (int tCalc = 0; tCalc <= pointsToCreate; tCalc++)
        {
            t = tCalc / pointsToCreate;
            // de Casteljau: each FindP pass blends neighbours at t and drops one point, and the
            // last remaining point is the curve point at t.
            tPoints = origPoints.ToList();
            if (tPoints.Count > 1)
            {
                for (int i = 0; i < step; i++)
                {
                    tPoints = FindP(tPoints, t);
                    //Done, we have our new bezier point
                    if (tPoints.Count == 1)
                    {
                        newBezVer = tPoints[0];
                        break;
                    }
                }
            }
            bezier.Add(newBezVer);
        }
        return bezier;
    }

    public static Vector3[] CreateBezier(Vector3[] origPoints, int segments)
    {
        float t = 0;
        int step = origPoints.Length - 1;
        List<Vector3> tPoints = new List<Vector3>();
        List<Vector3> bezier = new List<Vector3>();
        Vector3 newBezVer = Vector3.zero;
        //Find the total distance of all points, if its very big we want to increase our segments
        float totalDist = FindTotalDistOfPoints(origPoints);
        float pointsToCreate = Mathf.Max(1.0f, Mathf.Round(totalDist / segments));
        for (int tCalc = 0; tCalc <= pointsToCreate; tCalc++)
        {
            t = tCalc / pointsToCreate;
            tPoints = origPoints.ToList();
            if (tPoints.Count > 1)
            {
                for (int i = 0; i < step; i++)
                {
                    tPoints = FindP(tPoints, t);
                    //Done, we have our new bezier point
                    if (tPoints.Count == 1)
                    {
                        newBezVer = tPoints[0];
                        break;
                    }
                }
            }
            bezier.Add(newBezVer);
        }
        return bezier.ToArray();
    }

    //Using this call for path line renderer, because passing us an array directly instead of a list.
    public static List<Vector3> CreateBezier(float segments, Vector3[] origPoints)
    {
        float t = 0;
        int step = origPoints.Length - 1;
        List<Vector3> tPoints = new List<Vector3>();
        List<Vector3> bezier = new List<Vector3>();
        Vector3 newBezVer = Vector3.zero;
        //Find the total distance of all points, if its very big we want to increase our segments
        float totalDist = FindTotalDistOfPoints(origPoints);
        float pointsToCreate = Mathf.Max(1.0f, Mathf.Round(totalDist / segments));
        for (int tCalc = 0; tCalc <= pointsToCreate; tCalc++)
        {
            t = tCalc / pointsToCreate;
            tPoints = origPoints.ToList();
            if (tPoints.Count > 1)
            {
                for (int i = 0; i < step; i++)
                {
                    tPoints = FindP(tPoints, t);
                    //Done, we have our new bezier point
                    if (tPoints.Count == 1)
                    {
                        newBezVer = tPoints[0];
                        break;
                    }
                }
            }
            bezier.Add(newBezVer);
        }
        return bezier;
    }

    /// <summary>
    /// Finds the total distance of all points. So we know if we need to increase or decrease our segment size
    /// when drawing a bezier.
    /// </summary>
    /// <returns>The total dist of points.</returns>
    /// <param name="points">Points.</param>
    public static float FindTotalDistOfPoints(List<Vector3> points)
    {
        float totalDist = 0.0f;
        for (int i = 0; i < points.Count - 1; i++)
        {
            Vector3 A = points[i];
            Vector3 B = points[i + 1];
            float curDist = Vector3.Distance(A, B);
            totalDist += curDist;
        }
        return totalDist;
    }

    public static float FindTotalDistOfPoints(Vector3[] points)
    {
        float totalDist = 0.0f;
        for (int i = 0; i < points.Length - 1; i++)
        {
            Vector3 A = points[i];
            Vector3 B = points[i + 1];
            float curDist = Vector3.Distance(A, B);
            totalDist += curDist;
        }
        return totalDist;
    }

    /// <summary>
    /// Finds the p. Re-creates our control array from our initial knot/control points to whittle away to one. This is pretty 
    /// much the key part of the blog i was following, but also wrong. just needed to counter that bit. this is super quick,
    /// and a great way to rasterize our lines.
    /// http://www.independent-software.com/fast-bezier-curve-generation.html
    /// </summary>
    /// <returns>The p.</returns>
    /// <param name="points">Points.</param>
    /// <param name="t">T.</param>
    public static List<Vector3> FindP(List<Vector3> points, float t)
    {
        List<Vector3> bezier = new List<Vector3>();
        for (int i = 0; i < points.Count - 1; i++)
        {
            Vector3 p = (1 - t) * points[i] + t * points[i + 1];
            bezier.Add(p);
        }
        return bezier;
    }

    public static List<Vector3> FindP(Vector3[] points, float t)
    {
        List<Vector3> bezier = new List<Vector3>();
        for (int i = 0; i < points.Length - 1; i++)
        {
            Vector3 p = (1 - t) * points[i] + t * points[i + 1];
            bezier.Add(p);
        }
        return bezier;
    }

    /// <summary>
    /// Plots a circle on the XZ axis so it can be dropped on a map.
    /// </summary>
    /// <returns>The circle.</returns>
    /// <param name="newPos">New position.</param>
    /// <param name="radius">Radius.</param>
    /// <param name="segments">Segments.</param>
    public static List<Vector3> PlotCircle(Vector3 newPos, float radius, int segments)
    {
        List<Vector3> points = new List<Vector3>();
        for (int i = 0; i < segments; i++)
        {
            float a = i * Mathf.PI * 2 / segments;
            Vector3 circlePoint = new Vector3(Mathf.Sin(a), 0, Mathf.Cos(a)) * radius;
            circlePoint += newPos;
            points.Add(circlePoint);
        }
        return points;
    }

    /// <summary>
    /// Row by row along z, with x varying fastest, from newPos as the corner. For example, gridX 2
    /// and gridY 2 with spacing 1 give (0,0), (1,0), (0,1), (1,1) offsets.
    /// </summary>
    public static List<Vector3> PlotGrid(Vector3 newPos, int gridX, int gridY, float spacing)
    {
        List<Vector3> points = new List<Vector3>();
        for (int y = 0; y < gridY; y++)
        {
            for (int x = 0; x < gridX; x++)
            {
                Vector3 gridPoint = new Vector3(x, 0, y) * spacing;
                gridPoint = newPos + gridPoint;
                points.Add(gridPoint);
            }
        }
        return points;
    }

    /// <summary>
    /// Plots a circle on the XY axis around a vector3.
    /// </summary>
    /// <returns>The circle.</returns>
    /// <param name="newPos">New position.</param>
    /// <param name="radius">Radius.</param>
    /// <param name="segments">Segments.</param>
    public static List<Vector3> PlotSegAroundPoint(Vector3 newPos, float radius, int segments)
    {
        List<Vector3> points = new List<Vector3>();
        for (int i = 0; i < segments; i++)
        {
            float a = i * Mathf.PI * 2 / segments;
            Vector3 circlePoint = new Vector3(Mathf.Sin(a), Mathf.Cos(a), 0) * radius;
            circlePoint += newPos;
            points.Add(circlePoint);
        }
        return points;
    }

    /// <summary>
    /// Lines the intersection.
    /// Original With Vector 3s Source: http://answers.unity3d.com/questions/992009/algorithm-to-detect-intersection-of-two-lines-2d.html#
    /// Modified to support X and Z.
    /// </summary>
    /// <returns><c>true</c>, if there is an intersection, <c>false</c> otherwise.</returns>
    /// <param name="p1">P1.</param>
    /// <param name="p2">P2.</param>
    /// <param name="p3">P3.</param>
    /// <param name="p4">P4.</param>
    /// <param name="intersection">Intersection.</param>
    public static bool LineIntersection(Vector3 p1, Vector3 p2, Vector3 p3, Vector3 p4, ref Vector3 intersection)
    {
        // All four endpoints are snapped to 0.01 before testing, so points closer than that are
        // treated as the same and results are stable against float noise. Only x and z take part.
        // The y of the intersection passed in is left untouched.
        p1 = new Vector3(Mathf.Round(p1.x * 100.0f) / 100.0f, Mathf.Round(p1.y * 100.0f) / 100.0f, Mathf.Round(p1.z * 100.0f) / 100.0f);
        p2 = new Vector3(Mathf.Round(p2.x * 100.0f) / 100.0f, Mathf.Round(p2.y * 100.0f) / 100.0f, Mathf.Round(p2.z * 100.0f) / 100.0f);
        p3 = new Vector3(Mathf.Round(p3.x * 100.0f) / 100.0f, Mathf.Round(p3.y * 100.0f) / 100.0f, Mathf.Round(p3.z * 100.0f) / 100.0f);
        p4 = new Vector3(Mathf.Round(p4.x * 100.0f) / 100.0f, Mathf.Round(p4.y * 100.0f) / 100.0f, Mathf.Round(p4.z * 100.0f) / 100.0f);

        float ptest_x = p2.x - p1.x;
        float qtest_x = p3.x - p4.x;
        float p_xHigh, p_xLow;
        if (ptest_x < 0)
        {
            p_xLow = p2.x;
            p_xHigh = p1.x;
        }
        else
        {
            p_xHigh = p2.x;
            p_xLow = p1.x;
        }

        // Fast reject: if the x ranges of the two segments do not overlap, they cannot meet.
        // Touching ends count as overlapping because the comparisons are strict.
        if (qtest_x > 0)
        {
            if (p_xHigh < p4.x || p3.x < p_xLow)
            {
                return false;
            }
        }
        else
        {
            if (p_xHigh < p3.x || p4.x < p_xLow)
            {
                return false;
            }
        }

        float ptest_z = p2.z - p1.z;
        float qtest_z = p3.z - p4.z;
        float p_zHigh, p_zLow;
        if (ptest_z < 0)
        {
            p_zLow = p2.z;
            p_zHigh = p1.z;
        }
        else
        {
            p_zHigh = p2.z;
            p_zLow = p1.z;
        }

        if (qtest_z > 0)
        {
            if (p_zHigh < p4.z || p3.z < p_zLow)
            {
                return false;
            }
        }
        else
        {
            if (p_zHigh < p3.z || p4.z < p_zLow)
            {
                return false;
            }
        }

        // u and s are the cross products that place the crossing on each segment as a fraction of
        // v. Both must lie between 0 and v inclusive, whatever the sign of v, so crossings at the
        // very ends are accepted.
        float dx = p1.x - p3.x;
        float dz = p1.z - p3.z;

        float u = qtest_z * dx - qtest_x * dz;
        float v = ptest_z * qtest_x - ptest_x * qtest_z;
        if (v > 0)
        {
            if (u < 0 || u > v)
            {
                return false;
            }
        }
        else
        {
            if (u > 0 || u < v)
            {
                return false;
            }
        }

        float s = ptest_x * dz - ptest_z * dx;
        if (v > 0)
        {
            if (s < 0 || s > v)
            {
                return false;
            }
        }
        else
        {
            if (s > 0 || s < v)
            {
                return false;
            }
        }
        // v is zero for parallel or collinear segments, which are always reported as not
        // intersecting, even when they overlap.
        if (v == 0)
        {
            return false;
        }

        //there is an intersection
        float dist = u * ptest_x;
        intersection.x = p1.x + (dist / v);
        dist = u * ptest_z;
        intersection.z = p1.z + (dist / v);
        return true;
    }

    /// <summary>
    /// Approximates the circle with a polygon of segments sides, closing edge included, and reports
    /// the first side the segment crosses. Fewer segments make a coarser and smaller circle.
    /// </summary>
    public static bool CircleIntersectsLine(Vector3 ourPos, float radius, int segments, Vector3 p0, Vector3 p1, ref Vector3 intersection)
    {
        //create our circle
        List<Vector3> circle = PlotCircle(ourPos, radius, segments);
        //Since it will be flat on z, we are looking for x and y intersections on the wall.

        for (int i = 0; i < circle.Count; i++)
        {
            Vector3 t0 = circle[i];
            Vector3 t1;
            if (i == circle.Count - 1)
            {
                t1 = circle[0];
            }
            else
            {
                t1 = circle[i + 1];
            }

            //Found circle intersection
            if (LineIntersection(t0, t1, p0, p1, ref intersection))
            {
                return true;
            }
        }
        return false;
    }

    public static List<Vector3> CircleLineTest(Vector3 ourPos, float radius, int segments, Vector3 p0, Vector3 p1, ref Vector3 intersection)
    {
        //create our circle
        List<Vector3> circle = PlotCircle(ourPos, radius, segments);
        //Since it will be flat on z, we are looking for x and y intersections on the wall.
        List<Vector3> foundIntersections = new List<Vector3>();
        for (int i = 0; i < circle.Count; i++)
        {
            Vector3 t0 = circle[i];
            Vector3 t1 = circle[(i + 1) % circle.Count];

            //Found circle intersection
            if (LineIntersection(t0, t1, p0, p1, ref intersection))
            {
                foundIntersections.Add(intersection);
            }
        }
        return foundIntersections;
    }

    /// <summary>
    /// Find the centroid given a list of vertices.
    /// Source: http://stackoverflow.com/questions/2792443/finding-the-centroid-of-a-polygon/14115494#14115494
    /// </summary>
    /// <returns>The centroid.</returns>
    /// <param name="vertices">Vertices.</param>
    public static Vector3 FindCentroid(Vector3[] vertices)
    {
        Vector3 loc = Vector3.zero;
        //Find area so we can divide our calc by this.
        float area = 0f;
        float xA = 0f, xB = 0f;
        float zA = 0f, zB = 0f;
        float tmp = 0f;
        int i = 0;
        /**
         * Given vertices of the polygon in order arranged, the calculation is:
         * 
         * area = 0
         * for i = 0 to n-2
         *  tmp = (x_i * y_(i+1) - x_(i+1) * y_i)
         *  area += tmp
         *  centroidX += (x_i + x_(i+1) * tmp)
         *  centroidY += (y_i + y_(i+1) * tmp)
         * end for
         * 
         * //wrap around calcs, assuming the polygon is closed...
         * tmp = (x_(n-1) * y_0 - x_0 * y_(n-1))
         * area += tmp
         * centroidX += (x_(n-1) + x_0 * tmp)
         * centroidY += (y_(n-1) + y_0 * tmp)
         * 
         * area /= 2
         * centroidX /= 6*area
         * centroidY /= 6*area
         * 
         */
        for (i = 0; i < vertices.Length - 1; i++)
        {
            xA = vertices[i].x;
            zA = vertices[i].z;
            xB = vertices[i + 1].x;
            zB = vertices[i + 1].z;
            tmp = (xA * zB - xB * zA);
            area += tmp;
            loc.x += (xA + xB) * tmp;
            loc.z += (zA + zB) * tmp;
        }
        // After the loop, i is the last index, so this adds the closing edge from the last vertex
        // back to the first.
        xA = vertices[i].x;
        zA = vertices[i].z;
        xB = vertices[0].x;
        zB = vertices[0].z;
        tmp = (xA * zB - xB * zA);
        area += tmp;
        loc.x += (xA + xB) * tmp;
        loc.z += (zA + zB) * tmp;
        area *= 0.5f;
        loc.x /= (6 * area);
        loc.z /= (6 * area);
        return loc;
    }

    public static Vector3 FindCentroid(List<Vector3> vertices)
    {
        Vector3 loc = Vector3.zero;
        //Find area so we can divide our calc by this.
        float area = 0f;
        float xA = 0f, xB = 0f;
        float zA = 0f, zB = 0f;
        float tmp = 0f;
        int i = 0;
        /**
         * Given vertices of the polygon in order arranged, the calculation is:
         * 
         * area = 0
         * for i = 0 to n-2
         *  tmp = (x_i * y_(i+1) - x_(i+1) * y_i)
         *  area += tmp
         *  centroidX += (x_i + x_(i+1) * tmp)
         *  centroidY += (y_i + y_(i+1) * tmp)
         * end for
         * 
         * //wrap around calcs, assuming the polygon is closed...
         * tmp = (x_(n-1) * y_0 - x_0 * y_(n-1))
         * area += tmp
         * centroidX += (x_(n-1) + x_0 * tmp)
         * centroidY += (y_(n-1) + y_0 * tmp)
         * 
         * area /= 2
         * centroidX /= 6*area
         * centroidY /= 6*area
         * 
         */
        for (i = 0; i < vertices.Count - 1; i++)
        {
            xA = vertices[i].x;
            zA = vertices[i].z;
            xB = vertices[i + 1].x;
            zB = vertices[i + 1].z;
            tmp = (xA * zB - xB * zA);
            area += tmp;
            loc.x += (xA + xB) * tmp;
            loc.z += (zA + zB) * tmp;
        }
        xA = vertices[i].x;
        zA = vertices[i].z;
        xB = vertices[0].x;
        zB = vertices[0].z;
        tmp = (xA * zB - xB * zA);
        area += tmp;
        loc.x += (xA + xB) * tmp;
        loc.z += (zA + zB) * tmp;
        area *= 0.5f;
        loc.x /= (6 * area);
        loc.z /= (6 * area);
        return loc;
    }

    public static Vector3 FindCentroid(List<Vector3> vertices, bool useAverageY)
    {
        Vector3 loc = Vector3.zero;
        //Find area so we can divide our calc by this.
        float area = 0f;
        float xA = 0f, xB = 0f;
        float zA = 0f, zB = 0f;
        float tmp = 0f;
        float avgY = 0.0f;
        int i = 0;
        /**
         * Given vertices of the polygon in order arranged, the calculation is:
         * 
         * area = 0
         * for i = 0 to n-2
         *  tmp = (x_i * y_(i+1) - x_(i+1) * y_i)
         *  area += tmp
         *  centroidX += (x_i + x_(i+1) * tmp)
         *  centroidY += (y_i + y_(i+1) * tmp)
         * end for
         * 
         * //wrap around calcs, assuming the polygon is closed...
         * tmp = (x_(n-1) * y_0 - x_0 * y_(n-1))
         * area += tmp
         * centroidX += (x_(n-1) + x_0 * tmp)
         * centroidY += (y_(n-1) + y_0 * tmp)
         * 
         * area /= 2
         * centroidX /= 6*area
         * centroidY /= 6*area
         * 
         */
        for (i = 0; i < vertices.Count - 1; i++)
        {
            xA = vertices[i].x;
            zA = vertices[i].z;
            xB = vertices[i + 1].x;
            zB = vertices[i + 1].z;
            tmp = (xA * zB - xB * zA);
            area += tmp;
            loc.x += (xA + xB) * tmp;
            loc.z += (zA + zB) * tmp;
            avgY += vertices[i].y;
        }
        // The loop adds y for all but the last vertex, so the last is added here and every vertex
        // counts once in the average.
        avgY += vertices[vertices.Count - 1].y;
        avgY /= vertices.Count;
        xA = vertices[i].x;
        zA = vertices[i].z;
        xB = vertices[0].x;
        zB = vertices[0].z;
        tmp = (xA * zB - xB * zA);
        area += tmp;
        loc.x += (xA + xB) * tmp;
        loc.z += (zA + zB) * tmp;
        area *= 0.5f;
        loc.x /= (6 * area);
        loc.z /= (6 * area);
        if (useAverageY)
        {
            loc.y = avgY;
        }
        return loc;
    }

    public static Vector3 FindCentroid(List<MelbeVexNode> vertices)
    {
        Vector3 loc = Vector3.zero;
        //Find area so we can divide our calc by this.
        float area = 0f;
        float xA = 0f, xB = 0f;
        float zA = 0f, zB = 0f;
        float tmp = 0f;
        int i = 0;
        /**
         * Given vertices of the polygon in order arranged, the calculation is:
         * 
         * area = 0
         * for i = 0 to n-2
         *  tmp = (x_i * y_(i+1) - x_(i+1) * y_i)
         *  area += tmp
         *  centroidX += (x_i + x_(i+1) * tmp)
         *  centroidY += (y_i + y_(i+1) * tmp)
         * end for
         * 
         * //wrap around calcs, assuming the polygon is closed...
         * tmp = (x_(n-1) * y_0 - x_0 * y_(n-1))
         * area += tmp
         * centroidX += (x_(n-1) + x_0 * tmp)
         * centroidY += (y_(n-1) + y_0 * tmp)
         * 
         * area /= 2
         * centroidX /= 6*area
         * centroidY /= 6*area
         * 
         */
        for (i = 0; i < vertices.Count - 1; i++)
        {
            xA = vertices[i].position.x;
            zA = vertices[i].position.z;
            xB = vertices[i + 1].position.x;
            zB = vertices[i + 1].position.z;
            tmp = (xA * zB - xB * zA);
            area += tmp;
            loc.x += (xA + xB) * tmp;
            loc.z += (zA + zB) * tmp;
        }
        xA = vertices[i].position.x;
        zA = vertices[i].position.z;
        xB = vertices[0].position.x;
        zB = vertices[0].position.z;
        tmp = (xA * zB - xB * zA);
        area += tmp;
        loc.x += (xA + xB) * tmp;
        loc.z += (zA + zB) * tmp;
        area *= 0.5f;
        loc.x /= (6 * area);
        loc.z /= (6 * area);
        return loc;
    }

    public static Vector3 FindCentroid(List<MelbeVexNode> vertices, bool useAverageY)
    {
        Vector3 loc = Vector3.zero;
        //Find area so we can divide our calc by this.
        float area = 0f;
        float xA = 0f, xB = 0f;
        float zA = 0f, zB = 0f;
        float tmp = 0f;
        float avgY = 0.0f;
        int i = 0;
        /**
         * Given vertices of the polygon in order arranged, the calculation is:
         * 
         * area = 0
         * for i = 0 to n-2
         *  tmp = (x_i * y_(i+1) - x_(i+1) * y_i)
         *  area += tmp
         *  centroidX += (x_i + x_(i+1) * tmp)
         *  centroidY += (y_i + y_(i+1) * tmp)
         * end for
         * 
         * //wrap around calcs, assuming the polygon is closed...
         * tmp = (x_(n-1) * y_0 - x_0 * y_(n-1))
         * area += tmp
         * centroidX += (x_(n-1) + x_0 * tmp)
         * centroidY += (y_(n-1) + y_0 * tmp)
         * 
         * area /= 2
         * centroidX /= 6*area
         * centroidY /= 6*area
         * 
         */
        for (i = 0; i < vertices.Count - 1; i++)
        {
            xA = vertices[i].position.x;
            zA = vertices[i].position.z;
            xB = vertices[i + 1].position.x;
            zB = vertices[i + 1].position.z;
            tmp = (xA * zB - xB * zA);
            area += tmp;
            loc.x += (xA + xB) * tmp;
            loc.z += (zA + zB) * tmp;
            avgY += vertices[i].position.y;
        }
        avgY += vertices[vertices.Count - 1].position.y;
        avgY /= vertices.Count;
        xA = vertices[i].position.x;
        zA = vertices[i].position.z;
        xB = vertices[0].position.x;
        zB = vertices[0].position.z;
        tmp = (xA * zB - xB * zA);
        area += tmp;
        loc.x += (xA + xB) * tmp;
        loc.z += (zA + zB) * tmp;
        area *= 0.5f;
        loc.x /= (6 * area);
        loc.z /= (6 * area);
        if (useAverageY)
        {
            loc.y = avgY;
        }
        return loc;
    }

    /// <summary>
    /// Angles the direction.
    /// Finds the direction of an angle, inputting a forward, a target and an up direction. Works to test if something is
    /// forward, backward or straight ahead/behind the agent. Said source here:
    /// http://forum.unity3d.com/threads/left-right-test-function.31420/
    /// </summary>
    /// <returns>An int, which can be -1, 0, or 1.</returns>
    /// <param name="fwd">Fwd.</param>
    /// <param name="targetDir">Target Direction.</param>
    /// <param name="up">Up.</param>
    public static int AngleDir(Vector3 fwd, Vector3 targetDir, Vector3 up)
    {
        int direction = 0;
        // Rounding the cross product to two decimals makes nearly parallel vectors count as
        // straight, so tiny float noise returns 0 instead of flipping between 1 and -1. With up =
        // Vector3.up, a target turned clockwise from fwd, seen from above, gives +1, e.g. fwd
        // (0,0,1) and target (1,0,0) give a cross of (0,1,0) and so 1.
        Vector3 perp = Vector3.Cross(fwd, targetDir);
        //THIS IS IMPORTANT, UNITY WILL SOMETIMES RETURN A 90 DIRECTION PERPENDICULAR THAT HAS A VERY TINY DIRECTION
        //THAT SENDS IT IN AN INFINITE DIRECTION. WE DON'T WANT THAT.
        perp = new Vector3(Mathf.Round(perp.x * 100.0f) / 100.0f, Mathf.Round(perp.y * 100.0f) / 100.0f, Mathf.Round(perp.z * 100.0f) / 100.0f);
        float dir = Vector3.Dot(perp, up);
        if (dir > 0.0f)
        {
            //right
            direction = 1;
        }
        else if (dir < 0.0f)
        {
            //left
            direction = -1;
        }
        else
        {
            //straight/backwards
            direction = 0;
        }
        return direction;
    }

    /// <summary>
    /// Angles the bisector. Finds the angle bisector between three coordinates.
    /// </summary>
    /// <returns>A direction pointing away from an angle (concave).</returns>
    /// <param name="succPos">Succ position.</param>
    /// <param name="curPos">Current position.</param>
    /// <param name="predPos">Predicate position.</param>
    public static Vector3 AngleBisector(Vector3 predPos, Vector3 curPos, Vector3 succPos)
    {
        Vector3 ePred = (predPos - curPos).normalized;
        Vector3 eNext = (succPos - curPos).normalized;
        Vector3 sum = (ePred + eNext).normalized;
        return sum;
    }

    /// <summary>
    /// Finds the angle bisector between three different line edges.
    /// </summary>
    /// <returns>The bisector.</returns>
    /// <param name="predPos">Pred position.</param>
    /// <param name="curPos1">Current pos1.</param>
    /// <param name="curPos2">Current pos2.</param>
    /// <param name="succPos">Succ position.</param>
    public static Vector3 AngleBisector(Vector3 predPos, Vector3 curPos1, Vector3 curPos2, Vector3 succPos)
    {
        Vector3 ePred = (predPos - curPos1).normalized;
        Vector3 eNext = (succPos - curPos2).normalized;
        Vector3 sum = (ePred + eNext).normalized;
        return sum;
    }

    /// <summary>
    /// Perpendicular distance from p to the infinite line through endA and endB in XZ, rounded to
    /// 0.1. For example, p (0,0,3) to the line through (-1,0,0) and (1,0,0) gives 3.
    /// </summary>
    public static float DistanceToLine(Vector3 p, Vector3 endA, Vector3 endB)
    {
        float dist = Mathf.Abs((endB.x - endA.x) * (endA.z - p.z) - (endA.x - p.x) * (endB.z - endA.z))
            / (Mathf.Sqrt(Mathf.Pow((endB.x - endA.x), 2) + Mathf.Pow((endB.z - endA.z), 2)));
        dist = Mathf.Round(dist * 10.0f) / 10.0f;
        return dist;
    }

    public static float DistanceToLine(Vector3 p, Vector3 endA, Vector3 endB, ref float r, ref float s)
    {
        float px = p.x - endA.x;
        float py = p.z - endA.z;

        float dx = endB.x - endA.x;
        float dy = endB.z - endA.z;

        float dot = px * dx + py * dy;
        float lenSq = dx * dx + dy * dy;

        // r is the projection of p along endA->endB: 0 at endA and 1 at endB, outside that range
        // beyond the ends, rounded to 0.01.
        r = dot / lenSq;
        r = Mathf.Round(r * 100.0f) / 100.0f;

        float dist = Mathf.Abs((endB.x - endA.x) * (endA.z - p.z) - (endA.x - p.x) * (endB.z - endA.z))
            / (Mathf.Sqrt(Mathf.Pow((endB.x - endA.x), 2) + Mathf.Pow((endB.z - endA.z), 2)));
        dist = Mathf.Round(dist * 10.0f) / 10.0f;

        //Determine our interior side of our triangle
        s = ((endA.x - endB.x) * (p.z - endA.z) - (endA.z - endB.z) * (p.x - endA.x));
        if (s < 0f)
        {
            float a = Mathf.Abs(s);
            a = Mathf.Sqrt(a);
            s = -a;
        }
        else
        {
            s = Mathf.Sqrt(s);
        }

        return dist;
    }

    /// <summary>
    /// Point and line distance, given a point, start of line and end of line.
    /// Source: http://gamedev.stackexchange.com/questions/61644/rectangle-create-mesh-with-margin-view
    /// </summary>
    /// <returns>The line distance.</returns>
    /// <param name="p">P. Point to test</param>
    /// <param name="a">The start of the line</param>
    /// <param name="b">The end of the line</param>
    public static float PointLineDistance(Vector3 p, Vector3 a, Vector3 b)
    {
        Vector3 n = b - a;
        n.Normalize();

        // vector from a to p
        Vector3 ap = p - a;

        // Project vector "diff" onto line by computing:
        // - the scalar projection of ap onto n (= lenght of orthogonal projection of ap onto n)
        float val1 = Vector3.Dot(ap, n);
        return Vector3.Distance(ap, val1 * n);
    }

    /// <summary>
    /// Points to circle.
    /// Test if a point lies on, inside a circle or outside of a circle.
    /// Source: http://stackoverflow.com/questions/481144/equation-for-testing-if-a-point-is-inside-a-circle
    /// </summary>
    /// <returns>The circle.</returns>
    /// <param name="p">P.</param>
    /// <param name="center">Center.</param>
    /// <param name="radius">Radius.</param>
    public static int PointToCircle(Vector3 p, Vector3 center, float radius)
    {
        int direction = 1;
        float vx = Mathf.Round(Mathf.Pow((p.x - center.x), 2) * 10.0f) / 10.0f;
        float vz = Mathf.Round(Mathf.Pow((p.z - center.z), 2) * 10.0f) / 10.0f;
        float rz = Mathf.Round(Mathf.Pow(radius, 2) * 10.0f) / 10.0f;
        float total = Mathf.Round((vx + vz) * 10.0f) / 10.0f;

        if (total < rz)
        {
            //Point is Inside
            direction = -1;
        }
        else if (NearlyEqual(total, rz))
        {
            //Point is On
            direction = 0;
        }
        else if (total > rz)
        {
            //Point is Outside
            direction = 1;
        }
        return direction;
    }

    public static bool NearlyEqual(float a, float b)
    {
        // If they are equal, then they are equal
        float A = Mathf.Abs(a);
        float B = Mathf.Abs(b);
        float diff = Mathf.Abs(a - b);
        if (a == b)
            return true;
        // If a or b are zero or both are extremely close to it (below the smallest normal float)
        // relative error is less meaningful here
        if (a == 0 || b == 0 || diff < 1.17549435E-38f)
            return diff < Mathf.Epsilon * 1.17549435E-38f;
        // Otherwise they are compared relatively:
        return (diff / (A + B)) < Mathf.Epsilon;
    }

    /// <summary>
    /// Points the inside polygon.
    /// Google "point in polygon". There are multiple ways of doing this. Function to test if a point on X Z axis is within
    /// the bounds of a polygon. No longer used, but what i tested at the end of the algorithm to see if a point was inside a circle,
    /// then inside a polygon, will eventually return to using. I have not tested if this works with vector3s only on the XZ xxis, but
    /// i don't know why not.
    /// http://tiletodo.sourceforge.net/develop/analysis/
    /// http://tiletodo.sourceforge.net/develop/analysis/raytracing.html
    /// </summary>
    /// <returns><c>true</c>, if inside polygon was pointed, <c>false</c> otherwise.</returns>
    /// <param name="poly">Polygon.</param>
    /// <param name="pnt">Point.</param>
    public static bool PointInsidePolygon(List<Vector3> poly, Vector3 pnt)
    {
        int i, j;
        int numOfPoints = poly.Count;
        bool result = false;
        for (i = 0, j = numOfPoints - 1; i < numOfPoints; j = i++)
        {
            if ((poly[i].z > pnt.z) != (poly[j].z > pnt.z) &&
                (pnt.x < (poly[j].x - poly[i].x) * (pnt.z - poly[i].z) / (poly[j].z - poly[i].z) + poly[i].x))
            {
                result = !result;
            }
        }
        return result;
    }

    /// <summary>
    /// Points the inside circle.
    /// Test to see if a point is inside a circle
    /// Source: http://gamedev.stackexchange.com/questions/74756/determine-if-point-is-inside-a-polygon
    /// </summary>
    /// <returns><c>true</c>, if inside circle was pointed, <c>false</c> otherwise.</returns>
    /// <param name="p">P.</param>
    /// <param name="center">Center.</param>
    /// <param name="radius">Radius.</param>
    public static bool PointInsideCircle(Vector3 p, Vector3 center, float radius)
    {
        bool isInside = false;
        float vx = Mathf.Pow(Mathf.Round((p.x - center.x) * 100.0f) / 100.0f, 2);
        float vz = Mathf.Pow(Mathf.Round((p.z - center.z) * 100.0f) / 100.0f, 2);
        float rz = Mathf.Pow(Mathf.Round(radius * 100.0f) / 100.0f, 2);
        if (vx + vz < rz)
        {
            isInside = true;
        }
        return isInside;
    }

    /// <summary>
    /// Find the circle defined by three points.
    /// Algorithm and Referenced Source adapted from:
    /// http://mathforum.org/library/drmath/view/62238.html
    /// </summary>
    /// <returns>The circle.</returns>
    /// <param name="a">The first Vector3.</param>
    /// <param name="b">The second Vector3.</param>
    /// <param name="c">The third Vector3.</param>
    public static Vector3 FindCircumCircle(Vector3 a, Vector3 b, Vector3 c, ref float radius)
    {
        Vector3 center = Vector3.zero;
        Vector3 edgeOne = b - a;
        Vector3 edgeTwo = c - b;
        Vector3 perpOne = Vector3.Cross(edgeOne, Vector3.up).normalized;
        Vector3 perpTwo = Vector3.Cross(edgeTwo, Vector3.up).normalized;

        Vector3 midPointOne = a + edgeOne * 0.5f;
        Vector3 midPointTwo = b + edgeTwo * 0.5f;

        Vector3 p0 = midPointOne + perpOne * 2000f;
        Vector3 p1 = midPointOne + -perpOne * 2000f;

        Vector3 p2 = midPointTwo + perpTwo * 2000f;
        Vector3 p3 = midPointTwo + -perpTwo * 2000f;
        //Last check test if we are straight across a line (which unity has problems with)
        if (LineIntersection(p0, p1, p2, p3, ref center))
        {
            radius = Vector3.Distance(center, a);
            return center;
        }
        else
        {
            return Vector3.zero;
        }
    }

    public static bool AnyPointsInsideCircumCircle(Vector3 p0, Vector3 p1, Vector3 p2, List<Vector3> pointSet)
    {
        float radius = 0.0f;
        Vector3 center = FindCircumCircle(p0, p1, p2, ref radius);
        // FindCircumCircle returns a zero centre and leaves radius at 0 when the points have no
        // circle, and the answer is then true. A true circumcentre at the origin has a radius.
        if (center == Vector3.zero && radius == 0.0f)
        {
            Debug.Log("Same As Zero: " + center);
            return true;
        }

        Debug.Log("Not the Same: " + center);
        for (int i = 0; i < pointSet.Count; i++)
        {
            Vector3 pnt = pointSet[i];
            if (PointInsideCircle(pnt, center, radius))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Comparing (Vector Dot) two vectors to see if they are the same is not at all straightforward.
    /// We don't want to just compare and say dot == 1 || -1. Please use this function instead.
    /// </summary>
    /// <param name="a">A vector for comparison</param>
    /// <param name="b">A vector for comparison</param>
    public static bool CompareVectors(Vector3 a, Vector3 b)
    {
        Debug.Log("Compare Vectors A: " + a + " B: " + b);
        if (!Mathf.Approximately(a.magnitude, b.magnitude))
        {
            Debug.Log("Length is Different They Cannot be the Same");
            return false;
        }

        // After the lengths match, the directions may differ by up to 0.1 degrees, which leaves
        // room for the float error of normalizing and of the dot product.
        float cosAngleError = Mathf.Cos(0.1f * Mathf.Deg2Rad);
        float dot = Vector3.Dot(a.normalized, b.normalized);
        if (dot >= cosAngleError)
        {
            Debug.Log("Same Vectors cosAngle " + dot + " >= cosAngleError " + cosAngleError);
            return true;
        }
        else
        {
            Debug.Log("Different Vectors cosAngle " + dot + " < cosAngleError " + cosAngleError);
            return false;
        }
    }

    /// <summary>
    /// Flat strip mesh: every point gets a left then a right vertex, half the width either side of
    /// the flattened direction to the next point. The last point reuses the previous direction.
    /// Each pair of consecutive points forms a quad of two triangles.
    /// </summary>
    public static Mesh CreateRoad(List<Vector3> points, float width, bool isHorizontal)
    {
        Mesh theMesh = new Mesh();
        int pointCount = points.Count - 1;

        Vector3 forward = Vector3.forward;
        Vector3 right = Vector3.right;

        //Create our Mesh
        List<Vector3> theVerts = new List<Vector3>();
        List<int> theTris = new List<int>();
        List<Vector2> theUvs = new List<Vector2>();

        for (int i = 0; i <= pointCount; i++)
        {
            Vector3 dir = points[i];
            if (i != pointCount)
            {
                forward = points[i + 1] - dir;
                //Flatten Forward we want to scale warp tangents but not pitch and bank
                forward.y = 0.0f;
                forward.Normalize();
                right = Vector3.Cross(Vector3.up, forward);
                dir = points[i] + -right * width / 2.0f;
                theVerts.Add(dir);
                dir = points[i] + right * width / 2.0f;
                theVerts.Add(dir);
            }
            else
            {
                dir = points[i] + -right * width / 2.0f;
                theVerts.Add(dir);
                dir = points[i] + right * width / 2.0f;
                theVerts.Add(dir);
            }
        }
        // From here pointCount is the vertex count, twice the point count.
        pointCount = theVerts.Count;

        for (int i = 0; i < pointCount - 2; i += 2)
        {
            theTris.Add(i);
            theTris.Add(i + 2);
            theTris.Add(i + 3);
            theTris.Add(i + 3);
            theTris.Add(i + 1);
            theTris.Add(i);
        }

        // UVs cycle every four vertices, so points alternate between v = 0 and v = 1. The texture
        // is mirrored on every other segment rather than stretched along the whole road.
        // isHorizontal swaps the axes to turn it 90 degrees.
        int quadID = 0;
        for (int i = 0; i < pointCount; i++)
        {
            if (quadID > 3)
            {
                quadID = 0;
            }
            if (isHorizontal)
            {
                //Rotate our Texture so it is vertical, e.g. rotate it 90 degrees
                if (quadID == 0)
                {
                    theUvs.Add(new Vector2(1.0f, 0.0f));
                }
                else if (quadID == 1)
                {
                    theUvs.Add(new Vector2(1.0f, 1.0f));
                }
                else if (quadID == 2)
                {
                    theUvs.Add(new Vector2(0.0f, 0.0f));
                }
                else if (quadID == 3)
                {
                    theUvs.Add(new Vector2(0.0f, 1.0f));
                }
            }
            else
            {
                //Keep our Texture Normal (T R L)
                if (quadID == 0)
                {
                    theUvs.Add(new Vector2(0.0f, 0.0f));
                }
                else if (quadID == 1)
                {
                    theUvs.Add(new Vector2(1.0f, 0.0f));
                }
                else if (quadID == 2)
                {
                    theUvs.Add(new Vector2(0.0f, 1.0f));
                }
                else if (quadID == 3)
                {
                    theUvs.Add(new Vector2(1.0f, 1.0f));
                }
            }
            quadID++;
        }

        theMesh.vertices = theVerts.ToArray();
        theMesh.triangles = theTris.ToArray();
        theMesh.uv = theUvs.ToArray();
        theMesh.RecalculateNormals();
        theMesh.RecalculateBounds();

        return theMesh;
    }

    /// <summary>
    /// Per-vertex tangents from positions and UVs. Each triangle's s and t directions are added to
    /// its three vertices. Each tangent is then made orthogonal to the normal, and w holds
    /// handedness, -1 or 1, for the bitangent. Needs normals and UVs already on the mesh.
    /// </summary>
    private static void TangentSolver(Mesh theMesh)
    {
        int vertexCount = theMesh.vertexCount;
        Vector3[] vertices = theMesh.vertices;
        Vector3[] normals = theMesh.normals;
        Vector2[] texcoord = theMesh.uv;
        int[] triangles = theMesh.triangles;
        int triangleCount = triangles.Length / 3;
        Vector4[] tangents = new Vector4[vertexCount];
        Vector3[] tan1 = new Vector3[vertexCount];
        Vector3[] tan2 = new Vector3[vertexCount];
        int tri = 0;
        for (int i = 0; i < triangleCount; i++)
        {
            int i1 = triangles[tri];
            int i2 = triangles[tri + 1];
            int i3 = triangles[tri + 2];

            Vector3 v1 = vertices[i1];
            Vector3 v2 = vertices[i2];
            Vector3 v3 = vertices[i3];

            Vector2 w1 = texcoord[i1];
            Vector2 w2 = texcoord[i2];
            Vector2 w3 = texcoord[i3];

            float x1 = v2.x - v1.x;
            float x2 = v3.x - v1.x;
            float y1 = v2.y - v1.y;
            float y2 = v3.y - v1.y;
            float z1 = v2.z - v1.z;
            float z2 = v3.z - v1.z;

            float s1 = w2.x - w1.x;
            float s2 = w3.x - w1.x;
            float t1 = w2.y - w1.y;
            float t2 = w3.y - w1.y;

            float r = 1.0f / (s1 * t2 - s2 * t1);
            Vector3 sdir = new Vector3((t2 * x1 - t1 * x2) * r, (t2 * y1 - t1 * y2) * r, (t2 * z1 - t1 * z2) * r);
            Vector3 tdir = new Vector3((s1 * x2 - s2 * x1) * r, (s1 * y2 - s2 * y1) * r, (s1 * z2 - s2 * z1) * r);
            tan1[i1] += sdir;
            tan1[i2] += sdir;
            tan1[i3] += sdir;

            tan2[i1] += tdir;
            tan2[i2] += tdir;
            tan2[i3] += tdir;

            tri += 3;
        }
        for (int i = 0; i < vertexCount; i++)
        {
            Vector3 n = normals[i];
            Vector3 t = tan1[i];

            Vector3.OrthoNormalize(ref n, ref t);
            tangents[i].x = t.x;
            tangents[i].y = t.y;
            tangents[i].z = t.z;

            tangents[i].w = (Vector3.Dot(Vector3.Cross(n, t), tan2[i]) < 0.0f) ? -1.0f : 1.0f;
        }
        theMesh.tangents = tangents;
    }

    // Mark Point for Debug Purposes
    public static GameObject MarkPoint(Vector3 newPos, int count)
    {
        GameObject markPoint = GameObject.CreatePrimitive(PrimitiveType.Sphere);
        markPoint.transform.position = newPos;
        markPoint.name = ("M" + count);
        count++;
        return markPoint;
    }

    public static bool isEqual(float a, float b)
    {
        // we must compare with <= and >= because
        // if a > b by small amount or a < b by small amount
        // we still want to return true

        if (a >= (b - Mathf.Epsilon) && a <= (b + Mathf.Epsilon))
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Sames the Vector3s.
    /// Determines if two vectors are the same. In the past I have found that two vectors that should be the same
    /// does not evaluate as being as the same. This script converts to a .1 rounding. Though we might be missing
    /// some vectors, this is preferable to creating an offset. Adapted from this script found here:
    /// http://answers.unity3d.com/questions/354077/comparing-two-vector3-for-equality.html
    /// </summary>
    /// <returns><c>true</c>, if Vector3s was samed, <c>false</c> otherwise.</returns>
    /// <param name="v1">V1.</param>
    /// <param name="v2">V2.</param>
    public static bool SameVector3s(Vector3 v1, Vector3 v2)
    {
        float v1xRounded = Mathf.Round(v1.x * 10.0f) / 10.0f;
        float v2xRounded = Mathf.Round(v2.x * 10.0f) / 10.0f;

        float v1yRounded = Mathf.Round(v1.y * 10.0f) / 10.0f;
        float v2yRounded = Mathf.Round(v2.y * 10.0f) / 10.0f;

        float v1zRounded = Mathf.Round(v1.z * 10.0f) / 10.0f;
        float v2zRounded = Mathf.Round(v2.z * 10.0f) / 10.0f;

        float dist = Mathf.Abs(v1xRounded - v2xRounded);
        if (dist <= 0.1f)
        {
            dist = Mathf.Abs(v1yRounded - v2yRounded);
            if (dist <= 0.1f)
            {
                dist = Mathf.Abs(v1zRounded - v2zRounded);
                if (dist <= 0.1f)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// An extension of if bounds intersect. This function will check and make sure there are not just overlapping bounds, but that the 
    /// actual axis lie within the bounds also.
    /// </summary>
    /// <returns><c>true</c>, if collide was bounded, <c>false</c> otherwise.</returns>
    /// <param name="a">Bounds An.</param>
    /// <param name="b">Bounds B.</param>
    private static bool BoundsCollide(Bounds a, Bounds b)
    {
        if (Mathf.Max(a.min.x, a.max.x) >= Mathf.Min(b.min.x, b.max.x))
        {
            if (Mathf.Min(a.min.x, a.max.x) <= Mathf.Max(b.min.x, b.max.x))
            {
                if (Mathf.Max(a.min.z, a.max.z) >= Mathf.Min(b.min.z, b.max.z))
                {
                    if (Mathf.Min(a.min.z, a.max.z) <= Mathf.Max(b.min.z, b.max.z))
                    {
                        if (Mathf.Max(a.min.y, a.max.y) >= Mathf.Min(b.min.y, b.max.y))
                        {
                            if (Mathf.Min(a.min.y, a.max.y) <= Mathf.Max(b.min.y, b.max.y))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Builds the ring of nodes a straight-skeleton inset works on. Each node links to its
    /// predecessor and successor, wrapping at both ends, and stores its outgoing edge direction,
    /// both adjacent edges and an inward bisector. At least two points are needed, because the last
    /// node reads LAV[i - 1]. Node names "V" + index are later used as identity, so they must stay
    /// unique within a ring.
    /// </summary>
    public static List<MelbeVexNode> CreateLav(List<MelbeVexVector3> origPoly, bool flattenY)
    {
        List<MelbeVexNode> LAV = new List<MelbeVexNode>(0);
        for (int i = 0; i < origPoly.Count; i++)
        {
            MelbeVexNode node = null;
            if (!flattenY)
            {
                node = ScriptableObject.CreateInstance<MelbeVexNode>().Init("V" + i, new Vector3(origPoly[i].pos.x, origPoly[i].pos.y, origPoly[i].pos.z), i);
            }
            else
            {
                node = ScriptableObject.CreateInstance<MelbeVexNode>().Init("V" + i, new Vector3(origPoly[i].pos.x, 0.0f, origPoly[i].pos.z), i);
            }

            if (origPoly[i].isCorner == true)
            {
                node.isCorner = true;
            }

            if (origPoly[i].isCuldesac == true)
            {
                node.isCuldesac = true;
            }

            LAV.Add(node);
        }
        for (int i = 0; i < LAV.Count; i++)
        {
            MelbeVexNode predNode;
            MelbeVexNode curNode = LAV[i];
            MelbeVexNode succNode;
            if (i == LAV.Count - 1)
            {
                predNode = LAV[i - 1];
                succNode = LAV[0];
            }
            else if (i == 0)
            {
                predNode = LAV[LAV.Count - 1];
                succNode = LAV[i + 1];
            }
            else
            {
                predNode = LAV[i - 1];
                succNode = LAV[i + 1];
            }

            curNode.predNode = predNode;
            curNode.succNode = succNode;
            curNode.edgeDir = (curNode.succNode.position - curNode.position).normalized;
            curNode.eA = new MelbeVexEdge(predNode, curNode);
            // eA runs from the predecessor to this node and eB from this node to the successor.
            // Events copy these edges so later bisectors keep using the original edge lines.
            curNode.eB = new MelbeVexEdge(curNode, succNode);

            Vector3 bisector = AngleBisector(predNode.position, curNode.position, succNode.position);
            //flatten our bisector so we don't have flying roofs.
            bisector.y = 0.0f;
            // The straight case below uses Cross(edgeDir, up), which points to the left of the
            // edge, so the left of each edge is treated as inside. Rings must be ordered so the
            // interior lies on the left of edgeDir. A bisector on the right (dir 1) is flipped
            // inward and marks the vertex as reflex.
            int dir = AngleDir(curNode.edgeDir, bisector, Vector3.up);

            //Concave angle direction, pointing it away from the polygon
            if (dir == 1)
            {
                curNode.bisector = -bisector.normalized;
                //IF WE PREWARP OUR EDGE POSITIONS AND THEN CHECK REFLEX BY STEPPING INTO SPLIT EVENTS, ACCOUNTING FOR THE PREWARP, THEN WE 
                //WILL HAVE ALL THE EVENTS/SPLITS THAT HAPPEN AFTER THE INITIAL OFFSET HAS OCCURRED.
                curNode.reflex = true;
            }
            //Convex angle direction, pointing it in towards the polygon
            else if (dir == -1)
            {
                curNode.bisector = bisector.normalized;
            }
            //Straight
            else
            {
                // Collinear neighbours make the bisector zero or ambiguous, so the left normal of
                // the edge is used instead.
                curNode.bisector = Vector3.Cross(curNode.edgeDir, Vector3.up).normalized;
            }
        }
        return LAV;
    }

    public static List<MelbeVexNode> CreateLav(List<Vector3> origPoly)
    {
        List<MelbeVexNode> LAV = new List<MelbeVexNode>(0);
        for (int i = 0; i < origPoly.Count; i++)
        {
            MelbeVexNode node = ScriptableObject.CreateInstance<MelbeVexNode>().Init("V" + i, origPoly[i], i);
            LAV.Add(node);
        }
        for (int i = 0; i < LAV.Count; i++)
        {
            MelbeVexNode predNode;
            MelbeVexNode curNode = LAV[i];
            MelbeVexNode succNode;
            if (i == LAV.Count - 1)
            {
                predNode = LAV[i - 1];
                succNode = LAV[0];
            }
            else if (i == 0)
            {
                predNode = LAV[LAV.Count - 1];
                succNode = LAV[i + 1];
            }
            else
            {
                predNode = LAV[i - 1];
                succNode = LAV[i + 1];
            }

            curNode.predNode = predNode;
            curNode.succNode = succNode;
            curNode.edgeDir = (curNode.succNode.position - curNode.position).normalized;
            curNode.eA = new MelbeVexEdge(predNode, curNode);
            curNode.eB = new MelbeVexEdge(curNode, succNode);

            Vector3 bisector = AngleBisector(predNode.position, curNode.position, succNode.position);
            //flatten our bisector so we don't have flying roofs.
            bisector.y = 0.0f;
            int dir = AngleDir(curNode.edgeDir, bisector, Vector3.up);

            //Concave angle direction, pointing it away from the polygon
            if (dir == 1)
            {
                curNode.bisector = -bisector.normalized;
                //IF WE PREWARP OUR EDGE POSITIONS AND THEN CHECK REFLEX BY STEPPING INTO SPLIT EVENTS, ACCOUNTING FOR THE PREWARP, THEN WE 
                //WILL HAVE ALL THE EVENTS/SPLITS THAT HAPPEN AFTER THE INITIAL OFFSET HAS OCCURRED.
                curNode.reflex = true;
            }
            //Convex angle direction, pointing it in towards the polygon
            else if (dir == -1)
            {
                curNode.bisector = bisector.normalized;
            }
            //Straight
            else
            {
                curNode.bisector = Vector3.Cross(curNode.edgeDir, Vector3.up).normalized;
            }
        }
        return LAV;
    }

    /// <summary>
    /// Copies a ring of existing nodes into fresh nodes, keeping names and node numbers and linking
    /// each copy back through origNode. The source ring is not relinked.
    /// </summary>
    private static List<MelbeVexNode> CreateLav(List<MelbeVexNode> origLav, bool flattenY)
    {
        List<MelbeVexNode> LAV = new List<MelbeVexNode>(0);
        for (int i = 0; i < origLav.Count; i++)
        {
            MelbeVexNode origNode = origLav[i];
            Vector3 posFixed;
            if (!flattenY)
            {
                posFixed = new Vector3(origNode.position.x, origNode.position.y, origNode.position.z);
            }
            else
            {
                posFixed = new Vector3(origNode.position.x, 0.0f, origNode.position.z);
            }
            MelbeVexNode node = ScriptableObject.CreateInstance<MelbeVexNode>().Init(origNode.name, posFixed, origNode.nodeNumber);
            node.origNode = origNode;
            LAV.Add(node);
        }
        for (int i = 0; i < LAV.Count; i++)
        {
            MelbeVexNode predNode;
            MelbeVexNode curNode = LAV[i];
            MelbeVexNode succNode;
            if (i == LAV.Count - 1)
            {
                predNode = LAV[i - 1];
                succNode = LAV[0];
            }
            else if (i == 0)
            {
                predNode = LAV[LAV.Count - 1];
                succNode = LAV[i + 1];
            }
            else
            {
                predNode = LAV[i - 1];
                succNode = LAV[i + 1];
            }

            curNode.predNode = predNode;
            curNode.succNode = succNode;
            curNode.edgeDir = (curNode.succNode.position - curNode.position).normalized;
            curNode.origNode = origLav[i];
            curNode.eA = new MelbeVexEdge(predNode, curNode);
            curNode.eB = new MelbeVexEdge(curNode, succNode);

            Vector3 bisector = AngleBisector(predNode.position, curNode.position, succNode.position);
            //flatten our bisector so we don't have flying roofs.
            bisector.y = 0.0f;
            int dir = AngleDir(curNode.edgeDir, bisector, Vector3.up);

            //Concave angle direction, pointing it away from the polygon
            if (dir == 1)
            {
                curNode.bisector = -bisector.normalized;
                curNode.reflex = true;
            }
            //Convex angle direction, pointing it in towards the polygon
            else if (dir == -1)
            {
                curNode.bisector = bisector.normalized;
            }
            //Straight
            else
            {
                curNode.bisector = Vector3.Cross(curNode.edgeDir, Vector3.up).normalized;
            }
        }
        return LAV;
    }

    /// <summary>
    /// Straight-skeleton inset. Rings are taken from the front of a queue, and each pass recomputes
    /// that ring's events and acts only on the nearest one. When even the nearest event lies
    /// farther than inset, or when the ring yields no events at all, the ring is final and is moved
    /// by the remaining distance at the end. eventCount is reset so event names start again from 0
    /// on each call.
    /// </summary>
    public static List<List<MelbeVexNode>> InsetPolygon(List<MelbeVexVector3> origPoly, float inset)
    {
        eventCount = 0;
        //Saved Slavs go here.
        List<List<MelbeVexNode>> computedPlanes = new List<List<MelbeVexNode>>(0);
        List<List<MelbeVexNode>> pendingLav = new List<List<MelbeVexNode>>(0);
        //Store our LAV.
        List<MelbeVexNode> curLav = CreateLav(origPoly, true);
        //Add it to the back of the queue.
        pendingLav.Add(curLav);

        List<MelbeVexNode> nextEventList = new List<MelbeVexNode>(0);
        while (pendingLav.Count > 0)
        {
            curLav = pendingLav[0];
            pendingLav.RemoveAt(0);
            nextEventList = FindNextEvents(curLav);
            MelbeVexNode nxtEvent = null;
            if (nextEventList.Count > 0)
            {
                //Find the first event, next up.
                nxtEvent = nextEventList[0];
                nextEventList.RemoveAt(0);
                //If the distance to point is greater than the inset defined, save this lav, as it has finished its processing.

                if (nxtEvent.distToP > inset)
                {
                    computedPlanes.Add(curLav);
                    continue;
                }

                // Both neighbours already collapsed by an earlier edge event means this event
                // refers to nodes that are no longer in any ring, so it is skipped.
                if (nxtEvent.predNode.marked == true && nxtEvent.succNode.marked == true)
                {
                    Debug.Log("Duplicate");
                    continue;
                }
                if (!nxtEvent.reflex)
                {
                    //This is the last edge, its a trifecta we are done.
                    if (nxtEvent.predNode.predNode.name == nxtEvent.succNode.succNode.name)
                    {
                        //These are duplicates at this point, because the polygons should not be shrinking below 2 nodes.
                        curLav.Clear();
                        continue;
                    }
                    else
                    {
                        // Edge event: the two nodes meeting here are replaced by the event node.
                        // Its neighbours become the outer neighbours, and its edges are taken from
                        // the collapsed nodes, so the new bisector follows the two surviving
                        // original edges. The insert index is read before the removals so the
                        // event takes the collapsed pair's place in ring order.
                        int nodeIndex = curLav.FindIndex(x => x.name == nxtEvent.predNode.name);
                        MelbeVexNode predNode = nxtEvent.predNode;
                        MelbeVexNode succNode = nxtEvent.succNode;
                        nxtEvent.predNode = predNode.predNode;
                        nxtEvent.succNode = succNode.succNode;
                        nxtEvent.eA = predNode.eA;
                        nxtEvent.eB = succNode.eB;
                        nxtEvent.edgeDir = (nxtEvent.eB.pos2 - nxtEvent.eB.pos1).normalized;
                        nxtEvent.predNode.succNode = nxtEvent;
                        nxtEvent.succNode.predNode = nxtEvent;
                        nxtEvent.bisector = AngleBisector(nxtEvent.eA.pos1, nxtEvent.eA.pos2, nxtEvent.eB.pos1, nxtEvent.eB.pos2);
                        nxtEvent.bisector.y = 0.0f;

                        curLav.Insert(nodeIndex, nxtEvent);
                        curLav.Remove(predNode);
                        curLav.Remove(succNode);
                        predNode.marked = true;
                        succNode.marked = true;
                        // Rings of two or fewer nodes have no area, so they are not requeued.
                        if (curLav.Count > 2)
                        {
                            pendingLav.Add(curLav);
                        }
                    }
                }
                else
                {
                    // Split event: a reflex vertex reaches an opposite edge and the ring becomes
                    // two rings, each requeued only if it keeps more than two nodes.
                    List<List<MelbeVexNode>> splitLav = SplitLav(curLav, nxtEvent.predNode.name, nxtEvent.succNode.name, nxtEvent);
                    if (splitLav[0].Count > 2)
                    {
                        pendingLav.Add(splitLav[0]);
                    }
                    if (splitLav[1].Count > 2)
                    {
                        pendingLav.Add(splitLav[1]);
                    }
                }
            }
            else
            {
                computedPlanes.Add(curLav);
            }
        }

        // Positions are only moved after every ring has finished. Each node is pushed from where
        // its last event left it by the distance still remaining to inset.
        for (int i = 0; i < computedPlanes.Count; i++)
        {
            UpdateVertexPos(computedPlanes[i], inset);
        }

        return computedPlanes;
    }

    public static List<List<MelbeVexNode>> InsetPolygon(List<Vector3> origPoly, float inset)
    {
        eventCount = 0;
        //Saved Slavs go here.
        List<List<MelbeVexNode>> computedPlanes = new List<List<MelbeVexNode>>(0);
        List<List<MelbeVexNode>> pendingLav = new List<List<MelbeVexNode>>(0);
        //Store our LAV.
        List<MelbeVexNode> curLav = CreateLav(origPoly);
        //Add it to the back of the queue.
        pendingLav.Add(curLav);

        List<MelbeVexNode> nextEventList = new List<MelbeVexNode>(0);
        while (pendingLav.Count > 0)
        {
            curLav = pendingLav[0];
            pendingLav.RemoveAt(0);
            nextEventList = FindNextEvents(curLav);
            MelbeVexNode nxtEvent = null;
            if (nextEventList.Count > 0)
            {
                //Find the first event, next up.
                nxtEvent = nextEventList[0];
                nextEventList.RemoveAt(0);
                //If the distance to point is greater than the inset defined, save this lav, as it has finished its processing.

                if (nxtEvent.distToP > inset)
                {
                    computedPlanes.Add(curLav);
                    continue;
                }

                if (nxtEvent.predNode.marked == true && nxtEvent.succNode.marked == true)
                {
                    Debug.Log("Duplicate");
                    continue;
                }
                if (!nxtEvent.reflex)
                {
                    //This is the last edge, its a trifecta we are done.
                    if (nxtEvent.predNode.predNode.name == nxtEvent.succNode.succNode.name)
                    {
                        //These are duplicates at this point, because the polygons should not be shrinking below 2 nodes.
                        curLav.Clear();
                        continue;
                    }
                    else
                    {
                        int nodeIndex = curLav.FindIndex(x => x.name == nxtEvent.predNode.name);
                        MelbeVexNode predNode = nxtEvent.predNode;
                        MelbeVexNode succNode = nxtEvent.succNode;
                        nxtEvent.predNode = predNode.predNode;
                        nxtEvent.succNode = succNode.succNode;
                        nxtEvent.eA = predNode.eA;
                        nxtEvent.eB = succNode.eB;
                        nxtEvent.edgeDir = (nxtEvent.eB.pos2 - nxtEvent.eB.pos1).normalized;
                        nxtEvent.predNode.succNode = nxtEvent;
                        nxtEvent.succNode.predNode = nxtEvent;
                        nxtEvent.bisector = AngleBisector(nxtEvent.eA.pos1, nxtEvent.eA.pos2, nxtEvent.eB.pos1, nxtEvent.eB.pos2);
                        nxtEvent.bisector.y = 0.0f;

                        curLav.Insert(nodeIndex, nxtEvent);
                        curLav.Remove(predNode);
                        curLav.Remove(succNode);
                        predNode.marked = true;
                        succNode.marked = true;
                        if (curLav.Count > 2)
                        {
                            pendingLav.Add(curLav);
                        }
                    }
                }
                else
                {
                    List<List<MelbeVexNode>> splitLav = SplitLav(curLav, nxtEvent.predNode.name, nxtEvent.succNode.name, nxtEvent);
                    if (splitLav[0].Count > 2)
                    {
                        pendingLav.Add(splitLav[0]);
                    }
                    if (splitLav[1].Count > 2)
                    {
                        pendingLav.Add(splitLav[1]);
                    }
                }
            }
            else
            {
                computedPlanes.Add(curLav);
            }
        }

        for (int i = 0; i < computedPlanes.Count; i++)
        {
            UpdateVertexPos(computedPlanes[i], inset);
        }

        return computedPlanes;
    }

    public static List<List<MelbeVexNode>> InsetPolygon(List<MelbeVexNode> origPoly, float inset)
    {
        eventCount = 0;
        //Saved Slavs go here.
        List<List<MelbeVexNode>> computedPlanes = new List<List<MelbeVexNode>>(0);
        List<List<MelbeVexNode>> pendingLav = new List<List<MelbeVexNode>>(0);
        //Store our LAV.
        List<MelbeVexNode> curLav = CreateLav(origPoly, true);
        //Add it to the back of the queue.
        pendingLav.Add(curLav);

        List<MelbeVexNode> nextEventList = new List<MelbeVexNode>(0);
        while (pendingLav.Count > 0)
        {
            curLav = pendingLav[0];
            pendingLav.RemoveAt(0);
            nextEventList = FindNextEvents(curLav);
            MelbeVexNode nxtEvent = null;
            if (nextEventList.Count > 0)
            {
                //Find the first event, next up.
                nxtEvent = nextEventList[0];
                nextEventList.RemoveAt(0);
                //If the distance to point is greater than the inset defined, save this lav, as it has finished its processing.

                if (nxtEvent.distToP > inset)
                {
                    computedPlanes.Add(curLav);
                    continue;
                }

                if (nxtEvent.predNode.marked == true && nxtEvent.succNode.marked == true)
                {
                    Debug.Log("Duplicate");
                    continue;
                }
                if (!nxtEvent.reflex)
                {
                    //This is the last edge, its a trifecta we are done.
                    if (nxtEvent.predNode.predNode.name == nxtEvent.succNode.succNode.name)
                    {
                        //These are duplicates at this point, because the polygons should not be shrinking below 2 nodes.
                        curLav.Clear();
                        continue;
                    }
                    else
                    {
                        int nodeIndex = curLav.FindIndex(x => x.name == nxtEvent.predNode.name);
                        MelbeVexNode predNode = nxtEvent.predNode;
                        MelbeVexNode succNode = nxtEvent.succNode;
                        nxtEvent.predNode = predNode.predNode;
                        nxtEvent.succNode = succNode.succNode;
                        nxtEvent.eA = predNode.eA;
                        nxtEvent.eB = succNode.eB;
                        nxtEvent.edgeDir = (nxtEvent.eB.pos2 - nxtEvent.eB.pos1).normalized;
                        nxtEvent.predNode.succNode = nxtEvent;
                        nxtEvent.succNode.predNode = nxtEvent;
                        nxtEvent.bisector = AngleBisector(nxtEvent.eA.pos1, nxtEvent.eA.pos2, nxtEvent.eB.pos1, nxtEvent.eB.pos2);
                        nxtEvent.bisector.y = 0.0f;

                        curLav.Insert(nodeIndex, nxtEvent);
                        curLav.Remove(predNode);
                        curLav.Remove(succNode);
                        predNode.marked = true;
                        succNode.marked = true;
                        if (curLav.Count > 2)
                        {
                            pendingLav.Add(curLav);
                        }
                    }
                }
                else
                {
                    List<List<MelbeVexNode>> splitLav = SplitLav(curLav, nxtEvent.predNode.name, nxtEvent.succNode.name, nxtEvent);
                    if (splitLav[0].Count > 2)
                    {
                        pendingLav.Add(splitLav[0]);
                    }
                    if (splitLav[1].Count > 2)
                    {
                        pendingLav.Add(splitLav[1]);
                    }
                }
            }
            else
            {
                computedPlanes.Add(curLav);
            }
        }

        for (int i = 0; i < computedPlanes.Count; i++)
        {
            UpdateVertexPos(computedPlanes[i], inset);
        }

        return computedPlanes;
    }

    /// <summary>
    /// Splits a ring at a reflex event. It first finds the edge named splitNodeA -&gt; splitNodeB
    /// and creates a new node "N" + eventCount at the event position. It then walks forward from
    /// splitNodeB, wrapping around, until it reaches the reflex vertex named by splitNode.origNode.
    /// That run is closed with the new node as one ring. The walk continues back to splitNodeB, and
    /// that run is closed with splitNode as the second ring. The reflex vertex itself is in neither
    /// ring, and both closing nodes become non-reflex.
    /// </summary>
    private static List<List<MelbeVexNode>> SplitLav(List<MelbeVexNode> origLav, string splitNodeA, string splitNodeB, MelbeVexNode splitNode)
    {
        List<List<MelbeVexNode>> returnList = new List<List<MelbeVexNode>>(0);
        MelbeVexNode newNode = null;
        int startFrom = 0;
        for (int i = 0; i < origLav.Count; i++)
        {
            MelbeVexNode curNode = origLav[i];
            MelbeVexNode succNode;
            if (i != origLav.Count - 1)
            {
                succNode = origLav[i + 1];
            }
            else
            {
                succNode = origLav[0];
            }

            if (curNode.name == splitNodeA && succNode.name == splitNodeB)
            {
                //Don't create completely new events when we split, its up to me to count what the last event was and then add on from there
                //to I don't duplicate events, and should also give me some freaking sanity. Just a concession i have to make. Just something i missed.
                newNode = ScriptableObject.CreateInstance<MelbeVexNode>().Init("N" + eventCount, splitNode.position, eventCount);
                eventCount++;

                if (i == origLav.Count - 1)
                {
                    startFrom = 0;
                }
                else
                {
                    startFrom = i + 1;
                }
                break;
            }
        }
        List<MelbeVexNode> newLav = new List<MelbeVexNode>(0);
        // splitNode.origNode must be set, which FindNextEvents does for split events. The ring
        // must also contain the edge A->B, otherwise newNode stays null.
        string splitName = splitNode.origNode.name;
        bool isFinished = false;
        for (int i = startFrom; i < origLav.Count; i++)
        {
            if (!isFinished)
            {
                if (origLav[i].name == splitName)
                {
                    // The new node takes the event's distToP so UpdateVertexPos moves it by only
                    // the remaining inset.
                    newNode.distToP = splitNode.distToP;
                    newNode.predNode = newLav[newLav.Count - 1];
                    newNode.succNode = newLav[0];
                    newNode.eA = newNode.predNode.eB;
                    newNode.eB = newNode.succNode.eA;
                    newNode.edgeDir = (newNode.eB.pos2 - newNode.eB.pos1).normalized;
                    newNode.predNode.succNode = newNode;
                    newNode.succNode.predNode = newNode;
                    newNode.bisector = AngleBisector(newNode.eA.pos1, newNode.eA.pos2, newNode.eB.pos1, newNode.eB.pos2);
                    newNode.bisector.y = 0.0f;
                    newNode.reflex = false;
                    //Carry over if our splitNode was a corner or not
                    newNode.isCorner = splitNode.isCorner;
                    // Height is copied from the split event, which itself took the reflex node's
                    // height.
                    newNode.position.y = splitNode.position.y;
                    newLav.Add(newNode);
                    returnList.Add(newLav);
                    newLav = new List<MelbeVexNode>(0);
                    isFinished = true;
                }
                else
                {
                    newLav.Add(origLav[i]);
                }
            }
            else if (isFinished)
            {
                if (i == startFrom)
                {
                    splitNode.predNode = newLav[newLav.Count - 1];
                    splitNode.succNode = newLav[0];
                    splitNode.eA = splitNode.predNode.eB;
                    splitNode.eB = splitNode.succNode.eA;
                    splitNode.edgeDir = (splitNode.eB.pos2 - splitNode.eB.pos1).normalized;
                    splitNode.predNode.succNode = splitNode;
                    splitNode.succNode.predNode = splitNode;
                    splitNode.bisector = AngleBisector(splitNode.eA.pos1, splitNode.eA.pos2, splitNode.eB.pos1, splitNode.eB.pos2);
                    splitNode.bisector.y = 0.0f;
                    splitNode.reflex = false;
                    newLav.Add(splitNode);
                    returnList.Add(newLav);
                    break;
                }
                else
                {
                    newLav.Add(origLav[i]);
                }
            }

            // Setting i to -1 lets the walk wrap past the end of the list and continue from index
            // 0.
            if (i == origLav.Count - 1)
            {
                i = -1;
            }
        }

        return returnList;
    }

    /// <summary>
    /// For each node, the bisector rays are extended 1000 units and crossed with the neighbours'
    /// rays to find edge events. Reflex nodes are also crossed with every non-adjacent edge to find
    /// split events. Events farther than 1000 units are never found. Each node contributes at most
    /// its nearest event by straight distance, repeats are filtered, and the result is sorted by
    /// distToP, the distance to the edge, so index 0 is the next event to process.
    /// </summary>
    private static List<MelbeVexNode> FindNextEvents(List<MelbeVexNode> poly)
    {
        float curBestDist = Mathf.Infinity;
        List<MelbeVexNode> thisLavEvents = new List<MelbeVexNode>(0);
        Vector3 intersection = Vector3.zero;
        for (int i = 0; i < poly.Count; i++)
        {
            MelbeVexNode curNode = poly[i];
            List<MelbeVexNode> curEventList = new List<MelbeVexNode>(0);

            Vector3 curPos = curNode.position;
            Vector3 curRayEnd = curPos + (curNode.bisector * 1000.0f);

            MelbeVexNode predNode = curNode.predNode;
            Vector3 neighbourPos = predNode.position;
            Vector3 neighbourRayEnd = neighbourPos + (predNode.bisector * 1000.0f);

            if (LineIntersection(curPos, curRayEnd, neighbourPos, neighbourRayEnd, ref intersection))
            {
                //Careful this is an edge event
                MelbeVexNode event0 = ScriptableObject.CreateInstance<MelbeVexNode>().Init("E" + eventCount, intersection, eventCount);
                eventCount++;

                //Testing Point Distance. This is the distance to any of the edges adjacent to either node we are testing. Probably have to account for this later with reflex angles.
                float distToP = DistanceToLine(intersection, predNode.eB.pos1, predNode.eB.pos2);
                event0.distToP = distToP;
                event0.predNode = predNode;
                event0.succNode = curNode;
                event0.eA = predNode.eA;
                event0.eB = curNode.eB;
                //Our Event should be the same height as our original.
                event0.position.y = curNode.position.y;
                //carry over if this node was a corner or not.
                if (predNode.isCorner || curNode.isCorner)
                {
                    event0.isCorner = true;
                }
                curEventList.Add(event0);
                if (distToP < curBestDist)
                {
                    curBestDist = distToP;
                }
            }

            MelbeVexNode succNode = curNode.succNode;
            neighbourPos = succNode.position;
            neighbourRayEnd = neighbourPos + (succNode.bisector * 1000.0f);

            if (LineIntersection(curPos, curRayEnd, neighbourPos, neighbourRayEnd, ref intersection))
            {
                MelbeVexNode event1 = ScriptableObject.CreateInstance<MelbeVexNode>().Init("E" + eventCount, intersection, eventCount);
                eventCount++;
                //Careful this is an edge event
                //Testing Point Distance
                float distToP = DistanceToLine(intersection, succNode.eA.pos1, succNode.eA.pos2);
                event1.distToP = distToP;
                event1.predNode = curNode;
                event1.succNode = succNode;
                event1.eA = curNode.eA;
                event1.eB = succNode.eB;
                //Our Event should be the same height as our original.
                event1.position.y = curNode.position.y;
                //carry over if this node was a corner or not.
                if (succNode.isCorner || curNode.isCorner)
                {
                    event1.isCorner = true;
                }
                curEventList.Add(event1);
                if (distToP < curBestDist)
                {
                    curBestDist = distToP;
                }
            }

            //SPLIT EVENT STARTS HERE
            if (curNode.reflex)
            {
                //Test for any split events, starting at our begginning since our first split event could feasibly be one of the first edges.
                for (int j = 0; j < poly.Count; j++)
                {
                    // Skips this node's own edge, the edge ending at it and the edge after its
                    // successor, whose split would just be the neighbouring edge event.
                    if (j == i || j == (i + poly.Count - 1) % poly.Count || j == (i + 1) % poly.Count)
                    {
                        continue;
                    }

                    MelbeVexNode nodeA = poly[j];
                    MelbeVexNode nodeB;
                    if (j != poly.Count - 1)
                    {
                        nodeB = poly[j + 1];
                    }
                    else
                    {
                        nodeB = poly[0];
                    }

                    //Should be flipped so we don't hit our neighboring edges.
                    Vector3 edgeOpposite = nodeA.position - (nodeA.edgeDir * 1000.0f);
                    Vector3 edgeOppositeNext = nodeB.position + (nodeA.edgeDir * 1000.0f);
                    if (LineIntersection(curPos, curRayEnd, edgeOpposite, edgeOppositeNext, ref intersection))
                    {
                        Vector3 reflexPointE = intersection;
                        Vector3 adjacent = curPos + curNode.predNode.edgeDir * 1000.0f;
                        Vector3 testReflexBi;
                        // The split point is where the reflex bisector meets the bisector of the
                        // angle between the opposite edge and one of the reflex vertex's own
                        // edges. That point lies equally far from both edges.
                        if (LineIntersection(edgeOpposite, edgeOppositeNext, curNode.position, adjacent, ref intersection))
                        {
                            testReflexBi = AngleBisector(curNode.position, intersection, reflexPointE);
                        }
                        else
                        {
                            adjacent = curPos + -curNode.edgeDir * 1000.0f;
                            if (LineIntersection(edgeOpposite, edgeOppositeNext, curNode.position, adjacent, ref intersection))
                            {
                                testReflexBi = AngleBisector(reflexPointE, intersection, curNode.position);
                                testReflexBi.y = 0.0f;
                            }
                            else
                            {
                                // If neither adjacent edge line meets the opposite edge, the
                                // search for this reflex node stops entirely, not just for this
                                // edge.
                                break;
                            }
                        }

                        // From here the split test uses the point on the opposite edge line, not
                        // the reflex ray hit.
                        reflexPointE = intersection;
                        adjacent = reflexPointE + testReflexBi * 1000;
                        if (LineIntersection(curPos, curRayEnd, reflexPointE, adjacent, ref intersection))
                        {
                            //Check to see if this lies inside the opposite edge's nodes
                            Vector3 toInt = intersection - nodeA.position;
                            // The candidate must lie between the bisectors of nodeA and nodeB,
                            // left of A's and right of B's, so it falls on the part of the edge
                            // that still exists at that time.
                            int dirD = AngleDir(nodeA.bisector, toInt, Vector3.up);
                            if (dirD > 0)
                            {
                                //Check against the node this would intersect with.
                                toInt = intersection - nodeB.position;
                                dirD = AngleDir(nodeB.bisector, toInt, Vector3.up);
                                if (dirD < 0)
                                {
                                    MelbeVexNode event2 = ScriptableObject.CreateInstance<MelbeVexNode>().Init("E" + eventCount, intersection, eventCount);
                                    eventCount++;

                                    float distToP = DistanceToLine(intersection, nodeA.eB.pos1, nodeA.eB.pos2);
                                    event2.distToP = distToP;
                                    event2.predNode = nodeA;
                                    event2.succNode = nodeB;
                                    event2.eA = nodeA.eA;
                                    event2.eB = nodeB.eB;
                                    event2.reflex = true;
                                    event2.origNode = curNode;
                                    event2.position.y = curNode.position.y;
                                    //carry over if this node was a corner or not.
                                    if (nodeA.isCorner || nodeB.isCorner)
                                    {
                                        event2.isCorner = true;
                                    }
                                    curEventList.Add(event2);
                                    if (distToP < curBestDist)
                                    {
                                        curBestDist = distToP;
                                    }
                                    // Only the first valid split found per reflex node is kept.
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            if (curEventList.Count > 0)
            {
                //in some cases when we have reflexing edges, multiple events occur.
                //instead of filtering through additional elements and passing them to our event scheduler
                //we just pass the first, and then recursively go through our random reflex events.
                float curBestDistTest = Mathf.Infinity;
                MelbeVexNode savedEvent = null;
                for (int j = 0; j < curEventList.Count; j++)
                {
                    // The nearest event is measured from the node's own position, while the final
                    // ordering uses distToP.
                    float curDist = Vector3.Distance(curEventList[j].position, curPos);
                    if (curDist < curBestDistTest)
                    {
                        curBestDistTest = curDist;
                        savedEvent = curEventList[j];
                    }
                }

                // Two nodes often find the same edge event from both sides. Same position within
                // SameVector3s tolerance and same neighbour names count as one event.
                if (savedEvent != null && !DuplicateEvent(savedEvent, thisLavEvents))
                {
                    thisLavEvents.Add(savedEvent);
                }
            }
        }

        thisLavEvents = thisLavEvents.OrderBy(x => x.distToP).ToList();
        return thisLavEvents;
    }

    private static bool DuplicateEvent(MelbeVexNode testNode, List<MelbeVexNode> eventList)
    {
        for (int i = 0; i < eventList.Count; i++)
        {
            MelbeVexNode curTest = eventList[i];
            if (SameVector3s(testNode.position, curTest.position) && testNode.predNode.name == curTest.predNode.name && testNode.succNode.name == curTest.succNode.name)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Moves each node along its bisector so its edges reach the full inset. The distance along the
    /// bisector is the remaining offset divided by the sine of the angle between edge and bisector,
    /// rounded to 0.01. For example, at a square corner the angle is 45 degrees, so a remaining
    /// offset of 1 moves the node 1 / 0.7071 = 1.41. Nodes are changed in place and the same list
    /// is returned.
    /// </summary>
    public static List<MelbeVexNode> UpdateVertexPos(List<MelbeVexNode> oldSlav, float newSweep)
    {
        for (int i = 0; i < oldSlav.Count; i++)
        {
            MelbeVexNode curNode = oldSlav[i];
            float bisPos = Vector3.Angle(curNode.edgeDir, curNode.bisector);
            float baseLineDist = newSweep - curNode.distToP;
            float distOnB = Mathf.Round((baseLineDist / Mathf.Sin(bisPos * Mathf.PI / 180.0f)) * 100.0f) / 100.0f;
            curNode.position = curNode.position + (curNode.bisector * distOnB);
        }
        return oldSlav;
    }

    /// <summary>
    /// Offsets a closed outline in XZ with Clipper using round joins. Coordinates become integer
    /// IntPoints, so detail finer than one unit is lost. The sign of inset follows Clipper's offset
    /// convention. Miter limit is 2 and arc tolerance is 0.25 units. Output points have y = 0, and
    /// the result can hold several polygons or none.
    /// </summary>
    public static List<List<Vector3>> PolygonOffset(List<Vector3> vectorList, float inset)
    {
        List<IntPoint> path = new List<IntPoint>();
        List<List<IntPoint>> solution = new List<List<IntPoint>>();
        for (int i = 0; i < vectorList.Count; i++)
        {
            path.Add(new IntPoint(vectorList[i].x, vectorList[i].z));
        }
        //Jeez we really need to mess with these numbers.
        ClipperOffset offset = new ClipperOffset(2.0, 0.25);
        offset.AddPath(path, JoinType.jtRound, EndType.etClosedPolygon);
        offset.Execute(ref solution, inset);
        List<List<Vector3>> retVector3 = new List<List<Vector3>>(0);
        for (int i = 0; i < solution.Count; i++)
        {
            List<Vector3> newPoly = new List<Vector3>();
            for (int j = 0; j < solution[i].Count; j++)
            {
                Vector3 newVector3 = new Vector3(solution[i][j].X, 0.0f, solution[i][j].Y);
                newPoly.Add(newVector3);
            }
            retVector3.Add(newPoly);
        }
        // A large enough inward offset can leave no polygon at all.
        if (retVector3.Count <= 0)
        {
            Debug.Log("Polygon Offset has Shrunk to 0");
        }
        return retVector3;
    }

    public static List<List<Vector3>> PolygonOffset(List<MelbeVexNode> vectorList, float inset)
    {

        List<IntPoint> path = new List<IntPoint>();
        List<List<IntPoint>> solution = new List<List<IntPoint>>();
        for (int i = 0; i < vectorList.Count; i++)
        {
            path.Add(new IntPoint(vectorList[i].position.x, vectorList[i].position.z));
        }
        //Jeez we really need to mess with these numbers.
        ClipperOffset offset = new ClipperOffset(2.0, 0.25);
        offset.AddPath(path, JoinType.jtRound, EndType.etClosedPolygon);
        offset.Execute(ref solution, inset);
        List<List<Vector3>> retVector3 = new List<List<Vector3>>(0);
        for (int i = 0; i < solution.Count; i++)
        {
            List<Vector3> newPoly = new List<Vector3>();
            for (int j = 0; j < solution[i].Count; j++)
            {
                Vector3 newVector3 = new Vector3(solution[i][j].X, 0.0f, solution[i][j].Y);
                newPoly.Add(newVector3);
            }
            retVector3.Add(newPoly);
        }

        return retVector3;
    }

    public static List<List<Vector3>> PolygonOffset(List<MelbeVexVector3> vectorList, float inset)
    {

        List<IntPoint> path = new List<IntPoint>();
        List<List<IntPoint>> solution = new List<List<IntPoint>>();

        for (int i = 0; i < vectorList.Count; i++)
        {
            path.Add(new IntPoint(vectorList[i].pos.x, vectorList[i].pos.z));
        }
        //Jeez we really need to mess with these numbers.
        ClipperOffset offset = new ClipperOffset(2.0, 0.25);
        offset.AddPath(path, JoinType.jtRound, EndType.etClosedPolygon);
        offset.Execute(ref solution, inset);
        List<List<Vector3>> retVector3 = new List<List<Vector3>>(0);
        for (int i = 0; i < solution.Count; i++)
        {
            List<Vector3> newPoly = new List<Vector3>();
            for (int j = 0; j < solution[i].Count; j++)
            {
                Vector3 newVector3 = new Vector3(solution[i][j].X, 0.0f, solution[i][j].Y);
                newPoly.Add(newVector3);
            }
            retVector3.Add(newPoly);
        }

        return retVector3;
    }
}
