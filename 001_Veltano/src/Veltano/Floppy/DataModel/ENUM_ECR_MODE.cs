/*
 * Lists three register modes, numbered 0 to 2, starting with factory mode.
 */
namespace Veltano.Floppy.DataModel
{
    public enum ENUM_ECR_MODE
    {
        FACTORY_MODE = 0,
        TRAINING_MODE = 1,
        FISCAL_MODE = 2
    }
}
