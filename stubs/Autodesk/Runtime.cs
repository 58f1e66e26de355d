// Stand-in for the CAD program's managed API, namespace Autodesk.AutoCAD.Runtime: the attribute
// that names a command. The host finds the plug-in's commands by it.
using System;

namespace Autodesk.AutoCAD.Runtime
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string globalName)
        {
            GlobalName = globalName;
        }

        public string GlobalName { get; }
    }
}
