/*
 * Declares an internal class with no fields, properties or methods.
 */
namespace Sydeza.SmcView
{
    class SMCSettingsControllerBase
    {
    }
}
