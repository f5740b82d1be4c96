using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class DrawingTests
{
    /// <summary>
    /// Console.Out is process-wide, so it is restored in finally even if draw throws, and only
    /// DrawTexture lines are kept.
    /// </summary>
    private static string[] DrawnLines(Action draw)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            draw();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString().Split('\n').Select(line => line.Trim()).Where(line => line.StartsWith("DrawTexture")).ToArray();
    }

    /// <summary>
    /// Builds the same text that GUI.DrawTexture writes, so that expected and actual output compare
    /// as plain strings.
    /// </summary>
    private static string Drawn(Rect rect, Color color)
    {
        return "DrawTexture " + rect + " " + color;
    }

    [Fact]
    public void FilledRectIsDrawnOnceInItsColourAndTheTintIsReset()
    {
        Color red = new Color(1, 0, 0, 0.5f);
        Rect rect = new Rect(10, 20, 100, 50);

        string[] drawn = DrawnLines(() => MelbeVexUtils.DrawScreenRect(rect, red));

        Assert.Equal(new[] { Drawn(rect, red) }, drawn);
        // GUI.color is static and shared, so it must be back to white after drawing with a tint.
        Assert.Equal(Color.white, GUI.color);
        // WhiteTexture must give the same instance on every read.
        Assert.Same(MelbeVexUtils.WhiteTexture, MelbeVexUtils.WhiteTexture);
    }

    [Fact]
    public void BorderIsFourStripsAlongTheEdges()
    {
        Color green = new Color(0, 1, 0, 1);

        string[] drawn = DrawnLines(() => MelbeVexUtils.DrawScreenRectBorder(new Rect(10, 20, 100, 50), 2, green));

        // With thickness 2 on (10,20,100,50), the right strip starts at x = 10+100-2 = 108 and the
        // bottom strip at y = 20+50-2 = 68.
        Assert.Equal(new[]
        {
            Drawn(new Rect(10, 20, 100, 2), green),
            Drawn(new Rect(10, 20, 2, 50), green),
            Drawn(new Rect(108, 20, 2, 50), green),
            Drawn(new Rect(10, 68, 100, 2), green)
        }, drawn);
        Assert.Equal(Color.white, GUI.color);
    }
}
