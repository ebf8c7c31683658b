using System;
using System.Collections.Generic;
using System.Reflection;

using Torrimex.Navsuite.Geo;
using Quantities;

namespace Torrimex.Navsuite.VoyageControl
{
    /// <summary>
    /// note: these values should correspond to an index into
    /// a string table (that of RouleLibDesignations) of the languages that it is needed in,
    /// and are localized that way.
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    public enum SpecialUserObject
    {
        /// <summary>
        /// Values index into a string table for localization, so reordering or inserting members
        /// shifts every localized label.
        /// </summary>
        Default = 0,
        Route,
        EventMark,
        MOB,
        AnchorPoint,
        Imported
    }

    #region interfaces
    [Flags]
    [Obfuscation(Feature = "renaming")]
    public enum UserObjectFlags : uint
    {
        /// <summary>
        /// The object is not in use.
        /// Note: this should always currently be zero - do not change.
        /// </summary>
        Off = 0x0,

        /// <summary>
        /// The object is active.
        /// Note: this should always currently be 0xFFFFFFFF - do not change.
        /// </summary>
        On = 0xFFFFFFFF,

        /// <summary>
        /// Bits may be combined. The trailing comments list which object kinds each bit applies to.
        /// </summary>
        NoWaypoint = 0x0001,			                    //Route, UserPoint, Track
        LazyWaypoint = 0x0002,			                    //                  Track
        SmartWaypoint = 0x0004,		                        //Route, UserPoint, Track

        Location = 0x0008,			                    //       UserPoint
        Adjust = 0x0010,			                    //       UserPoint

        Calculate = 0x0020,

        AutoDelete = 0x0040,		                        //       UserPoint

        MOB = 0x0080,			                    //       UserPoint
        Attached = 0x0100,			                    //       UserPoint
        RBLine = 0x0200,			                    //       UserPoint

        Compass = 0x0400,	                    //       UserPoint	
        CPA = 0x0800,				                //       UserPoint

        Name = 0x00001000,                           //       UserPoint
        Notes = 0x00002000,			                //       UserPoint

        Depth = 0x00004000,		                    //       UserPoint
        WaterTemperature = 0x00008000,	                        //       UserPoint

        Alarm1 = 0x00010000,		                    //       UserPoint
        Alarm2 = 0x00020000,		                    //       UserPoint
        /// <summary>
        /// Alarm3 spans two bits and includes Alarm2 (0x00020000), so testing for Alarm2 with a
        /// bitwise AND is also true when Alarm3 is set.
        /// </summary>
        Alarm3 = 0x00060000,                           //       UserPoint

        AutoShow = 0x00080000,                           //       UserPoint

        AnchorPoint = 0x00100000,                           //       UserPoint

        /// <summary>
        /// The high bit. It fits only because the enum is uint.
        /// </summary>
        DisplayOnChart = 0x80000000,
    }

    [Obfuscation(Feature = "renaming")]
    [Flags]
    public enum ZoneFlags
    {
        /// <summary>
        /// Enter and Leave mark a transition, while Inside and Outside mark a steady state. The
        /// composites below combine transitions.
        /// </summary>
        None = 0x00,
        Enter = 0x01,
        Leave = 0x02,
        Inside = 0x04,
        Outside = 0x08,
        /// <summary>
        /// An anchor zone reacts to any crossing and to being outside, the state that matters for a
        /// dragging anchor.
        /// </summary>
        AnchorZone = Enter | Leave | Outside,
        BorderCrossed = Enter | Leave
    }

    public interface IVessel
    {
        /// <summary>
        /// The current position of the vessel, using WGS84 datum
        /// </summary>
        Torrimex.Navsuite.Geo.GlobePoint Position
        {
            get;
        }

        /// <summary>
        /// The Ground Vector, which is movement relative to the earth
        /// </summary>
        Torrimex.Navsuite.Geo.Vector GroundVector
        {
            get;
        }

