/*
 * Event payload carrying one integer progress value, given through the constructor.
 */
#region ===== Using Directives ===============================================
using System;
#endregion

namespace Alarme_de_Incendio
{
    #region ===== ProgressChangedArgs ======================================================
    /// <summary>
    /// Provides information about transfer progress
    /// </summary>
    public class ProgressChangedArgs : EventArgs
    {
        #region Properties
        /// <summary>
        /// No range is enforced, so any integer the raiser passes, negative or large, reaches
        /// handlers unchanged.
        /// </summary>
        public int Progress
        {
            get; set;
        }
        #endregion
        #region Constructors
        public ProgressChangedArgs(int iProgress)
        {
            Progress = iProgress;
        }
        #endregion
    }
    #endregion
}
