/*
 * Checks two MelbeVexUtils screen helpers. GetScreenRect turns two mouse-style points into a GUI
 * rect whose y runs down from the top. GetViewportBounds turns two screen points into viewport
 * bounds through a given camera.
 */
using UnityEngine;
using Xunit;

public class ScreenRectTests
{
    [Fact]
    public void PointsInEitherOrderGiveTheSameRectFlippedOnY()
    {
        Vector3 first = new Vector3(100, 200, 0);
        Vector3 second = new Vector3(300, 50, 0);

        Rect rect = MelbeVexUtils.GetScreenRect(first, second);

        // Each y becomes Screen.height minus y, so 200 becomes yMin and 50 becomes yMax.
        Assert.Equal(new[] { 100f, Screen.height - 200f, 300f, Screen.height - 50f }, new[] { rect.xMin, rect.yMin, rect.xMax, rect.yMax });
        Assert.Equal(rect, MelbeVexUtils.GetScreenRect(second, first));
    }
}

public class ViewportBoundsTests
{
    [Fact]
    public void BoundsSpanTheViewportBoxFromNearToFarClip()
    {
        Camera camera = Camera.main;

        // On a full-screen camera, (W, H) maps to viewport (1, 1) and (W/2, H/4) maps to (0.5,
        // 0.25). The given z of 5 does not carry into the bounds.
        Bounds bounds = MelbeVexUtils.GetViewportBounds(camera, new Vector3(Screen.width, Screen.height, 5), new Vector3(Screen.width / 2, Screen.height / 4, 5));

        Shapes.AssertNear(new Vector3(0.5f, 0.25f, camera.nearClipPlane), bounds.min);
        Shapes.AssertNear(new Vector3(1, 1, camera.farClipPlane), bounds.max);
    }

    [Fact]
    public void BoundsComeFromTheGivenCamerasViewport()
    {
        // This camera covers only the right half of the screen, so pixel x W/2 is its viewport x
        // 0.
        Camera rightHalf = new Camera { pixelRect = new Rect(Screen.width / 2, 0, Screen.width / 2, Screen.height) };

        Bounds bounds = MelbeVexUtils.GetViewportBounds(rightHalf, new Vector3(Screen.width / 2, 0, 5), new Vector3(Screen.width * 3 / 4, Screen.height / 2, 5));

        Shapes.AssertNear(new Vector3(0, 0, rightHalf.nearClipPlane), bounds.min);
        // 3W/4 sits halfway across the right half, giving 0.5, and y H/2 gives 0.5.
        Shapes.AssertNear(new Vector3(0.5f, 0.5f, rightHalf.farClipPlane), bounds.max);
    }
}
