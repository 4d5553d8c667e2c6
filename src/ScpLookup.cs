using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.Linq;
using System.Text.RegularExpressions;

namespace AutoDiscoverXMLTool.ScpLookup
{
    /// <summary>
    /// Reads the AutoDiscover URLs that Exchange publishes in the directory as service connection
    /// points (SCP).
    /// </summary>
    internal static class SCP
    {
        private const string ScpUrlGuid = "77378F46-2C66-4aa9-A6A6-3E7A48B19596";
        private const string ScpPtrGuid = "67661d7F-8FC4-4fa7-BFAC-E1D7794C1F68";

        /// <summary>
        /// Searches the configuration partition of ldapServer, or of the local domain when it is
        /// empty. A pointer whose keywords name Domain=mailDomain is followed, and its URLs are
        /// returned when it has any. URLs whose Site= keyword is this computer's site come first.
        /// Returns null when the directory could not be read, and an empty list when nothing was
        /// found.
        /// </summary>
        internal static List<string> GetScpUrls(string mailDomain, string ldapServer, Action<string> log)
        {
            string prefix = string.IsNullOrEmpty(ldapServer) ? "LDAP://" : "LDAP://" + ldapServer + "/";
            string configurationPath;
            try
            {
                using (var rootDse = new DirectoryEntry(prefix + "RootDSE"))
                    configurationPath = rootDse.Properties["configurationNamingContext"].Value?.ToString();
            }
            catch (Exception ex)
            {
                log("    Unable to read " + prefix + "RootDSE: " + ex.Message);
                return null;
            }
            if (string.IsNullOrEmpty(configurationPath))
            {
                log("    " + prefix + "RootDSE has no configuration naming context.");
                return null;
            }

            string site = null;
            try
            {
                site = ActiveDirectorySite.GetComputerSite().Name;
            }
            catch (Exception)
            {
            }

            var inSite = new List<string>();
            var others = new List<string>();
            log("    Searching " + prefix + configurationPath + " for SCP records");
            using (var configuration = new DirectoryEntry(prefix + configurationPath))
            using (var searcher = new DirectorySearcher(configuration, "(&(objectClass=serviceConnectionPoint)(|(keywords=" + ScpPtrGuid + ")(keywords=" + ScpUrlGuid + ")))", new[] { "keywords", "serviceBindingInformation" }))
            using (SearchResultCollection results = searcher.FindAll())
            {
                foreach (SearchResult result in results)
                {
                    var keywords = result.Properties["keywords"].Cast<object>().Select(k => k.ToString()).ToList();
                    string binding = result.Properties["serviceBindingInformation"].Cast<object>().FirstOrDefault()?.ToString();
                    if (string.IsNullOrEmpty(binding))
                        continue;
                    if (keywords.Contains(ScpPtrGuid, StringComparer.OrdinalIgnoreCase))
                    {
                        if (keywords.Contains("Domain=" + mailDomain, StringComparer.OrdinalIgnoreCase))
                        {
                            log("    SCP pointer for " + mailDomain + ": " + binding);
                            List<string> pointed = GetScpUrls(mailDomain, Regex.Replace(binding, "^LDAP://|/$", "", RegexOptions.IgnoreCase), log);
                            if (pointed != null && pointed.Count != 0)
                                return pointed;
                        }
                    }
                    else if (site != null && keywords.Contains("Site=" + site, StringComparer.OrdinalIgnoreCase))
                        inSite.Add(binding);
                    else
                        others.Add(binding);
                }
            }
            log("    Found " + (inSite.Count + others.Count) + " SCP URLs");
            return inSite.Concat(others).ToList();
        }
    }
}
