using System;

namespace Torrimex.Navsuite.Geo
{
    /// <summary>
    /// A point on the globe in decimal degrees, WGS84 datum.
    /// </summary>
    [Serializable]
    public struct GlobePoint
    {
        private readonly double _Latitude;
        private readonly double _Longitude;

        public GlobePoint(double latitude, double longitude)
        {
            _Latitude = latitude;
            _Longitude = longitude;
        }

        public override string ToString()
        {
            return string.Format("{0}° {1}°", _Latitude, _Longitude);
        }
    }
}