        /// <summary>
        /// Anchor
        /// </summary>
        IAnchor Anchor { get; }
    }

    /// <summary>
    /// A leg runs from W1 to W2. Changing either end likely requires SetDirty so cached bearings,
    /// distance and intermediate points are recomputed.
    /// </summary>
    public interface ILeg
    {
        void Reverse();

        /// <summary>
        /// Range of this leg
        /// </summary>
        Torrimex.Navsuite.Geo.Distance Distance { get; }

        /// <summary>
        /// Bearing of this leg relative to W1
        /// </summary>
        Torrimex.Navsuite.Geo.Angle BearingTo { get; }

        /// <summary>
        /// Bearing of this leg relative to W2
        /// </summary>
        Torrimex.Navsuite.Geo.Angle BearingFrom { get; }

        /// <summary>
        /// Get an array of intermediate waypoints for this leg
        /// </summary>
        Torrimex.Navsuite.Geo.GlobePoint[] IntermediatePositions { get; }

        /// <summary>
        /// Cross Track Distance for the given position from this leg
        /// </summary>
        /// <param name="pos">the position</param>
        /// <returns>the distance</returns>
        Torrimex.Navsuite.Geo.Distance CrossTrackDistance(Torrimex.Navsuite.Geo.IPosition pos);

        /// <summary>
        /// Along Track Distance for the given position from this leg
        /// </summary>
        /// <param name="pos">the position</param>
        /// <returns>the distance</returns>
        Torrimex.Navsuite.Geo.Distance AlongTrackDistance(Torrimex.Navsuite.Geo.IPosition pos);

        /// <summary>
        /// Cross Track and Along Track Distance at once. This is much faster than retrieving one at a time
        /// </summary>
        /// <param name="pos">The position</param>
        /// <param name="xtd">Out: Cross Track Distance</param>
        /// <param name="atd">Out: Along Track Distance</param>
        void TrackDistance(Torrimex.Navsuite.Geo.IPosition pos, out Torrimex.Navsuite.Geo.Distance xtd, out Torrimex.Navsuite.Geo.Distance atd);

        /// <summary>
        /// The travel time required to transition this leg, at the given speed in kilometres per hour from its ground vector
        /// </summary>
        /// <param name="averageSpeed">the speed</param>
        /// <returns>the duration</returns>
        Torrimex.Navsuite.Geo.Duration Time(Torrimex.Navsuite.Geo.Speed averageSpeed);

        /// <summary>
        /// The start point of this leg
        /// </summary>
        Torrimex.Navsuite.Geo.IPosition W1
        {
            get;
            set;
        }

        /// <summary>
        /// The end point of this leg
        /// </summary>
        Torrimex.Navsuite.Geo.IPosition W2
        {
            get;
            set;
        }

        /// <summary>
        /// Marks derived values as stale after W1 or W2 changes.
        /// </summary>
        void SetDirty();

        /// <summary>
        /// Returns points offset sideways from the leg by the given cross-track distance.
        /// </summary>
        Torrimex.Navsuite.Geo.GlobePoint[] CalculateOffsetPositions(Torrimex.Navsuite.Geo.Distance xte);
    }

    public interface IArrival
    {
        /// <summary>
        /// Decides arrival from the current leg, the following leg and the vessel position, so
        /// turning can be judged before the current leg ends.
        /// </summary>
        bool HasArrived(ILeg current, ILeg next, Torrimex.Navsuite.Geo.GlobePoint pos);
    }

