namespace Torrimex.Navsuite.Geo
{
    /// <summary>
    /// A temperature of the navigation contract. No member of it is called in this library.
    /// </summary>
    public struct Temperature
    {
    }
}
