using System.Numerics;

namespace FenreLor.Models;

/// <summary>One sampled colour: X, Y and Z hold its red, green and blue.</summary>
public class SingleColor
{
    public Vector3 color;

    public SingleColor(float r, float g, float b)
    {
        color = new Vector3(r, g, b);
    }
}
