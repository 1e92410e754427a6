namespace Alarme_de_Incendio
{
    /// <summary>
    /// Estado de configuração de um dispositivo.
    /// </summary>
    public enum StatusDispositivo
    {
        NaoConfigurado
    }
}
