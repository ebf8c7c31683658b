/*
 * Declares a zone that classifies a navigation object with ZoneFlags.
 */
using Torrimex.Navsuite.VoyageControl;

namespace Torrimex.Navsuite.Core.Zones
{
    public interface IZone
    {
        /// <summary>
        /// The result may combine flags, for example BorderCrossed, which is Enter | Leave.
        /// </summary>
        ZoneFlags Test(INavObject obj);

        ZoneFlags ZoneFlags { get; set; }

        void Clear();

        bool TracksObjects { get; }

        void Sync();
    }
}