    public interface INavObject : Torrimex.Navsuite.Geo.IPosition
    {
        Guid Guid { get; }
        string Name { get; set; }
        DateTime TimeCreated { get; set; }
        void InitUTC(DateTime utc);
        DateTime TimeModified { get; }
        Torrimex.Navsuite.Geo.Angle Bearing();
        Torrimex.Navsuite.Geo.Distance Range();
        Torrimex.Navsuite.Geo.Vector GroundVector { get; set; }
        Torrimex.Navsuite.Geo.GlobePoint PredictedPosition(Torrimex.Navsuite.Geo.Duration dur);
        Torrimex.Navsuite.Geo.GlobePoint ClosestPointOfApproach(INavObject obj);
        Torrimex.Navsuite.Core.Zones.IZone[] WarningZones { get; set; }
        /// <summary>
        /// Counts zones the object is currently inside after an Enter, not the length of
        /// WarningZones.
        /// </summary>
        int WarningZoneCount { get; } // number of zone warnings currently entered
        string Features { get; set; }
        bool Display { get; set; }
        
    }

    /// <summary>
    /// Holds the calculated values of navigation channels. Used to queue up channel values for display on the main chart. Channel
    /// calculation logic is handled elsewhere - this exists to smooth out asynchronous calculation and display.
    /// </summary>
    public interface ICalculatedChannels
    {
        /// <summary>
        /// Each setter accepts null to mark the channel as having no value, for example no bearing
        /// when there is no active waypoint.
        /// </summary>
        void OrigToWptBearing(Angle? bearing);
        void WptToOrigBearing(Angle? bearing);
        void VesselToWptBearing(Angle? bearing);
        void WptName(string name);
        void PrevWptName(string name);
        void WptPosition(GlobePoint pos);
        void Arrived(bool arrived);
        void Passed(bool passed);
        void WptDTG(Distance? dist);
        void WptETA(DateTime? dateTime);
        void WptTTG(Duration? dur);
        /// <summary>
        /// Takes an angle, not a distance, despite the name.
        /// </summary>
        void DTS(Angle? bearing);
        void WptVMG(Speed? speed);
        void XTE(Distance? dist);
        void DestDTG(Distance? dist);
        void DestETA(DateTime? dateTime);
        void DestTTG(Duration? dur);
        void Turn(Angle? angle);
        void WindVMG(Speed? speed);
        void Underway(bool isUnderway);
    }

    #region Routes

    /// <summary>
    /// An IRoute describes a route. It has a collecion of IRoutePoint, as well as metadata such as its name.
    /// </summary>
    public interface IRoute
    {
        Guid ID { get; }

        string Name { get; set; }

        bool IsTemporary { get; set; }

        bool KeepNavigating { get; set; }

        bool MOB { get; set; }

        bool Display { get; set; }

        /// <summary>
        /// Return the route curve. This is a lazy-evaluated collection of ILeg objects that transition from one
        /// IRoutePoint through to another.
        /// </summary>
        Geo.Curve Curve { get; set; }

        /// <summary>
        /// the route stopped arriving at the given index, when beginning a new leg.
        /// </summary>
        int StoppedAt { get; set; }

        /// <summary>
        /// Return the number of IRoutePoint this route contains
        /// </summary>
        int Count { get; }

        /// <summary>
        /// The date/time this object was created
        /// </summary>
        DateTime TimeCreated { get; set; }

        /// <summary>
        /// Set the UTC date/time this object was created
        /// </summary>
        /// <param name="utc"></param>
        void InitUTC(DateTime utc);
        
        /// <summary>
        /// Return the index of the given route point in this route
        /// </summary>
        /// <param name="routePoint">the route point</param>
        /// <returns>the index</returns>
        int Index(IRoutePoint routePoint);

        /// <summary>
        /// Return the IRoutePoint at the given index
        /// </summary>
        /// <param name="index">the index</param>
        /// <returns>the route point</returns>
        IRoutePoint Point(int index);

        /// <summary>
        /// Return the IRoutePoint with the given guid
        /// </summary>
        /// <param name="ID">the guid</param>
        /// <returns>the route point, or null of no match found</returns>
        IRoutePoint Point(Guid ID);

