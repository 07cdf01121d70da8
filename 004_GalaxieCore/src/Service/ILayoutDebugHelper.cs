/*
 * Prints the native layout tree from the root or from a given element, with advanced debug info on
 * by default.
 */
namespace Galaxie.Core.Service
{
    public interface ILayoutDebugHelper
    {
        void PrintNativeLayoutStructure(bool showAdvancedDebugInfo = true);

        void PrintNativeLayoutStructure(object startElement, bool showAdvancedDebugInfo = true);
    }
}
