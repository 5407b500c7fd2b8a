/*
 * Shared state routine outcome; Successful is the default value.
 */
namespace Ixtanix.IxleLix.Domain.StateRoutines.Common
{
    public enum StateRoutineCommonResultEnum
    {
        Successful,
        Failed
    }
}
