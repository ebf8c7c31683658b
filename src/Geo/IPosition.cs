namespace Torrimex.Navsuite.Geo
{
    /// <summary>
    /// Anything that stands at a position: nav objects, route points, track points and waypoints.
    /// </summary>
    public interface IPosition
    {
    }
}
