using System;
using System.ServiceModel;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using QuaroZo.CyveLio;
using QuaroZo.Lizenz;
using QuaroZo.PrisaLor;
using QuaroZo.Properties;
using QuaroZo.ToolMain;

namespace acMain
{
    /// <summary>
    /// Base of the tool's extension application: language, load messages, licence check and the
    /// licence gate of the commands.
    /// </summary>
    public class acMain : IExtensionApplication
    {
        /// <summary>
        /// Called by the host on load: picks the language, lists the commands on the command line
        /// and starts the licence check in its window.
        /// </summary>
        public void Initialize()
        {
            LanguageHandling.SetCurrentLanguageRessources();
            _myInit();
            foreach (CommandInfo _cmd in mInitialize._Commands)
                mInitialize._ed.WriteMessage("\n" + _cmd.LoadMessage);
            mInitialize._ed.WriteMessage("\n");

            // Fenster schließt sich selbst, wenn die Prüfung fertig ist
            mInitialize._LizenzInProgress = true;
            new LicenseWorker().Show();
        }

        public void Terminate()
        {
        }

        /// <summary>
        /// Takes document, database and editor from the active document.
        /// </summary>
        public static void _myInit()
        {
            mInitialize._doc = Application.DocumentManager.MdiActiveDocument;
            mInitialize._db = mInitialize._doc.Database;
            mInitialize._ed = mInitialize._doc.Editor;
        }

        /// <summary>
        /// Asks the licence service whether the tool may run here; no answer means no licence.
        /// </summary>
        public static void DoLicenseHandling()
        {
            try
            {
                mInitialize._LizenzOK = CallService(s => s.isExecutable(Environment.MachineName, Environment.UserName,
                    Environment.UserDomainName, Environment.OSVersion.ToString(), Settings.Default.LicenseKey));
            }
            catch (Exception)
            {
                // Server nicht erreichbar oder Fehler -> keine Lizenz
                mInitialize._LizenzOK = false;
            }
        }

        /// <summary>
        /// Asks the licence service for an update of this tool and version and tells the user about it.
        /// The host's InfoCenter is not used, so the message goes to the command line.
        /// </summary>
        public static void ShowUpdateInfo(object _InfoCenterManager)
        {
            try
            {
                string _location = CallService(s => s.getUpdateLocation(s.registerTool(mInitialize._ToolName, AutoCADversion.Version), AutoCADversion.Version));
                if (!string.IsNullOrEmpty(_location))
                    mInitialize._ed.WriteMessage("\n" + string.Format(CommonRes.UpdateAvailable, _location) + "\n");
            }
            catch (Exception)
            {
                // ohne Verbindung keine Update-Info
            }
        }

        /// <summary>
        /// The licence gate: true only when the check is over and granted; else says why not.
        /// </summary>
        public static bool LicenseGranted()
        {
            _myInit();
            if (mInitialize._LizenzInProgress)
                mInitialize._ed.WriteMessage("\n" + CommonRes.LicenseInProgress + "\n");
            else if (!mInitialize._LizenzOK)
                mInitialize._ed.WriteMessage("\n" + CommonRes.LicenseDenied + "\n");
            return !mInitialize._LizenzInProgress && mInitialize._LizenzOK;
        }

        private static T CallService<T>(Func<ICyveLio, T> _call)
        {
            ChannelFactory<ICyveLio> _factory = new ChannelFactory<ICyveLio>(Connector.ConfigBinding(), Connector.Address());
            try
            {
                return _call(_factory.CreateChannel());
            }
            finally
            {
                _factory.Abort();
            }
        }
    }
}
