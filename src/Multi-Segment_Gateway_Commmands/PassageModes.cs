/*
 * Passage mode choices; None is 0, the value unset fields hold.
 */
namespace Multi_Segment_Gateway_Commmands
{
    public enum PassageModes
    {
        None = 0,
        Auto = 1,
        FirstAuthorizedPassage = 2,
        ManualKeypad = 3
    }
}
