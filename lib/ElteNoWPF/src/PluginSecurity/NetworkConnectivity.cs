using System;
using System.Net.Sockets;

namespace ElteNoWPF.PluginSecurity
{
    public static class NetworkConnectivity
    {
        /// <summary>True when the help article's web server answers a connection within the time given.</summary>
        public static bool IsConnectedToInternet(int timeoutMs)
        {
            if (!Uri.TryCreate(Properties.Resources.PluginSecurityHelpArticleURL, UriKind.Absolute, out Uri uri))
                return false;
            try
            {
                using (var client = new TcpClient())
                    return client.ConnectAsync(uri.Host, uri.Port).Wait(timeoutMs) && client.Connected;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
