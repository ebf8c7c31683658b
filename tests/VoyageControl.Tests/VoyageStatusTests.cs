/*
 * Checks VoyageStatus in three ways: the labels and values its ToString prints, that a
 * DataContractSerializer round trip leaves every public field equal, and that
 * DuplicateWRTNameException keeps the Guid it is built with. Both status tests start from
 * DistinctStatus, so a value that is printed or copied into the wrong field shows up as a
 * mismatch.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using Torrimex.Navsuite.Geo;
using Torrimex.Navsuite.VoyageControl;
using Xunit;

namespace Torrimex.Navsuite.Tests
{
    public class VoyageStatusTests
    {
        /// <summary>
        /// A status whose Geo and Guid fields each hold a value that no other field holds; the four
        /// flags can take only two values, so a swap of two equal flags would go unseen.
        /// </summary>
        private static VoyageStatus DistinctStatus()
        {
            VoyageStatus status = new VoyageStatus();
            // Whole-number values keep the expected strings free of decimal separators, so the
            // text checks hold in any culture.
            status.Position = new GlobePoint(54, 10);
            status.GroundVector = new Vector(new Angle(45), new Speed(12));
            status.WaterVector = new Vector(new Angle(50), new Speed(11));
            status.ReadsHeadingFromSensor = true;
            status.IsUnderwayForChart = false;
            status.IsUnderwayForVoyage = true;
            status.AverageSpeed = new Speed(9);
            status.ActiveRoute = Guid.NewGuid();
            status.ActiveRoutePoint = Guid.NewGuid();
            status.ActiveTrack = Guid.NewGuid();
            status.IsTrackRecordingEnabled = false;
            status.LegW1 = new GlobePoint(55, 11);
            status.LegW2 = new GlobePoint(56, 12);
            status.CruisingSpeed = new Speed(15);
            status.WaypointArrivalDistance = new Distance(2);
            status.AnchorID = Guid.NewGuid();
            return status;
        }

        [Fact]
        public void ToStringPrintsEachLabelWithItsOwnFieldValue()
        {
            VoyageStatus status = DistinctStatus();
            string text = status.ToString();

            // The flags print as True or False, and this line expects IsUnderwayForChart after
            // "UndC?" and IsUnderwayForVoyage after "UndV".
            Assert.StartsWith("Pos 54° 10°, GV 45° 12 km/h, WV 50° 11 km/h, UndC? False, UndV True, Avg 9 km/h, ", text);
            // Guids are new on every run, so they are matched with Contains, built from the
            // status's own values rather than fixed text.
            Assert.Contains(string.Format("Rt {0}, RP {1}, ", status.ActiveRoute, status.ActiveRoutePoint), text);
            Assert.Contains("W1 55° 11°, W2 56° 12° hdg True cruise 15 km/h arrive 2 km ", text);
            Assert.EndsWith(string.Format("anchor {0} track {1}(False)", status.AnchorID, status.ActiveTrack), text);
        }

        [Fact]
        public void DataContractRoundTripKeepsEveryField()
        {
            VoyageStatus status = DistinctStatus();
            DataContractSerializer serializer = new DataContractSerializer(typeof(VoyageStatus));
            VoyageStatus copy;
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.WriteObject(stream, status);
                // WriteObject leaves the stream at its end, and without the rewind ReadObject
                // would find no data.
                stream.Position = 0;
                copy = (VoyageStatus)serializer.ReadObject(stream);
            }

            // GetFields lists public instance and static fields, and Assert.Equal compares the
            // boxed struct and Guid values by value.
            foreach (System.Reflection.FieldInfo field in typeof(VoyageStatus).GetFields())
            {
                Assert.Equal(field.GetValue(status), field.GetValue(copy));
            }
        }

        [Fact]
        public void DuplicateNameExceptionCarriesTheExistingObjectsGuid()
        {
            Guid existing = Guid.NewGuid();
            Action rename = delegate { throw new DuplicateWRTNameException(existing); };
            DuplicateWRTNameException caught = Assert.Throws<DuplicateWRTNameException>(rename);
            Assert.Equal(existing, caught.ExistingObjectWithThatName);
        }
    }
}