        /// <summary>
        /// get the route point with the given position or null of no match found
        /// </summary>
        /// <param name="pos">the position</param>
        /// <returns>the route point, or null of no match found</returns>
        IRoutePoint Point(Geo.GlobePoint pos);

        // mutators
        void InsertAt(int index, IRoutePoint routePoint);
        void Add(IRoutePoint routePoint);
        void DeleteAt(int index);
        void Delete(IRoutePoint routePoint);
        void Clear();
        void Reverse();
        void Swap(int index1, int index2);
        /// <summary>
        /// Copy and Split take the Guid for the new route from the caller, so the caller must keep
        /// it unique in the library.
        /// </summary>
        IRoute Copy(Guid newRouteID, string name);
        IRoute Split(Guid newRouteID, int index);
        void Join(IRoute route);

        /// <summary>
        /// Return the duration of the total route
        /// </summary>
        /// <param name="avgSpeed">the average speed</param>
        /// <returns>the route duration</returns>
        Geo.Duration TotalDuration(Geo.Speed avgSpeed);

        /// <summary>
        /// return the total ditance of the route
        /// </summary>
        /// <returns>the distance</returns>
        Geo.Distance TotalDistance();
        /// <summary>
        /// Distance from a free position to the route point at indexW2, then along the rest of the
        /// route.
        /// </summary>
        Geo.Distance PartialDistance(Geo.GlobePoint posW1, int indexW2);
    }

    /// <summary>
    /// An IRoutePoint is a single point that is linked to an IWayPoint, allows bi-directional traversal, and is used in a Curve.
    /// </summary>
    public interface IRoutePoint : Geo.IPosition
    {
        Guid ID { get; }
        Guid WayPointID { get; set; }

        /// <summary>
        /// The date/time this object was created
        /// </summary>
        DateTime TimeCreated { get; set; }

        /// <summary>
        /// Set the UTC date/time this object was created
        /// </summary>
        /// <param name="utc"></param>
        void InitUTC(DateTime utc);

        IRoutePoint Copy();
    }

    public interface IRouteFactory
    {
        IRoute CreateRoute(Guid id, string name, Geo.Curve curve);
        IRoutePoint CreateRoutePoint(Geo.GlobePoint pos);
        IRoutePoint CreateRoutePoint(Guid id, Geo.GlobePoint pos);
        IRoutePoint CreateRoutePoint(IWayPoint wp);
    }

    [Obfuscation(Feature = "renaming")]
    public enum RouteEventType
    {
        Created,
        CreatedTemp,
        Copied,
        Modified,
        Renamed,
        Deleted,
        MovedTemp,
        Hide,
        Show,
        Edit,
        Select
    }

    [Obfuscation(Feature = "renaming")]
    public enum RouteLibNormalization
    {
        /// <summary>
        /// Do not normalize
        /// </summary>
        Ignore,

        /// <summary>
        /// remove the link between the wp and rp
        /// </summary>
        Unlink,

        /// <summary>
        /// Move the route point to the wp
        /// </summary>
        MoveRoutePoint
    }

    /// <summary>
    /// IRouteLib is a repository of IRoutes, their IRoutePoints and IWayPoints. see RouteLib.cs for a full set of rules on how it works.
    /// </summary>
    public interface IRouteLib
    {
        /// <summary>
        /// When deleteUnsharedWaypoints is set, waypoints that no other route uses are removed
        /// along with the route.
        /// </summary>
        void Delete(Guid key, bool deleteUnsharedWaypoints);
    }

    #endregion

    #region Tracks

    public interface ITrack
    {
        Guid ID { get; set; }

        /// <summary>
        /// The date/time this object was created
        /// </summary>
        DateTime TimeCreated { get; set; }

        string Name { get; set; }

