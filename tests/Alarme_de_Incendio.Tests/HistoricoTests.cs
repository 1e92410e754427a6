/*
 * Tests that a fire history downloaded from the stub reaches the history grid, and that grid rows
 * can be exported to a file. BaixaFogo connects to a stub started with a history file, asks for
 * the fire history, then raises the port's data-received path by hand on another thread. It waits
 * for Frm_Main's Historico handler to mark the panel loaded, refreshes the grid and returns each
 * row as tab-joined cell values. The export test instead fills SerialController.Data directly and
 * skips the port.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Alarme_de_Incendio.Tests
{
    public class HistoricoTests
    {
        /// <summary>
        /// Baixa o histórico de fogo do substituto da central. O SerialPort do Mono nunca levanta
        /// DataReceived: aqui ele é levantado numa outra thread, como o Windows faz, pelo
        /// OnDataReceived interno da porta.
        /// </summary>
        static string[] BaixaFogo(string historico)
        {
            // The history text is written to a temp file that the stub receives after "--historico
            // 0".
            string arquivo = Path.GetTempFileName();
            File.WriteAllText(arquivo, historico);
            using (var central = new Central("--historico 0 " + arquivo))
            using (var janela = new Janela("MAXPRO"))
            {
                janela.Digita("cbPorta", central.Link);
                janela.Clica(janela.Form, "btnConectar");
                janela.Clica(janela.Historico, "btnHistory");
                janela.Clica(janela.Historico, "btnHFogo");
                // Waits until the stub has printed the read command, i.e. the request really went
                // out over the link.
                Janela.Espera(() => central.Linhas.Contains("&Hostrey_Read:0000\t\t\t"));
                // Como com a central real, a resposta é lida depois do envio do pedido terminar.
                Janela.Espera(() => !Janela.Campo<BackgroundWorker>(janela.Serial, "backgroundWorker").IsBusy);

                SerialPort porta = Janela.Campo<SerialPort>(janela.Serial, "serialport");
                // SerialDataReceivedEventArgs has no public constructor, so it is built by
                // reflection with SerialData.Chars.
                var chegada = (SerialDataReceivedEventArgs)Activator.CreateInstance(typeof(SerialDataReceivedEventArgs), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { SerialData.Chars }, null);
                // The non-public OnDataReceived runs on its own thread, so the app's handler runs
                // off the UI thread as it would with a real port. IsBackground keeps that thread
                // from holding the test process open.
                var leitura = new Thread(() => typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(SerialDataReceivedEventArgs) }, null).Invoke(porta, new object[] { chegada }));
                leitura.IsBackground = true;
                leitura.Start();
                // Parametro only becomes "true" in the BeginInvoke callback, which runs because
                // Espera pumps messages.
                Janela.Espera(() => janela.Historico.Parametro == "true");
                Assert.Equal("Histórico Carregado", janela.Historico.situacao.Text);

                janela.Clica(janela.Historico, "btnRefreshFogo");
                // string.Join writes null cells as empty text, so a row without date and time ends
                // in two bare tabs.
                return Janela.Campo<DataGridView>(janela.Historico, "dgvFire").Rows.Cast<DataGridViewRow>()
                    .Select(linha => string.Join("\t", linha.Cells.Cast<DataGridViewCell>().Select(celula => celula.Value))).ToArray();
            }
        }

        [Fact]
        public void HistoricoDeFogoBaixadoChegaAGrade()
        {
            string[] linhas = {
                "1\tFOGO\t012\tDETECTOR\tSala 1\t05/03/2024\t14:07:09",
                "2\tFOGO\t260\tACIONADOR\tHall\t06/03/2024\t08:00:00",
                "3\tFOGO\t300\tDETECTOR\tCopa" };
            // Uma linha sem data e hora fica com essas células vazias.
            Assert.Equal(new[] { linhas[0], linhas[1], linhas[2] + "\t\t" }, BaixaFogo(string.Join("\n", linhas)));
        }

        [Fact]
        public void HistoricoSemInformacaoDeixaAGradeVazia()
        {
            // An empty history file yields no grid rows at all.
            Assert.Empty(BaixaFogo(""));
        }

        [Fact]
        public void ExportaAsLinhasDaGradePreenchidaPelaAtualizacao()
        {
            string destino = Path.GetTempFileName();
            using (var janela = new Janela("MAXPRO"))
            {
                // Puts a canned response straight into the controller's buffer and sets Parametro
                // by hand, so no port or stub is needed.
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
                // The destination is queued only after button7, so the file dialog opened by
                // button3 receives it.
                janela.Arquivos.Enqueue(destino);
                janela.Clica(janela.Historico, "button3");
                Janela.Espera(() => janela.Mensagens.Contains("Arquivo salvo com sucesso"));
            }
            // The exported file holds a header row followed by one line per grid row, cells
            // separated by tabs.
            Assert.Equal(new[] {
                "ID\tTipo\tEndereço\tTipo do Dispositivo\tLocal\tData\tHora",
                "1\tFOGO\t012\tDETECTOR\tSala 1\t05/03/2024\t14:07:09",
                "2\tFOGO\t260\tACIONADOR\tHall\t06/03/2024\t08:00:00" }, File.ReadAllLines(destino));
        }
    }
}
