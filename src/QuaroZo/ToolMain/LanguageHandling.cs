/*
 * Chooses German or US English resources from the language of the running AutoCAD product. The
 * product LCID becomes a CultureInfo. Any culture whose name starts with DE, such as de-AT, sets
 * de-DE on both resource classes, and every other language falls back to en-US.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace QuaroZo.ToolMain
{
    class LanguageHandling
    {
        internal static void SetCurrentLanguageRessources()
        {
            System.Globalization.CultureInfo _tmpLang = new System.Globalization.CultureInfo(Autodesk.AutoCAD.Runtime.SystemObjects.DynamicLinker.ProductLcid);
            if (_tmpLang.Name.ToUpper().StartsWith("DE"))
            {
                QuaroZo.Resources.Res.Culture = System.Globalization.CultureInfo.CreateSpecificCulture("de-DE");
                QuaroZo.Lizenz.CommonRes.Culture = System.Globalization.CultureInfo.CreateSpecificCulture("de-DE");
            }
            else
            {
                QuaroZo.Resources.Res.Culture = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
                QuaroZo.Lizenz.CommonRes.Culture = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
            }
        }
    }
}
