/*
 * Start form for the loader. When the base class asks it to start the application, it loads
 * Common.WPF.exe from the given bin directory and calls the static Common.WPF.AppWPF.Start through
 * reflection.
 */
using System;
using System.IO;
using System.Reflection;
using Tools.Cmn;

namespace Bime
{
    public partial class BimeApplicationStartForm : LoaderAppStartFormBase
    {
        private const string BreakInAfterLoadMethodConfirm = "Do you want to break in StartPage.AfterLoad method?";

        public BimeApplicationStartForm(string localPath, bool isRunningFromSharedPath) : base(localPath, isRunningFromSharedPath)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The corporation title passed in is ignored.
        /// </summary>
        public override void SetCorpTitleCallback(string corpTitle)
        {
        }

        protected override void InvokeAppWPFStart(string binPath)
        {
            string assemblyFilePath = Path.Combine(binPath, "Common.WPF.exe");
            Assembly appAssembly = Assembly.LoadFrom(assemblyFilePath);
            // Passing true makes GetType throw if the type is missing, instead of returning null.
            Type appWPFType = appAssembly.GetType("Common.WPF.AppWPF", true);
            MethodInfo startMethod = appWPFType.GetMethod("Start");
            // Start is invoked as a static method with no arguments; a missing method leaves
            // startMethod null and this call throws.
            startMethod.Invoke(null, null);
        }

    }
}
