// Stand-in for the CAD program's runtime API (not the real host): only the members QuaroZo calls.
using System;
using System.Globalization;

namespace Autodesk.AutoCAD.Runtime
{
    public interface IExtensionApplication
    {
        void Initialize();
        void Terminate();
    }

    [AttributeUsage(AttributeTargets.Assembly)]
    public class ExtensionApplicationAttribute : Attribute
    {
        public ExtensionApplicationAttribute(Type type) { Type = type; }
        public Type Type { get; }
    }

    [Flags]
    public enum CommandFlags { Modal = 0, Session = 0x200000 }

    [AttributeUsage(AttributeTargets.Method)]
    public class CommandMethodAttribute : Attribute
    {
        /// <summary>
        /// Only the global-name constructors exist here; AutoCAD's attribute also has constructors
        /// taking a command group and a local name.
        /// </summary>
        public CommandMethodAttribute(string globalName) : this(globalName, CommandFlags.Modal) { }
        public CommandMethodAttribute(string globalName, CommandFlags flags) { GlobalName = globalName; Flags = flags; }
        public string GlobalName { get; }
        public CommandFlags Flags { get; }
    }

    public static class SystemObjects
    {
        public static DynamicLinker DynamicLinker { get; } = new DynamicLinker();
    }

    public class DynamicLinker
    {
        /// <summary>The product language: here the process's UI culture.</summary>
        public int ProductLcid => CultureInfo.CurrentUICulture.LCID;
    }
}
