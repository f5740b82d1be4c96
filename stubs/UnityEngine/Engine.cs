// Stand-in for the Unity engine's runtime side, which is not rebuilt: only the members
// MelbeVexUtils calls. Logging and drawing write to the console, and a fixed 1920 x 1080 screen
// with a main camera filling it stands in for the display.
using System;
using System.Globalization;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Out.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
        }
    }

    public class Object
    {
        public string name;
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new()
        {
            return new T();
        }
    }

    public class Texture2D : Object
    {
        private readonly Color[] pixels;
        private readonly int width;

        public Texture2D(int width, int height)
        {
            this.width = width;
            pixels = new Color[width * height];
        }

        public void SetPixel(int x, int y, Color color)
        {
            pixels[y * width + x] = color;
        }

        /// <summary>
        /// Uploads the pixels to the GPU in the engine; there is no GPU here.
        /// </summary>
        public void Apply()
        {
        }
    }

    public static class GUI
    {
        public static Color color = Color.white;

        /// <summary>
        /// Reports what would be drawn: one line naming the rect and the colour it is tinted with.
        /// </summary>
        public static void DrawTexture(Rect position, Texture2D image)
        {
            Console.Out.WriteLine("DrawTexture " + position + " " + color);
        }
    }

    public static class Screen
    {
        public static int width { get { return 1920; } }
        public static int height { get { return 1080; } }
    }

    public class Camera : Object
    {
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000f;
        public Rect pixelRect = new Rect(0, 0, Screen.width, Screen.height);

        public static Camera main { get; } = new Camera();

        /// <summary>
        /// Viewport x and y run from 0 to 1 across this camera's pixelRect on the screen.
        /// </summary>
        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            return new Vector3((position.x - pixelRect.xMin) / pixelRect.width, (position.y - pixelRect.yMin) / pixelRect.height, position.z);
        }
    }

    public class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
        public int[] triangles = new int[0];
        public Vector2[] uv = new Vector2[0];
        public Vector3[] normals = new Vector3[0];
        public Vector4[] tangents = new Vector4[0];

        public int vertexCount { get { return vertices.Length; } }

        /// <summary>
        /// The renderer's work in the engine; nothing here reads normals.
        /// </summary>
        public void RecalculateNormals()
        {
        }

        /// <summary>
        /// The renderer's work in the engine; nothing here reads the mesh bounds.
        /// </summary>
        public void RecalculateBounds()
        {
        }
    }

    public enum PrimitiveType
    {
        Sphere
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class GameObject : Object
    {
        public Transform transform = new Transform();

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            return new GameObject { name = type.ToString() };
        }
    }
}
