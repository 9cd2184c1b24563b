/*
 * Round-trip tests for each legacy message class. Every test builds a message, stamps the shared
 * header with WithHeader, serializes it and parses it back with that class's own static
 * Deserialize. It then checks the header through AssertHeader before checking the class's own
 * members. Several tests also pin JSON member names that differ from the C# property names. Two
 * further tests cover failure and absent members: malformed JSON gives null instead of an
 * exception, and members left out of the JSON read back as their type's zero value.
 */
using System;
using System.Collections.Generic;
using Multi_Segment_Gateway_Commmands;
using Multi_Segment_Gateway_Commmands.Legacy;
using Xunit;

namespace Multi_Segment_Gateway_Commmands.Tests
{
    public class LegacyTests
    {
        /// <summary>
        /// Same fixed UTC instant as in CommandTests, so round-trip equality is exact and
        /// repeatable between runs.
        /// </summary>
        private static readonly DateTime Time = new DateTime(2026, 3, 14, 9, 26, 53, DateTimeKind.Utc);

        /// <summary>
        /// The constraint lets one helper fill the header of any legacy subclass. It returns the
        /// same object typed as the subclass, so the caller can keep using var and the subclass's
        /// Serialize. It changes the message passed in rather than copying it.
        /// </summary>
        private static T WithHeader<T>(T message, LegacyMessageID id) where T : LegacyBaseCommand
        {
            message.Message_ID = id;
            message.GatewayID = 3;
            message.TransactionID = 77;
            message.MessageTime = Time;
            return message;
        }

        /// <summary>
        /// These expected values must match the ones WithHeader sets; changing one side without the
        /// other fails every round-trip test in the class.
        /// </summary>
        private static void AssertHeader(LegacyBaseCommand message, LegacyMessageID id)
        {
            Assert.Equal(id, message.Message_ID);
            Assert.Equal((ushort)3, message.GatewayID);
            Assert.Equal(77u, message.TransactionID);
            Assert.Equal(Time, message.MessageTime);
        }

        [Fact]
        public void StatusRequestComesBackFromItsJson()
        {
            var request = WithHeader(new LegacyStatusRequest { Request = StatusRequest.Status_All, RequestType = RequestTypeMasks.All }, LegacyMessageID.StatusRequest);

            string json = request.Serialize();
            LegacyStatusRequest back = LegacyStatusRequest.Deserialize(json);

            // The Request property goes out under the JSON name StatusRequest, as an integer;
            // renaming its data member would break this check even if the round trip still passed.
            Assert.Contains("\"StatusRequest\":" + (int)StatusRequest.Status_All, json);
            AssertHeader(back, LegacyMessageID.StatusRequest);
            Assert.Equal(StatusRequest.Status_All, back.Request);
            Assert.Equal(RequestTypeMasks.All, back.RequestType);
        }

        [Fact]
        public void LockControlComesBackFromItsJson()
        {
            // 0x2345 uses both bytes of the ushort ZACNodeID, so a member read back as a single
            // byte would not match.
            var control = WithHeader(new LegacyLockControl { RemoteLockCommand = RemoteLockCommand.Unlock, LockControl = LockControl.CMD, ZACNodeID = 0x2345 }, LegacyMessageID.LockControl);

            string json = control.Serialize();
            LegacyLockControl back = LegacyLockControl.Deserialize(json);

            // RemoteLockCommand is written as RemoteCommand, while LockControl keeps its property
            // name; both are emitted as integers.
            Assert.Contains("\"RemoteCommand\":" + (int)RemoteLockCommand.Unlock, json);
            Assert.Contains("\"LockControl\":" + (int)LockControl.CMD, json);
            AssertHeader(back, LegacyMessageID.LockControl);
            Assert.Equal(RemoteLockCommand.Unlock, back.RemoteLockCommand);
            Assert.Equal(LockControl.CMD, back.LockControl);
            Assert.Equal((ushort)0x2345, back.ZACNodeID);
        }

        [Fact]
        public void ZigbeeMiscControlComesBackFromItsJson()
        {
            // The negative UTCOffset checks that the signed field keeps its sign through the JSON,
            // while UTCControllerTime is compared back as an unsigned value.
            var control = WithHeader(new LegacyZigbeeMiscControl { UTCControllerTime = 1773480413, UTCOffset = -18000, DSTOffset = 3600 }, LegacyMessageID.ZigbeeMiscControl);

            string json = control.Serialize();
            LegacyZigbeeMiscControl back = LegacyZigbeeMiscControl.Deserialize(json);

            // UTCControllerTime is emitted as a plain integer, not as a date string.
            Assert.Contains("\"UTCControllerTime\":1773480413", json);
            AssertHeader(back, LegacyMessageID.ZigbeeMiscControl);
            Assert.Equal(1773480413u, back.UTCControllerTime);
            Assert.Equal(-18000, back.UTCOffset);
            Assert.Equal(3600, back.DSTOffset);
        }

