// Replacement for the Clipper library's offsetting members that MelbeVexUtils calls. NuGet serves
// no package with this API, so the work is handed on to Clipper2's ClipperOffset and the paths are
// converted both ways; nothing is offset here.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ClipperLib
{
    public struct IntPoint
    {
        public long X;
        public long Y;

        public IntPoint(double x, double y)
        {
            X = (long)Math.Round(x);
            Y = (long)Math.Round(y);
        }
    }

    public enum JoinType
    {
        jtRound
    }

    public enum EndType
    {
        etClosedPolygon
    }

    public class ClipperOffset
    {
        private readonly Clipper2Lib.ClipperOffset offset;

        public ClipperOffset(double miterLimit, double arcTolerance)
        {
            offset = new Clipper2Lib.ClipperOffset(miterLimit, arcTolerance);
        }

        /// <summary>
        /// Adds an outline to offset: jtRound rounds its corners and etClosedPolygon closes it.
        /// </summary>
        public void AddPath(List<IntPoint> path, JoinType joinType, EndType endType)
        {
            Clipper2Lib.Path64 path64 = new Clipper2Lib.Path64(path.Select(p => new Clipper2Lib.Point64(p.X, p.Y)));
            offset.AddPath(path64, Clipper2Lib.JoinType.Round, Clipper2Lib.EndType.Polygon);
        }

        /// <summary>
        /// Replaces solution with the added outlines offset by delta: outward where delta is
        /// positive, inward where it is negative.
        /// </summary>
        public void Execute(ref List<List<IntPoint>> solution, double delta)
        {
            Clipper2Lib.Paths64 result = new Clipper2Lib.Paths64();
            offset.Execute(delta, result);
            solution = result.Select(path => path.Select(p => new IntPoint(p.X, p.Y)).ToList()).ToList();
        }
    }
}
