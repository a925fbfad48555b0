namespace FenreLor.Servicios;

/// <summary>Spanish colour names for hues (degrees, as System.Drawing.Color.GetHue gives them).</summary>
public static class ColorNames
{
    static readonly (float Hasta, string Nombre)[] Tonos =
    {
        (15, "Rojo"), (45, "Naranja"), (70, "Amarillo"), (160, "Verde"), (190, "Azul Turquesa"), (215, "Azul Celeste"),
        (245, "Azul"), (265, "Indigo"), (285, "Violeta"), (315, "Morado"), (345, "Carmesí"), (361, "Rojo")
    };

    public static string GetColorNameFromHue(float hue) => Tonos.First(t => hue < t.Hasta).Nombre;
}

public static class Utils
{
    /// <summary>The same colour with the given alpha (0 to 255).</summary>
    public static System.Drawing.Color CrearColorTranslúcido(System.Drawing.Color color, int alfa) => System.Drawing.Color.FromArgb(alfa, color);
}
