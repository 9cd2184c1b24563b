/*
 * Modes for Present3; NotUsed is 0, so unset values read as NotUsed.
 */
namespace Multi_Segment_Gateway_Commmands
{
    public enum Present3Modes
    {
        NotUsed = 0,
        DoorToggle = 1,
        Lockdown = 2,
        EmergencyPassage = 3
    }
}
