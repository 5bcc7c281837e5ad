using System.Windows;

namespace Tools.Cmn
{
    /// <summary>
    /// The loader's start window: once loaded it shows the insurer, starts the main application
    /// from the local path and closes.
    /// </summary>
    public abstract class LoaderAppStartFormBase : Window
    {
        protected string LocalPath { get; }
        protected bool IsRunningFromSharedPath { get; }

        protected LoaderAppStartFormBase(string localPath, bool isRunningFromSharedPath)
        {
            LocalPath = localPath;
            IsRunningFromSharedPath = isRunningFromSharedPath;
            Loaded += (sender, e) =>
            {
                SetCorpTitleCallback(AppThinCmn.InsuranceCorpName);
                InvokeAppWPFStart(LocalPath);
                Close();
            };
        }

        public abstract void SetCorpTitleCallback(string corpTitle);

        protected abstract void InvokeAppWPFStart(string binPath);
    }
}
