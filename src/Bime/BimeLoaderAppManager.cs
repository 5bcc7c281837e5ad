/*
 * Gives the loader base class its start form and its default servers. The static constructor
 * builds one instance and keeps no reference to it; Instance reads the base class's Instance and
 * casts it to this type.
 */
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;
using System.Windows;
using Common.Cmn;
using Tools.Cmn;

namespace Bime
{
    public class BimeLoaderAppManager : LoaderAppManager
    {
        public new static BimeLoaderAppManager Instance => (BimeLoaderAppManager)LoaderAppManager.Instance;

        static BimeLoaderAppManager()
        {
            new BimeLoaderAppManager();
        }

        protected override LoaderAppStartFormBase GetApplicationStartPage(string appBinPath, bool isRunningFromSharedPath)
        {
            return new BimeApplicationStartForm(appBinPath, isRunningFromSharedPath);
        }

        protected override List<string> GetDefaultServerList()
        {
            List<string> serverList = new List<string>();
            // Only InsuranceCorp.Day gets two default servers; every other corporation gets an
            // empty list.
            if (CurrentIncuranceCorp.Value == InsuranceCorp.Day)
            {
                serverList.Add("fan1.insurer.example");
                serverList.Add("fan2.insurer.example");
            }
            return serverList;
        }
    }
}
