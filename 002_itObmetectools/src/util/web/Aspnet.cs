/*
 * Finds the IIS site that hosts the running application and returns the port of that site's first
 * binding as text, with dots and colons replaced by underscores. GetHostingIpAddress checks the
 * application ID and takes the site id out of it. It then looks up the site through ServerManager
 * and passes the port to ConvertIpAddress.
 */
using System;
using System.Web.Hosting;
using Microsoft.Web.Administration;

namespace it.Obmetec.tools.util.web
{
    internal class Aspnet
    {
        internal static string GetHostingIpAddress()
        {
            string applicationID = System.Web.Hosting.HostingEnvironment.ApplicationID;
            // Hosted application IDs start with "/LM/". An empty ID, or any other form, is
            // rejected.
            if (string.IsNullOrEmpty(applicationID) || !applicationID.StartsWith("/LM/")) 
                throw new Exception("This application is not running under IIS");

            string applicationName = GetHostingApplicationName(applicationID);
            string binding = GetBinding(applicationName);

            return ConvertIpAddress(binding);           
        }

        private static string GetHostingApplicationName(string applicationID)
        {
            // Example: "/LM/W3SVC/2/ROOT" becomes "2/ROOT" and then "2". If no slash follows the
            // site id, IndexOf gives -1 and Substring throws.
            string repl = applicationID.Replace("/LM/W3SVC/", string.Empty);
            return repl.Substring(0, repl.IndexOf("/"));            
        }

        private static string GetBinding(string webSiteName)
        {
            string result = string.Empty;

            using (ServerManager iisServer = new ServerManager())
            {
                SiteCollection webSites = iisServer.Sites;
                foreach (Site webSite in webSites)
                {
                    // Site ids are compared as strings, so "2" matches site 2. The first binding's
                    // port is returned immediately.
                    if (webSite.Id.ToString() == webSiteName)
                    {
                        foreach (Binding siteBinding in webSite.Bindings)
                        {
                            return siteBinding.EndPoint.Port.ToString();
                        }
                    }
                }
            }
            // Reached only when no site has that id or the matching site has no bindings.
            if (result == string.Empty)
                throw new Exception("Cannot find IIS Application with ID: " + webSiteName);

            return result;
        }

        private static string ParseBinding(string binding)
        {
            int pos = binding.IndexOf(":");
            if (pos > 0) return binding.Substring(0, pos); 
            throw new Exception("Unexpected binding value: " + binding);
        }

        private static string ConvertIpAddress(string ipAddress)
        {
            return ipAddress.Replace(".", "_").Replace(":", "_");
        }        
    }
}
