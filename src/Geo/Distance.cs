/*
 * Holds a kilometre value as given and prints it with a km suffix.
 */
using System;

namespace Torrimex.Navsuite.Geo
{
    /// <summary>
    /// A distance in kilometres.
    /// </summary>
    [Serializable]
    public struct Distance
    {
        private readonly double _Kilometres;

        public Distance(double kilometres)
        {
            _Kilometres = kilometres;
        }

        public override string ToString()
        {
            // The current culture formats the number, so its decimal separator can vary.
            return string.Format("{0} km", _Kilometres);
        }
    }
}
