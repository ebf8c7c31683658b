namespace Torrimex.Navsuite.Geo
{
    /// <summary>
    /// The curve of a route: the legs that lead from one route point to the next.
    /// </summary>
    public class Curve
    {
    }
}
