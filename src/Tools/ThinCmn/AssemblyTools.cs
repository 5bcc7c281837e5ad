using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Tools.Cmn
{
    public static class AssemblyTools
    {
        /// <summary>
        /// The assembly whose file (the requested simple name, .dll or .exe) stands in the first
        /// folder that holds one; null when none does.
        /// </summary>
        public static Assembly ResolveAssembly(string[] folders, object sender, ResolveEventArgs args, bool searchSubfolders, bool loadFromBytes)
        {
            string name = new AssemblyName(args.Name).Name;
            SearchOption searchOption = searchSubfolders ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            foreach (string folder in folders.Where(Directory.Exists))
            {
                string file = new[] { ".dll", ".exe" }.SelectMany(extension => Directory.GetFiles(folder, name + extension, searchOption)).FirstOrDefault();
                if (file != null)
                    // Loading from bytes leaves the file unlocked, e.g. on a server's share.
                    return loadFromBytes ? Assembly.Load(File.ReadAllBytes(file)) : Assembly.LoadFrom(file);
            }
            return null;
        }
    }
}
