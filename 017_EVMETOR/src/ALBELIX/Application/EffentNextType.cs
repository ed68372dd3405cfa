/*
 * Five named options whose default values run zero through four in declared order.
 */
namespace EVMETOR.ALBELIX.Application
{
    public enum EffentNextType
    {
        None,
        WhenHaveContine,
        WhenNoHaveContine,
        ExcuteEffectRows,
        SolicitationEvent
    }
}
