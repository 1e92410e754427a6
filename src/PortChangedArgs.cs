/*
 * Event payload that passes a SerialController.SerialPortState value to handlers of serial port
 * state changes.
 */
#region ===== Using Directives ===============================================
using System;
#endregion

namespace Alarme_de_Incendio
{
    #region ===== PortChangedArgs ================================================
    /// <summary>
    /// Provides information about serial port state changes
    /// </summary>
    public class PortChangedArgs : EventArgs
    {
        #region Properties
        /// <summary>
        /// The setter is public, so a handler can overwrite the state other handlers see.
        /// </summary>
        public SerialController.SerialPortState state
        {
            get; set;
        }
        #endregion
        #region Constructors
        /// <summary>
        /// This is the only constructor, so every instance is created with a state.
        /// </summary>
        public PortChangedArgs(SerialController.SerialPortState iState)
        {
            state = iState;
        }
        #endregion
    }
    #endregion
}
