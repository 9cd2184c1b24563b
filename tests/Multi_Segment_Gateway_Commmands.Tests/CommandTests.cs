/*
 * Tests the JSON round trip of Command and how its Deserialize fails. One message is built with
 * every kind of member filled: header fields, lock control fields, a nested Audit, LockSettings
 * with a schedule, a holiday and a credential, plus topology and firmware lists. It goes through
 * Serialize and back through Deserialize, and the copy is compared field by field. A second test
 * shows that truncated JSON, or JSON missing the required header members, throws
 * SerializationException rather than giving back a partly filled object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Multi_Segment_Gateway_Commmands;
using Xunit;

namespace Multi_Segment_Gateway_Commmands.Tests
{
    public class CommandTests
    {
        /// <summary>
        /// A fixed instant instead of DateTime.UtcNow gives every run the same input, so exact
        /// equality checks after the round trip are repeatable. It has no fractional seconds, so
        /// the checks don't depend on how finely the JSON format stores time.
        /// </summary>
        private static readonly DateTime Time = new DateTime(2026, 3, 14, 9, 26, 53, DateTimeKind.Utc);

        [Fact]
        public void LockControlCommandComesBackFromItsJson()
        {
            // The door name holds a non-ASCII character, é, so the check on DoorName shows the
            // JSON carries text beyond ASCII unchanged.
            var settings = new LockSettings
            {
                LockType = LockTypes.EPlex5800,
                CustomerKey = 12345678,
                DoorGroupName = "East wing",
                DoorNumber = 101,
                DoorName = "Café 101",
                FunctionType = FunctionTypes.PrivacyLock,
                P3Mode = Present3Modes.Lockdown,
                UnlockTime = 5
            };
            // Only Monday is set among the days, and the read-back checks on Monday,
            // EndTotalMinutes and ScheduleMode show that booleans, ints and enums inside the
            // nested list survive.
            settings.Schedules.Add(new Schedule { Number = 1, Monday = true, StartTotalMinutes = 480, EndTotalMinutes = 1020, PassageMode = PassageModes.Auto, ScheduleMode = ScheduleModes.CardAndKeypad });
            settings.Holidays.Add(new Holiday { StartDate = Time, EndDate = Time.AddDays(2) });
            // 9000000001 is above uint.MaxValue (4294967295), so reading back the same ID shows
            // the ulong member is not cut down to 32 bits on the way through.
            settings.Credentials.Add(new Credential
            {
                ID = 9000000001UL, HEX = "0A1B2C", UserType = UserTypes.Guest, PIN = 4321,
                ValidFrom = Time, ValidTo = Time.AddYears(1), P3 = true, AccessSchedules = new List<string> { "1" }
            });
            var command = new Command
            {
                Message_ID = MessageID.Lock_Control,
                MessageTime = Time,
                GatewayID = 7,
                GatewayUniqueID = new byte[] { 1, 2, 3, 4 },
                LockControlType = LockControlTypes.Unlock,
                LockID = 42,
                DoorList = new uint[] { 101, 102 },
                Audit = new Audit { AuditType = AuditTypes.Remote_Unlock, PIN = 4321, TimeStamp = Time },
                LockInformation = settings,
                TopologyInfoList = new List<TopologyInfo> { new TopologyInfo { TopologyDeviceType = 2, DeviceNodeID = 0x1234, ParentNodeID = 0x0001, RSSITo = 200, LQIFrom = 255 } },
                FirmwareStoreInfoList = new List<FirmwareStoreInfo> { new FirmwareStoreInfo { ProductFamilyID = 3, FirmwareID = 9, FirmwareVersion = new byte[] { 1, 4, 2 } } }
            };

            string json = command.Serialize();
            Command back = Command.Deserialize(json);

            // This checks the wire format, not just the round trip: the Message_ID property is
            // written under the name MessageID, as the enum's integer value rather than its name.
            Assert.Contains("\"MessageID\":" + (int)MessageID.Lock_Control, json);
            Assert.Equal(MessageID.Lock_Control, back.Message_ID);
            Assert.Equal(Time, back.MessageTime);
            Assert.Equal((ushort)7, back.GatewayID);
            // Assert.Equal compares arrays element by element, so this checks the bytes and not
            // the array reference.
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, back.GatewayUniqueID);
            Assert.Equal(LockControlTypes.Unlock, back.LockControlType);
            Assert.Equal((ushort)42, back.LockID);
            Assert.Equal(new uint[] { 101, 102 }, back.DoorList);
            Assert.Equal(AuditTypes.Remote_Unlock, back.Audit.AuditType);
            Assert.Equal(Time, back.Audit.TimeStamp);

            LockSettings lockInfo = back.LockInformation;
            Assert.Equal("Café 101", lockInfo.DoorName);
            Assert.Equal(FunctionTypes.PrivacyLock, lockInfo.FunctionType);
            Assert.Equal(12345678, lockInfo.CustomerKey);
            // Assert.Single both fails unless the list has exactly one item and returns that item,
            // so the checks that follow run on it.
            Schedule schedule = Assert.Single(lockInfo.Schedules);
            Assert.True(schedule.Monday);
            Assert.Equal(1020, schedule.EndTotalMinutes);
            Assert.Equal(ScheduleModes.CardAndKeypad, schedule.ScheduleMode);
            Assert.Equal(Time.AddDays(2), Assert.Single(lockInfo.Holidays).EndDate);
            Credential credential = Assert.Single(lockInfo.Credentials);
            Assert.Equal(9000000001UL, credential.ID);
            Assert.Equal(UserTypes.Guest, credential.UserType);
            Assert.Equal(Time.AddYears(1), credential.ValidTo);
            Assert.Equal(new[] { "1" }, credential.AccessSchedules);

            TopologyInfo topology = Assert.Single(back.TopologyInfoList);
            Assert.Equal((ushort)0x1234, topology.DeviceNodeID);
            Assert.Equal((byte)200, topology.RSSITo);
            FirmwareStoreInfo firmware = Assert.Single(back.FirmwareStoreInfoList);
            Assert.Equal((ushort)9, firmware.FirmwareID);
            Assert.Equal(new byte[] { 1, 4, 2 }, firmware.FirmwareVersion);
        }

        [Fact]
        public void DeserializeThrowsOnMalformedOrIncompleteJson()
        {
            // The same truncated text makes each legacy Deserialize return null (see LegacyTests),
            // but Command.Deserialize throws, so callers of the two families must handle failure
            // differently.
            Assert.Throws<SerializationException>(() => Command.Deserialize("{\"MessageID\":"));
            // MessageID, MessageTime and the other header members are required
            Assert.Throws<SerializationException>(() => Command.Deserialize("{\"GatewayID\":7}"));
        }
    }
}
