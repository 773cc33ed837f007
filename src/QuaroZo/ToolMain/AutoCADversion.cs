/*
 * Exposes the AutoCAD release string "R20.000" as a compile-time constant.
 */
namespace QuaroZo.ToolMain
{
    public static class AutoCADversion
    {
        public const string Version = "R20.000";
    }
}
