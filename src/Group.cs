/*
 * Holds a group identifier and ten nullable integer address arrays, each paired with a read-only
 * string property that joins its values with ", " or gives an empty string when the array is null.
 * The Addresses property combines the control and audio-visual arrays into one list for output. No
 * contents are validated, so duplicates, negatives and empty arrays pass through unchanged.
 */
#region ===== Using Directives ===============================================
using System.Linq;
#endregion

namespace Alarme_de_Incendio
{
    #region ===== Group ==================================================
    /// <summary>
    /// Armazena todos os dados que eu preciso para enviar para um grupo nos slave.
    /// </summary>
    public class Group
    {
        /// <summary>
        /// Plain integer with no range check; it stays 0 until set.
        /// </summary>
        public int GroupID { get; set; }

        /// <summary>
        /// Output addresses: control addresses first, then audio-visual. When AddrCtrl is null the
        /// AddrAudioVisual array itself is returned (possibly null); otherwise a new combined array
        /// is built, with only the control addresses when AddrAudioVisual is null.
        /// </summary>
        public int[] Addresses
        {
            get
            {
                if (AddrCtrl != null)
                {
                    // Example: AddrCtrl {3, 4} and AddrAudioVisual {7} give {3, 4, 7}; AddrCtrl
                    // {3, 4} with AddrAudioVisual null gives {3, 4}.
                    return AddrCtrl.Concat(AddrAudioVisual ?? new int[0]).ToArray();
                }
                // This hands back the stored array reference, so a caller that edits the result
                // also edits AddrAudioVisual.
                return AddrAudioVisual;
            }
        }

        /// <summary>
        /// Each string getter reads its array at call time, so replacing or mutating an array shows
        /// up in the string on the next read.
        /// </summary>
        public int[] AddrSmoke { get; set; }
        public string AddrSmoke_string
        {
            get
            {
                if (AddrSmoke == null) return "";
                // Example: {12, 5} yields "12, 5"; an empty array also yields "", the same as
                // null.
                return string.Join(", ", AddrSmoke);
            }
        }
        public int[] AddrTemp { get; set; }
        public string AddrTemp_string
        {
            get
            {
                if (AddrTemp == null) return "";
                return string.Join(", ", AddrTemp);
            }
        }
        public int[] AddrManAc { get; set; }
        public string AddrManAc_string
        {
            get
            {
                if (AddrManAc == null) return "";
                return string.Join(", ", AddrManAc);
            }
        }
        public int[] AddrEnd { get; set; }
        public string AddrEnd_string
        {
            get
            {
                if (AddrEnd == null) return "";
                return string.Join(", ", AddrEnd);
            }
        }
        public int[] AddrFlow { get; set; }
        public string AddrFlow_string
        {
            get
            {
                if (AddrFlow == null) return "";
                return string.Join(", ", AddrFlow);
            }
        }
        public int[] AddrHidrante { get; set; }
        public string AddrHidrante_string
        {
            get
            {
                if (AddrHidrante == null) return "";
                return string.Join(", ", AddrHidrante);
            }
        }
        public int[] AddrPress { get; set; }
        public string AddrPress_string
        {
            get
            {
                if (AddrPress == null) return "";
                return string.Join(", ", AddrPress);
            }
        }
        public int[] AddrCut { get; set; }
        public string AddrCut_string
        {
            get
            {
                if (AddrCut == null) return "";
                return string.Join(", ", AddrCut);
            }
        }
        /// <summary>
        /// Whether this is null decides how Addresses builds its result: a fresh array when set,
        /// the audio-visual array itself when null.
        /// </summary>
        public int[] AddrCtrl { get; set; }
        public string AddrCtrl_string
        {
            get
            {
                if (AddrCtrl == null) return "";
                return string.Join(", ", AddrCtrl);
            }
        }
        public int[] AddrAudioVisual { get; set; }
        public string AddrAudioVisual_string
        {
            get
            {
                if (AddrAudioVisual == null) return "";
                return string.Join(", ", AddrAudioVisual);
            }
        }
    }
    #endregion
}
