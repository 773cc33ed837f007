namespace QuaroZo.Properties
{
    /// <summary>
    /// The tool's settings: the licence service's address (from the host's config) and the user's
    /// licence key.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://licensing.example/ToolService.svc")]
        public string ServiceAddress
        {
            get { return ((string)(this["ServiceAddress"])); }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LicenseKey
        {
            get { return ((string)(this["LicenseKey"])); }
            set { this["LicenseKey"] = value; }
        }
    }
}
