using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;

namespace Tools.Cmn
{
    /// <summary>
    /// The loader of one product; the constructor registers the instance as Instance.
    /// </summary>
    public abstract class LoaderAppManager
    {
        public static LoaderAppManager Instance { get; private set; }

        protected LoaderAppManager()
        {
            Instance = this;
        }

        protected abstract LoaderAppStartFormBase GetApplicationStartPage(string appBinPath, bool isRunningFromSharedPath);

        protected abstract List<string> GetDefaultServerList();

        /// <summary>
        /// The bin folder is the parent of the loader's folder; it runs from a shared path when that
        /// folder lies on a share (\\server\...) of one of the default servers.
        /// </summary>
        public void Start(Application app)
        {
            string appBinPath = Directory.GetParent(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\')).FullName;
            string shareServer = appBinPath.StartsWith(@"\\") ? appBinPath.Substring(2).Split('\\')[0] : null;
            bool isRunningFromSharedPath = shareServer != null
                && GetDefaultServerList().Any(server => server.Equals(shareServer, StringComparison.OrdinalIgnoreCase));
            app.Run(GetApplicationStartPage(appBinPath, isRunningFromSharedPath));
        }
    }
}
