/*
 * Who owns a menu, with OwnerNobody set explicitly to -1 for no owner.
 */
namespace brabevex.I2cStudio
{
    public enum EMenuOwner
    {
        OwnerNobody = -1,
        OwnerFramework = 0,
        OwnerWorkspace = 1,
        OwnerFunctionWindow = 2,
    }
}
