/*
 * Resolves the assemblies the loader depends on, then starts the loader. Main attaches
 * AssemblyResolve before it calls DoMain. DoMain sets up the shared tool library with the current
 * corporation and product names and hands a new App to the BimeLoaderAppManager singleton. A
 * failed lookup for a name on a short list is tried in the bin directory and then among this
 * assembly's embedded resources. Any other lookup, or one that fails there, goes to AssemblyTools
 * in the bin directory. Listed names are used up on their first lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows;
namespace Bime
{

    public class App : Application
    {
        /// <summary>
        /// When set to a non-blank path, this replaces the directory searched for assemblies;
        /// otherwise BinDirectoryInfo falls back to the parent of the base directory.
        /// </summary>
        internal static string BinPath = null;
        /// <summary>
        /// Names served from the bin folder or from embedded resources. Each ends in a comma so it
        /// matches only the whole simple name in a display name: "Newtonsoft.Json, Version=..."
        /// matches, but "Newtonsoft.Json.Bson, Version=..." does not.
        /// </summary>
        private static List<EmbeddedDll> _loadingDllNames = new List<EmbeddedDll>
        {
             CreateEmbeddedDll("Tools.ThinCmn,"),
             CreateEmbeddedDll("Ionic.Zip.Reduced,"),
             CreateEmbeddedDll("Newtonsoft.Json,"),
        };

        public static void DoMain()
        {
            App app = new App();
            // Enum ToString gives the member names, here "Day" for the corporation and "Bime" for
            // the product; the product name is passed as both the second and the third argument.
            Tools.Cmn.AppThinCmn.EnsureInit(Common.Cmn.CurrentIncuranceCorp.Value.ToString(), Common.Cmn.CurrentALTALIAProduct.Value.ToString(), Common.Cmn.CurrentALTALIAProduct.Value.ToString());
            
            Bime.BimeLoaderAppManager.Instance.Start(app);
            
        }

        [STAThread]
        public static void Main()
        {
            try
            {
                // The handler is attached first, and DoMain is a separate method, so the types it
                // uses from other assemblies are looked up only when DoMain is compiled and
                // called, after this line.
                AppDomain.CurrentDomain.AssemblyResolve += AssemblyResolve;
                DoMain();
            }
            catch (Exception exc)
            {
                // Any startup exception is shown with its stack trace in a right-to-left message
                // box instead of escaping Main.
                System.Windows.MessageBox.Show(exc.Message + Environment.NewLine + exc.StackTrace, "خطا", MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        public static DirectoryInfo BinDirectoryInfo
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(App.BinPath))
                    return new DirectoryInfo(App.BinPath);
                
                // TrimEnd drops the trailing backslash of BaseDirectory so GetParent goes one
                // level up: "C:\App\Loader\" becomes "C:\App\Loader", whose parent is "C:\App".
                return Directory.GetParent(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\'));
            }
        }

        private static Assembly AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // A null result means the name is unlisted, already used up or not found, and the
            // general resolver is tried.
            var loadedAssembly = LoadEmbeddedDllList(args);
            if (loadedAssembly == null)
            {
                loadedAssembly = GetAssembly(sender, args);
            }
            return loadedAssembly;
        }

        private static Assembly GetAssembly(object sender, ResolveEventArgs args)
        {

            return Tools.Cmn.AssemblyTools.ResolveAssembly(new string[] { App.BinDirectoryInfo.FullName }, sender, args, false, false);
        }

        private static EmbeddedDll CreateEmbeddedDll(string dllName, string[] relatedDllNames = null)
        {
            return new EmbeddedDll(dllName, relatedDllNames);
        }

        private static Assembly LoadEmbeddedDllList(ResolveEventArgs args)
        {
            try
            {
                // args.Name is the full display name, so the match is a substring test on the
                // comma-terminated simple name.
                EmbeddedDll mainDll = _loadingDllNames.FirstOrDefault(x => args.Name.Contains(x.DllName));
                if (mainDll == null)
                    return null;
                if (mainDll.RelatedDllNames != null)
                {
                    foreach (var relatedDllName in mainDll.RelatedDllNames)
                    {
                        // Related assemblies are loaded first, using the requested display name
                        // with only the listed name replaced, so they keep its version, culture
                        // and key token.
                        LoadAssembly(new AssemblyName(args.Name.Replace(mainDll.DllName, relatedDllName)));
                    }
                }
                return LoadAssembly(new AssemblyName(args.Name));

            }
            finally
            {
                // Runs whether or not loading succeeded, so each listed entry is tried once; later
                // requests for it fall through to GetAssembly.
                _loadingDllNames.RemoveAll(x => args.Name.Contains(x.DllName));
            }
        }

        private static Assembly LoadAssembly(AssemblyName assemblyName)
        {

            try
            {

                // Only the simple name is used: "Newtonsoft.Json" becomes "Newtonsoft.Json.dll",
                // searched only in the top level of the bin directory.
                string fileName = assemblyName.Name + ".dll";
                var file = App.BinDirectoryInfo.GetFiles(fileName, SearchOption.TopDirectoryOnly).FirstOrDefault();
                if (file != null)
                    return Assembly.LoadFrom(file.FullName);

            }
            catch (Exception)
            {

            }
            // Reached when no file was found or when finding or loading it threw; the exception is
            // discarded.
            return FindEmbeddedAssembly(assemblyName);
        }
        private static Assembly FindEmbeddedAssembly(AssemblyName assemblyName)
        {
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            var dllName = assemblyName.Name + ".dll";

            // Resource names are matched by suffix, so any namespace prefix before the file name
            // is accepted, and the first match is loaded.
            if (executingAssembly.GetManifestResourceNames().Any(s => s.EndsWith(dllName)) == false)
                return null;

            var resourceName = executingAssembly.GetManifestResourceNames().First(s => s.EndsWith(dllName));
            using (var stream = executingAssembly.GetManifestResourceStream(resourceName))
            {
                if (stream == null) return null;
                var block = new byte[stream.Length];
                stream.Read(block, 0, block.Length);
                // Loaded from a byte array, so the assembly has no file location on disk.
                return Assembly.Load(block);
            }
        }

        /// <summary>
        /// Pairs a comma-terminated name with optional names loaded before it.
        /// </summary>
        private class EmbeddedDll
        {
            public string DllName;
            public string[] RelatedDllNames;

            public EmbeddedDll(string dllName, string[] relatedDllNames = null)
            {
                DllName = dllName;
                RelatedDllNames = relatedDllNames;
            }
        }
    }
}
