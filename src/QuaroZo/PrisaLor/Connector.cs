/*
 * Supplies the endpoint address and the BasicHttpBinding for the web service client. The address
 * is read from application settings, while the binding has fixed 10-second timeouts, fixed size
 * quotas, no security, and a proxy taken from the system proxy settings.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.Text;
using System.Net;
using System.Net.Mail;

namespace QuaroZo.PrisaLor
{
    internal static class Connector
    {

        /// <summary>
        /// Read on every call, so a changed setting applies to the next Address call.
        /// </summary>
        private static string ServiceAddress { get { return Properties.Settings.Default.ServiceAddress; } }

        /// <summary>
        /// Die Adresse vom Webservice
        /// </summary>
        /// <returns>EndpointAdress</returns>
        public static EndpointAddress Address()
        {
            // new Uri throws UriFormatException when the setting is not a valid absolute URI.
            return new EndpointAddress(new Uri (ServiceAddress));
        }

        /// <summary>
        /// Die Grundkonfiguration für den Dienst
        /// </summary>
        /// <returns>BasicHttpBinding</returns>        
        public static Binding ConfigBinding()
        {
            Uri _uri = new Uri("http://www.licensing.example");
            // The request is never sent. It is created only to ask the system proxy configuration
            // which proxy applies to this URI.
            HttpWebRequest webreq = (HttpWebRequest)HttpWebRequest.Create(_uri);
            BasicHttpBinding Binding = new BasicHttpBinding();
            Binding.ProxyAddress = webreq.Proxy.GetProxy(_uri);
            Binding.Name = "CyveLioBinding";
            Binding.CloseTimeout = TimeSpan.FromSeconds(10);
            Binding.OpenTimeout = TimeSpan.FromSeconds(10);
            Binding.ReceiveTimeout = TimeSpan.FromSeconds(10);
            Binding.SendTimeout = TimeSpan.FromSeconds(10);
            Binding.BypassProxyOnLocal = false;
            Binding.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
            Binding.MaxBufferPoolSize = 524288;
            // Evaluates to 0 + 65536, a 64 KB limit on a received message.
            Binding.MaxReceivedMessageSize = new Int64() + 65536;
            Binding.MessageEncoding = WSMessageEncoding.Text;
            Binding.TextEncoding = System.Text.Encoding.UTF8;
            // Must stay false, or the ProxyAddress set above would be ignored in favour of the
            // default proxy.
            Binding.UseDefaultWebProxy = false;
            Binding.AllowCookies = false;
            Binding.ReaderQuotas.MaxDepth = 32;
            Binding.ReaderQuotas.MaxArrayLength = 16384;
            Binding.ReaderQuotas.MaxStringContentLength = 8192;
            Binding.ReaderQuotas.MaxBytesPerRead = 4096;
            Binding.ReaderQuotas.MaxNameTableCharCount = 16384;
            Binding.Security.Mode = BasicHttpSecurityMode.None;

            return Binding;
        }
    }
}
