// Stand-in for four namespaces of the CAD program's managed API that the plug-in imports and
// uses nothing from. Each holds one empty type, so that the imports resolve.
namespace Autodesk.AutoCAD.Windows
{
    public static class Placeholder
    {
    }
}

namespace Autodesk.AutoCAD.Windows.ToolPalette
{
    public static class Placeholder
    {
    }
}

namespace Autodesk.AutoCAD.Windows.Data
{
    public static class Placeholder
    {
    }
}

namespace Autodesk.AutoCAD.Colors
{
    public static class Placeholder
    {
    }
}
