/*
 * Checks that ResolveAssembly skips a folder without the file, loads the copy from the next
 * folder, and gives null for a name no folder holds.
 */
using System;
using System.IO;
using System.Reflection;
using Tools.Cmn;
using Xunit;

namespace Bime.Tests
{
    public class AssemblyToolsTests
    {
        [Fact]
        public void ResolveAssemblyFindsTheFileInAFolderAndNullWhenNoFolderHoldsIt()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string emptyFolder = Directory.CreateDirectory(Path.Combine(folder, "empty")).FullName;
            string libraryFolder = Directory.CreateDirectory(Path.Combine(folder, "library")).FullName;
            // The copy is named after the assembly's simple name, which is the name
            // ResolveAssembly searches for.
            File.Copy(typeof(AssemblyTools).Assembly.Location, Path.Combine(libraryFolder, "Tools.ThinCmn.dll"));
            string[] folders = { emptyFolder, libraryFolder };

            // The version, culture and key parts of the requested name are dropped; only the
            // simple name is matched, and the empty folder is searched first without a match.
            Assembly found = AssemblyTools.ResolveAssembly(folders, null, new ResolveEventArgs("Tools.ThinCmn, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"), false, false);
            Assembly missing = AssemblyTools.ResolveAssembly(folders, null, new ResolveEventArgs("Missing.Library"), false, false);

            Assert.Equal("Tools.ThinCmn", found.GetName().Name);
            Assert.Null(missing);
            Directory.Delete(folder, true);
        }
    }
}