        byte Color { get; set; }
        /// <summary>
        /// Submit may pass the sample through Filter, so not every call need add a point. Add
        /// appends without filtering.
        /// </summary>
        ITrackPoint Submit(Geo.GlobePoint pos, Geo.Vector vec, TrackPointCause cause);
        void Add(ITrackPoint tp);
        ITrackPoint Point(int i);
        int Count { get; set; }
        Geo.Distance TotalDistance { get; set; }
        Geo.GlobePoint LastVesselPosition { get; }
        ITrackPoint LastTrackPoint { get; }
        ILeg LastLeg { get; }
        /// <summary>
        /// Position of this track's data in its storage. IsDataLoaded tells whether the points are
        /// in memory.
        /// </summary>
        long DataOffset { get; set; }
        ITrackFilter Filter { get; set; }
        bool Display { get; set; }
        bool ShowDirection { get; set; }
        /// <summary>
        /// Returns one pair per requested aspect. Aspects are bit flags and may be combined.
        /// </summary>
        KeyValuePair<TrackPointAspects, object>[] Extract(TrackPointAspects aspects);
        void Clear();
        bool IsDataLoaded { get; set; }
    }

    public interface ITrackFilter
    {
        void SetFactory(ITrackFactory factory);
        /// <summary>
        /// Returns a new track point when the sample should be recorded. SetFactory must be called
        /// first so points can be created.
        /// </summary>
        ITrackPoint Check(ITrack context, Geo.GlobePoint pos, Geo.Vector vec);
    }

    public interface ITrackFilterFactory
    {
        ITrackFilter CreateTrackFilter(string filerID, params object[] args);
    }

    [Obfuscation(Feature = "renaming")]
    public enum TrackEventType
    {
        Null,
        Select,
        Add,
        Delete,
        Pause,
        Record,
        Stop,
        Show,
        Hide,
        ShowArrows,
        HideArrows,
        Rename
    }

    [Flags]
    [Obfuscation(Feature = "renaming")]
    public enum TrackPointAspects
    {
        Cause = 0x01,
        Position = 0x02,
        Depth = 0x04,
        WaterTemperature = 0x08,
        Speed = 0x10
    }

    [Obfuscation(Feature = "renaming")]
    public enum TrackPointCause : byte
    {
        Null = 0x00,
        User = 0x01,
        Position = 0x02,
        Reversing = 0x03,
        DistanceExceeded = 0x04,
        XTDExceeded = 0x05,
        Underway = 0x06,
        Stationary = 0x07,
        MOB = 0x08,
        ConfirmMOB = 0x09,
        Shutdown = 0x0A
    }

    public interface ITrackPoint : Geo.IPosition
    {
        /// <summary>
        /// The date/time this trackpoint was created
        /// </summary>
        DateTime TimeCreated { get; }

        TrackPointCause Cause { get; set; }
        Geo.Depth Depth { get; }
        Geo.Temperature WaterTemperature { get; }
        Geo.Speed Speed { get; }
    }

    public interface ITrackFactory
    {
        ITrack CreateTrack(Geo.GlobePoint pos, ITrackFilter filter);
        ITrackPoint CreateTrackPoint(TrackPointCause cause, Geo.GlobePoint pos, Geo.Depth depth, Geo.Temperature temperature, Geo.Speed speed, DateTime timeCreated);
    }
    #endregion

    #region NavObjects
    [Obfuscation(Feature = "renaming")]
    public enum NavObjectEventType
    {
        /// <summary>
        /// Note: once created, this like the rest is an event you can't catch, since the caller is
        /// told about it before the object is created (though its in a valid state before the next time it
        /// is used)
        /// </summary>
        Created,

        /// <summary>
        /// TrackLib has inserted o new waypoint at the given location
        /// </summary>
        Modified,

        /// <summary>
        /// TrackLib has deleted an object at the given location
        /// </summary>
        Deleted,

        Hide,
        Show,
        Edit,
        Select
    }

    public interface INavObjectManager
    {
        INavObject Find(Guid key);
        INavObject Find(Geo.GlobePoint pos);
        INavObject Find(string name);
        void Rename(INavObject obj, string newName);
    }
    #endregion

