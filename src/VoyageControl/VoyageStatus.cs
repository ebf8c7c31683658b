using System;

namespace Torrimex.Navsuite.VoyageControl
{
    /// <summary>
    /// The status of the voyage. note: this needs to be serializable
    /// Packaging this into a single class allows for thread-safe access to the status.
    /// </summary>
    [Serializable()]
    public class VoyageStatus
    {
        /// <summary>
        /// Fields are public and mutable, so a reader sees a consistent status only when the whole
        /// instance is replaced rather than edited in place.
        /// </summary>
        public Geo.GlobePoint Position;
        public Geo.Vector GroundVector;
        public Geo.Vector WaterVector;
        public bool ReadsHeadingFromSensor;
        public bool IsUnderwayForChart;
        public bool IsUnderwayForVoyage;
        public Geo.Speed AverageSpeed;
        public Guid ActiveRoute;
        public Guid ActiveRoutePoint;
        public Guid ActiveTrack;
        public bool IsTrackRecordingEnabled;

        public Geo.GlobePoint LegW1;
        public Geo.GlobePoint LegW2;
        public Geo.Speed CruisingSpeed;
        public Geo.Distance WaypointArrivalDistance;
        public Guid AnchorID;

        public override string ToString()
        {
            // Arguments follow the labels, not the order of the fields. Reorder labels and
            // arguments together.
            return string.Format("Pos {0}, GV {1}, WV {2}, UndC? {3}, UndV {4}, Avg {5}, Rt {6}, RP {7}, W1 {8}, W2 {9} hdg {10} cruise {11} arrive {12} anchor {13} track {14}({15})",
                Position, GroundVector, WaterVector, IsUnderwayForChart, IsUnderwayForVoyage, AverageSpeed, ActiveRoute, ActiveRoutePoint, LegW1, LegW2,
                ReadsHeadingFromSensor, CruisingSpeed, WaypointArrivalDistance, AnchorID, ActiveTrack, IsTrackRecordingEnabled);
        }
    }

    /// <summary>
    /// Carries the Guid of the object that already holds the requested name, so the caller can find
    /// it without another search.
    /// </summary>
    [Serializable()]
    public class DuplicateWRTNameException : Exception
    {
        private Guid _Guid;

        public DuplicateWRTNameException(Guid existingObjectGuid)
        {
            _Guid = existingObjectGuid;
        }

        public Guid ExistingObjectWithThatName
        {
            get { return _Guid; }
        }
    }
}
