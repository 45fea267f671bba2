/*
 * Menu sets, one for each window or component type, with values implicit from 0.
 */
namespace brabevex.I2cStudio
{
    public enum EMenuType
    {
        TypeFramework,
        TypeWorkspace,
        TypeStartPage,
        TypeTracer,
        TypeTracerLog,
        TypeMaster,
        TypeNegativeTester,
        TypeScript,
        TypeApiThread
    }
}
