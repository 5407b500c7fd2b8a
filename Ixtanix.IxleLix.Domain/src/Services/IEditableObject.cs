/*
 * Copy-edit contract: make an editable copy, then apply its changes back.
 */
namespace Ixtanix.IxleLix.Domain.Services
{
    public interface IEditableObject<T>
    {
        T MakeEditableCopy();
        void ApplyChangesFromCopy(T aEditableCopy);
    }
}
