/*
 * Pairs a raw byte payload with a tag naming which connection, download or upload operation it
 * belongs to.
 */
namespace Alarme_de_Incendio
{
    public class FormattedData
    {
        public enum DATA_TYPE
        {
            /// <summary>
            /// Zero makes INVALID_DATA the value of type on a new instance; later members count up
            /// from one in order.
            /// </summary>
            INVALID_DATA = 0,
            START_CONNECTION,
            STOP_CONNECTION,
            DOWNLOAD_INSTALLATION_LOCATION,
            DOWNLOAD_LINKAGE_CONTROL_GROUP,
            DOWNLOAD_POINT_INFO,
            DOWNLOAD_SETUP_INFO,
            UPLOAD_INSTALLATION_LOCATION,
            UPLOAD_LINKAGE_CONTROL_GROUP,
            UPLOAD_POINT_INFO,
            UPLOAD_SETUP_INFO
        }

        public DATA_TYPE type { get; set; }
        public byte[] data { get; set; }
    }
}
