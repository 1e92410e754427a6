/*
 * Serializable record of one device's numeric settings, name and status, with no behaviour beyond
 * defaults.
 */
namespace Alarme_de_Incendio
{
    using System;

    [Serializable]
    public class Device
    {
        public Device()
        {

            // New devices start as NaoConfigurado; the other properties stay zero or null until
            // assigned.
            StatusDispositivo = StatusDispositivo.NaoConfigurado;
        }

        public int Address { get; set; }

        public string Name { get; set; }

        public int Type { get; set; }
        public int Local { get; set; }



        public int Group { get; set; }
       public int Central { get; set; }
     
        public int Laco { get; set; }
        public StatusDispositivo StatusDispositivo { get; set; }
    }
}
