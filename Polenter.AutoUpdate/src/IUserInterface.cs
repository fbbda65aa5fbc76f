using System;

namespace Polenter.AutoUpdate
{
    /// <summary>
    /// Receives the reports of the UpdateManager. Called from its background thread.
    /// </summary>
    public interface IUserInterface
    {
        /// <summary>
        /// Tells of a newer version; returns true when the user wants to install it
        /// </summary>
        bool AskForUpdate(UpdateInfo info);

        void ShowNoUpdate();

        void ShowError(Exception error);
    }
}
