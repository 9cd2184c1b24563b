/*
 * User type codes; 1 and 3 have no name, and Manager is the default.
 */
namespace Multi_Segment_Gateway_Commmands
{
    public enum UserTypes
    {
        Manager = 0,
        Guest = 2,
        MUnit = 4,
        Master = 5,
        Unknown = 6,
        Software = 7
    };
}
