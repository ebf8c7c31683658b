/*
 * Fills a VoyageStatus with sample position, movement, route and anchor values and prints it. Then
 * throws a DuplicateWRTNameException built from the active route's Guid and prints the Guid that
 * the caught exception reports.
 */
using System;
using Torrimex.Navsuite.Geo;
using Torrimex.Navsuite.VoyageControl;

namespace VoyageStatusExample
{
    /// <summary>
    /// Fills a voyage status as the navigation program would, prints it, and shows the Guid that a
    /// duplicate name reports.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            VoyageStatus status = new VoyageStatus();
            status.Position = new GlobePoint(54.3233, 10.1394);
            status.GroundVector = new Vector(new Angle(72), new Speed(12));
            status.WaterVector = new Vector(new Angle(68), new Speed(11.5));
            status.ReadsHeadingFromSensor = true;
            status.IsUnderwayForChart = true;
            status.IsUnderwayForVoyage = true;
            status.AverageSpeed = new Speed(11);
            status.ActiveRoute = Guid.NewGuid();
            status.ActiveRoutePoint = Guid.NewGuid();
            status.ActiveTrack = Guid.NewGuid();
            status.IsTrackRecordingEnabled = true;
            // LegW1 repeats Position, so the printed leg starts at the current point.
            status.LegW1 = new GlobePoint(54.3233, 10.1394);
            status.LegW2 = new GlobePoint(54.5, 10.3);
            status.CruisingSpeed = new Speed(14);
            status.WaypointArrivalDistance = new Distance(0.2);
            status.AnchorID = Guid.NewGuid();
            // Console.WriteLine(object) prints the result of the status's ToString.
            Console.WriteLine(status);

            try
            {
                // The exception is thrown and caught at once, so the printed Guid is the one
                // stored in ActiveRoute.
                throw new DuplicateWRTNameException(status.ActiveRoute);
            }
            catch (DuplicateWRTNameException ex)
            {
                Console.WriteLine(string.Format("Name already held by {0}", ex.ExistingObjectWithThatName));
            }
        }
    }
}
