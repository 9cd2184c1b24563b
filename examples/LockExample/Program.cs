using System;
using System.Text;
using Multi_Segment_Gateway_Commmands;
using Multi_Segment_Gateway_Commmands.Legacy;

// Ask lock 42 behind gateway 7 to unlock door 101
var unlock = new Command
{
    Message_ID = MessageID.Lock_Control,
    MessageTime = DateTime.UtcNow,
    GatewayID = 7,
    GatewayUniqueID = new byte[] { 0, 0x0D, 0x6F, 1 },
    LockControlType = LockControlTypes.Unlock,
    LockID = 42,
    DoorList = new uint[] { 101 }
};
Console.WriteLine(unlock.Serialize());

// A legacy gateway status report, as a gateway sends it
string reportJson = "{\"MessageID\":33,\"GatewayID\":3,\"GatewayStatusInfoList\":[{\"LockCount\":4,\"ZigBeeState\":1}]}";
LegacyCommand report = LegacyCommand.Deserialize(reportJson);
Console.WriteLine($"Gateway {report.GatewayID} ({report.Message_ID}): {report.GatewayStatusInfoList[0].LockCount} locks, {report.GatewayStatusInfoList[0].ZigBeeState}");

// The lock's 16-byte key for customer key 12345678
Console.WriteLine(Encoding.ASCII.GetString(new LockSettings { CustomerKey = 12345678 }.CreateKey()));
