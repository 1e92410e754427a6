using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Alarme_de_Incendio.Tests
{
    public class HistoricoTests
    {
        [Fact]
        public void ExportaAsLinhasDaGradePreenchidaPelaAtualizacao()
        {
            string destino = Path.GetTempFileName();
            using (var janela = new Janela("MAXPRO"))
            {
                janela.Serial.Data.AddRange(new[] {
                    "&Hostory_Send:000",
                    "1\tFOGO\t012\tDETECTOR\tSala 1\t05/03/2024\t14:07:09",
                    "2\tFOGO\t260\tACIONADOR\tHall\t06/03/2024\t08:00:00",
                    "&END" });
                janela.Clica(janela.Historico, "btnHistory");
                janela.Clica(janela.Historico, "btnHFogo");
                janela.Historico.Parametro = "true";
                janela.Clica(janela.Historico, "btnRefreshFogo");
                Assert.Equal(2, Janela.Campo<DataGridView>(janela.Historico, "dgvFire").RowCount);

                janela.Clica(janela.Historico, "button7");
                janela.Arquivos.Enqueue(destino);
                janela.Clica(janela.Historico, "button3");
                Janela.Espera(() => janela.Mensagens.Contains("Arquivo salvo com sucesso"));
            }
            Assert.Equal(new[] {
                "ID\tTipo\tEndereço\tTipo do Dispositivo\tLocal\tData\tHora",
                "1\tFOGO\t012\tDETECTOR\tSala 1\t05/03/2024\t14:07:09",
                "2\tFOGO\t260\tACIONADOR\tHall\t06/03/2024\t08:00:00" }, File.ReadAllLines(destino));
        }
    }
}