    #region WayPoints
    public interface IWayPoint : Geo.IPosition
    {
        Guid ID { get; set; }
        string Name { get; }
        DateTime TimeCreated { get; }
        bool AutoDelete { get; }
    }
    #endregion

    #region UserPoints
    [Obfuscation(Feature = "renaming")]
    public enum UserPointEventType
    {
        None,
        New,
        Delete,
        On,
        Off,
        ToggleFlag
    }
    #endregion

    #region Voyages
    [Obfuscation(Feature = "renaming")]
    public enum VoyageState
    {
        /// <summary>
        /// Members up to NavigatingBeyond describe how navigation ended or continues. The last
        /// three report changes during a voyage.
        /// </summary>
        NoRoute,
        Arrived,
        Aborted,
        Ended,
        NavigatingBeyond,

        LegChanged,
        RouteChanged,
        RouteReversed
    }

    /// <summary>
    /// The status of the GPS
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    public enum PositionStatus
    {
        /// <summary>
        /// The status was previously set, but has since become unknown
        /// </summary>
        Unknown,

        /// <summary>
        /// The device is not available or has not yet set the status
        /// </summary>
        NoData,

        /// <summary>
        /// The GPS is not able to determine a position
        /// </summary>
        NoFix,

        /// <summary>
        /// The device indicates that OS time is invalid
        /// </summary>
        Leap,

        /// <summary>
        /// The device reports a valid GPS status and thus is safe for navigation
        /// </summary>
        Valid
    }

    /// <summary>
    /// The status of the GPS
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    public enum GPSQuality
    {
        /// <summary>
        /// Ordered so that values from Fix upward are usable for navigation, while Valid (2) is
        /// not, despite its name.
        /// </summary>
        Error = -2,     // handle gracefully if possible, otherwise force NoFix
        Unknown = -1,   // no data received in given time from gps 

        NoFix = 0,      // gps is not providing an accurate position

        Acquiring = 1,  // preliminary lock - cannot be used for navigation.
        Valid = 2,      // normal fix - cannot be used for navigation

        Fix = 3,        // great fix fix - can be used for navigation
        DiffFix = 4,    // differential fix - can be used for navigation

        /// <summary>
        /// Values 5 to 7 come from later NMEA versions and are higher than DiffFix without being
        /// better fixes, so a plain "quality &gt;= Fix" test accepts them.
        /// </summary>
        EstimatedMode = 5,  // for NMEA V3 and above
        SimulatedMode = 6,   // for NMEA V3 and above
        ManualInput = 7      // for NMEA V3 and above
    }

    /// <summary>
    /// The status of the anchor watch
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    public enum AnchorEventEnum
    {
        /// <summary>
        /// None is zero, so a default value means no anchor event.
        /// </summary>
        None = 0,

        Create,
        Delete,
        Safe,
        Dragging
    }

    public interface IAnchor
    {
        /// <summary>
        /// Binds the anchor watch to the nav object that marks the anchor position.
        /// </summary>
        void Init(INavObject obj);

        /// <summary>
        /// Changes the ID of the anchor
        /// </summary>
        /// <param name="id">the new id</param>
        /// <returns>the old id</returns>
        Guid Set(Guid id);
        /// <summary>
        /// Returns the object passed to Init, or whatever the current anchor id resolves to.
        /// </summary>
        INavObject GetAnchorObject();
    }

    #endregion

    #region NavSpace

    public interface INavSpace
    {
        IRouteLib RouteLib { get; }
        IRouteFactory RouteFactory { get; }
        ITrackFactory TrackFactory { get; }
        ITrackFilterFactory TrackFilterFactory { get; }
        INavObjectManager UserObjectManager { get; }
        IVessel Vessel { get; }

        /// <summary>
        /// Clears the data in all the existing GPS channels
        /// </summary>
        void ClearNavigationChannels();
    }
    #endregion
    #endregion
}
