/*
 * Clock-in states start at one, so an unset zero matches neither member.
 */
namespace Data.Entities
{
    public enum ClockInStatusEnum
    {
        Clocked_In = 1,
        Clocked_Out = 2
    }
}
