namespace Torrimex.Navsuite.Geo
{
    /// <summary>
    /// A depth of the navigation contract. No member of it is called in this library.
    /// </summary>
    public struct Depth
    {
    }
}