        [Fact]
        public void ZigBeeNetworkControlComesBackFromItsJson()
        {
            // JoinOnDuration and ZigbeeChannel are bytes, so 60 and 15 must come back with the
            // byte type.
            var control = WithHeader(new LegacyZigBeeNetworkControl { ZigBeeNetworkControlType = ZigBeeNetworkControlTypes.Join_On, JoinOnDuration = 60, ZigbeeChannel = 15 }, LegacyMessageID.ZigBeeNetworkControl);

            string json = control.Serialize();
            LegacyZigBeeNetworkControl back = LegacyZigBeeNetworkControl.Deserialize(json);

            // The property is spelled ZigbeeChannel but the JSON member is ZigBeeChannel, with a
            // capital B; this pins the wire name.
            Assert.Contains("\"ZigBeeChannel\":15", json);
            AssertHeader(back, LegacyMessageID.ZigBeeNetworkControl);
            Assert.Equal(ZigBeeNetworkControlTypes.Join_On, back.ZigBeeNetworkControlType);
            Assert.Equal((byte)60, back.JoinOnDuration);
            Assert.Equal((byte)15, back.ZigbeeChannel);
        }

        [Fact]
        public void ReportComesBackWithItsLists()
        {
            // One report fills all four lists that LegacyCommand carries, so a single round trip
            // covers each list type along with the top-level LockID and NodeID.
            var report = WithHeader(new LegacyCommand
            {
                LockID = 42,
                NodeID = 0x1234,
                GatewatIdentificationList = new List<LegacyGatewayIdentificationInfo> { new LegacyGatewayIdentificationInfo { ControllerType = 1, GatewayID = 3, ControllerVersion = 0x0207, MACAddress = new byte[] { 0, 0x0D, 0x6F, 1 }, ControllerBuildDate = Time } },
                GatewayStatusInfoList = new List<LegacyGatewayStatusInfo> { new LegacyGatewayStatusInfo { LockCount = 4, ZigBeeState = ZigbeeNetworkStatus.ZIGBEE_UP, StatusGatewayID = 3 } },
                LockStatusInfoList = new List<LegacyLockStatusInfo> { new LegacyLockStatusInfo { DeviceID = 42, BatteryLevel = 3000, LockState = 2 } },
                ZigBeeNetworkTopologyList = new List<LegacyZigBeeNetworkTopologyInfo> { new LegacyZigBeeNetworkTopologyInfo { DeviceType = 2, NodeID = 0x1234, ForwardNodeID = 0x0001, RSSITo = 180, LQIFrom = 250 } }
            }, LegacyMessageID.GatewayRouterStatus);

            string json = report.Serialize();
            LegacyCommand back = LegacyCommand.Deserialize(json);

            // The property GatewatIdentificationList, spelled as it stands, is written as
            // GatewayIdentificationInfoList; tests and callers use the property name, the gateway
            // JSON uses this one.
            Assert.Contains("\"GatewayIdentificationInfoList\":", json);
            AssertHeader(back, LegacyMessageID.GatewayRouterStatus);
            Assert.Equal((ushort)42, back.LockID);
            Assert.Equal((ushort)0x1234, back.NodeID);
            LegacyGatewayIdentificationInfo gateway = Assert.Single(back.GatewatIdentificationList);
            Assert.Equal((ushort)0x0207, gateway.ControllerVersion);
            // The MAC address is a byte array and is compared element by element after the round
            // trip.
            Assert.Equal(new byte[] { 0, 0x0D, 0x6F, 1 }, gateway.MACAddress);
            Assert.Equal(Time, gateway.ControllerBuildDate);
            LegacyGatewayStatusInfo status = Assert.Single(back.GatewayStatusInfoList);
            // ZigBeeState is an enum that comes back from its integer form; the example program
            // reads the same member from raw gateway JSON.
            Assert.Equal(ZigbeeNetworkStatus.ZIGBEE_UP, status.ZigBeeState);
            Assert.Equal((byte)4, status.LockCount);
            LegacyLockStatusInfo lockStatus = Assert.Single(back.LockStatusInfoList);
            Assert.Equal((ushort)42, lockStatus.DeviceID);
            Assert.Equal((ushort)3000, lockStatus.BatteryLevel);
            LegacyZigBeeNetworkTopologyInfo topology = Assert.Single(back.ZigBeeNetworkTopologyList);
            Assert.Equal((ushort)0x1234, topology.NodeID);
            Assert.Equal((ushort)0x0001, topology.ForwardNodeID);
            Assert.Equal((byte)250, topology.LQIFrom);
        }

