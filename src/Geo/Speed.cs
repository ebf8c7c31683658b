/*
 * Holds a speed in kilometres per hour as given and prints it with a km/h suffix.
 */
using System;

namespace Torrimex.Navsuite.Geo
{
    /// <summary>
    /// A speed in kilometres per hour.
    /// </summary>
    [Serializable]
    public struct Speed
    {
        private readonly double _KilometresPerHour;

        /// <summary>
        /// Any double is stored unchanged, with no range check.
        /// </summary>
        public Speed(double kilometresPerHour)
        {
            _KilometresPerHour = kilometresPerHour;
        }

        public override string ToString()
        {
            return string.Format("{0} km/h", _KilometresPerHour);
        }
    }
}
