using System;

namespace Torrimex.Navsuite.Geo
{
    /// <summary>
    /// An angle or bearing in degrees.
    /// </summary>
    [Serializable]
    public struct Angle
    {
        private readonly double _Degrees;

        public Angle(double degrees)
        {
            _Degrees = degrees;
        }

        public override string ToString()
        {
            return string.Format("{0}°", _Degrees);
        }
    }
}