        [Fact]
        public void LockInformationComesBackFromItsJson()
        {
            // LockSettings is nested whole inside LegacyLockInformation, so the legacy format
            // reuses the same settings and credential types as Command.
            var settings = new LockSettings { DoorName = "Café 101", DoorNumber = 101, CustomerKey = 12345678 };
            settings.Credentials.Add(new Credential { ID = 555, UserType = UserTypes.Master, PIN = 2468, ValidFrom = Time, ValidTo = Time.AddMonths(6) });
            var information = WithHeader(new LegacyLockInformation { LockInformation = settings, ConfigData = new byte[] { 0xA5, 0x5A }, ConfigTimeStamp = Time }, LegacyMessageID.LockConfig);

            string json = information.Serialize();
            LegacyLockInformation back = LegacyLockInformation.Deserialize(json);

            // The nested settings keep the member name LockInformation in the JSON.
            Assert.Contains("\"LockInformation\":", json);
            AssertHeader(back, LegacyMessageID.LockConfig);
            Assert.Equal("Café 101", back.LockInformation.DoorName);
            Assert.Equal(12345678, back.LockInformation.CustomerKey);
            Credential credential = Assert.Single(back.LockInformation.Credentials);
            Assert.Equal(UserTypes.Master, credential.UserType);
            // PIN is compared as a uint (2468u), which shows its unsigned type survives the round
            // trip.
            Assert.Equal(2468u, credential.PIN);
            Assert.Equal(Time.AddMonths(6), credential.ValidTo);
            Assert.Equal(new byte[] { 0xA5, 0x5A }, back.ConfigData);
            Assert.Equal(Time, back.ConfigTimeStamp);
        }

        [Fact]
        public void FirmwareUpgradeComesBackFromItsJson()
        {
            var upgrade = WithHeader(new LegacyFirmwareUpgrade
            {
                FirmwareUpdate = 1, ControllerVersion = 0x020701, AVRVersion = 0x0105, AVRBootVersion = 0x0101,
                EmberVersion = 0x0502, LockFWVersion = 0x030004, LockBootVersion = 0x0200, FirmwareUpgradeData = new byte[] { 0xDE, 0xAD, 0xBE, 0xEF }
            }, LegacyMessageID.ZigbeeFirmwareMiscControl);

            string json = upgrade.Serialize();
            LegacyFirmwareUpgrade back = LegacyFirmwareUpgrade.Deserialize(json);

            // The byte array is written as a JSON array of decimal numbers, not a base64 string:
            // 0xDE, 0xAD, 0xBE, 0xEF become 222, 173, 190, 239.
            Assert.Contains("\"FirmwareUpgradeData\":[222,173,190,239]", json);
            AssertHeader(back, LegacyMessageID.ZigbeeFirmwareMiscControl);
            Assert.Equal((byte)1, back.FirmwareUpdate);
            // The version fields are compared as unsigned values; 0x020701 and 0x030004 need more
            // than two bytes, so a narrower member would not match.
            Assert.Equal(0x020701u, back.ControllerVersion);
            Assert.Equal(0x0105u, back.AVRVersion);
            Assert.Equal(0x0101u, back.AVRBootVersion);
            Assert.Equal(0x0502u, back.EmberVersion);
            Assert.Equal(0x030004u, back.LockFWVersion);
            Assert.Equal(0x0200u, back.LockBootVersion);
            Assert.Equal(new byte[] { 0xDE, 0xAD, 0xBE, 0xEF }, back.FirmwareUpgradeData);
        }

        [Fact]
        public void DeserializeReturnsNullOnMalformedJson()
        {
            // This is the same truncated text that makes Command.Deserialize throw. Here every
            // legacy class returns null instead, so callers must check the result before using it.
            const string malformed = "{\"MessageID\":";

            Assert.Null(LegacyStatusRequest.Deserialize(malformed));
            Assert.Null(LegacyLockControl.Deserialize(malformed));
            Assert.Null(LegacyZigbeeMiscControl.Deserialize(malformed));
            Assert.Null(LegacyZigBeeNetworkControl.Deserialize(malformed));
            Assert.Null(LegacyCommand.Deserialize(malformed));
            Assert.Null(LegacyLockInformation.Deserialize(malformed));
            Assert.Null(LegacyFirmwareUpgrade.Deserialize(malformed));
        }

        [Fact]
        public void ZeroValuesLeftOutOfTheJsonReadBackAsZeroNotAsTheInitialDefault()
        {
            // TransactionStatus starts as UNDEFINED and FullProgramming as true; their zero values are not emitted
            var report = WithHeader(new LegacyCommand { TransactionStatus = TransactionStatus.COMPLETED_OK, FullProgramming = false }, LegacyMessageID.TransactionResponse);

            // Going by the comment above, COMPLETED_OK and false are the zero values of their
            // types, so Serialize leaves both members out of the JSON.
            string json = report.Serialize();
            LegacyCommand back = LegacyCommand.Deserialize(json);

            Assert.DoesNotContain("TransactionStatus", json);
            Assert.DoesNotContain("FullProgramming", json);
            // With both members absent, reading back must give the zero values. If deserialization
            // applied the initial defaults, UNDEFINED and true, these asserts would fail.
            Assert.Equal(TransactionStatus.COMPLETED_OK, back.TransactionStatus);
            Assert.False(back.FullProgramming);
        }
    }
}
