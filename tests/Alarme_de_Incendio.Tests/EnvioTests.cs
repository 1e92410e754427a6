/*
 * End-to-end tests of sending a configuration. Each test loads a file through the system panel,
 * connects to a Central stub through its link path, clicks send and checks the lines the stub
 * printed. The helpers are called in the order Carregada, Envia, Reenvia. Reenvia can be repeated,
 * because it waits for the previous send to finish and counts completion messages, so each call
 * waits for its own.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Alarme_de_Incendio.Tests
{
    public class EnvioTests
    {
        static Janela Carregada(string modelo, string conteudo)
        {
            // The temp file path is queued in Janela.Arquivos, and the load button's file dialog
            // receives it as if typed by the user.
            string arquivo = Path.GetTempFileName();
            File.WriteAllText(arquivo, conteudo);
            var janela = new Janela(modelo);
            janela.Arquivos.Enqueue(arquivo);
            janela.Clica(janela.Sistema, "btnLoad");
            return janela;
        }

        static void Envia(Janela janela, Central central)
        {
            janela.Digita("cbPorta", central.Link);
            janela.Clica(janela.Form, "btnConectar");
            // Precondition for every send test: the connection to the stub really opened.
            Assert.Equal("CONECTED", Janela.Campo<Label>(janela.Form, "lbEstado").Text);
            Reenvia(janela);
        }

        static void Reenvia(Janela janela)
        {
            // Waits until the worker is idle, so a new click never lands while the previous send
            // is still running.
            Janela.Espera(() => !Janela.Campo<BackgroundWorker>(janela.Serial, "backgroundWorker").IsBusy);
            // The count is taken before clicking, so an earlier "Envio Concluido" is not mistaken
            // for this send's message; the wait allows up to 90 seconds.
            int enviados = janela.Mensagens.Count(m => m == "Envio Concluido");
            janela.Clica(janela.Form, "btnEnviar");
            Janela.Espera(() => janela.Mensagens.Count(m => m == "Envio Concluido") > enviados, 90);
            Assert.Equal(100, Janela.Campo<ProgressBar>(janela.Form, "pbEnvio").Value);
        }

        [Fact]
        public void PortaInexistenteFicaDesconectadaEEnvioPedeConexao()
        {
            using (var janela = new Janela("MAXPRO"))
            {
                // A path with no device behind it makes the connect fail; the state stays
                // DISCONECTED and the send only shows the reconnect message.
                janela.Digita("cbPorta", "/dev/nao-existe");
                janela.Clica(janela.Form, "btnConectar");
                Assert.Equal("DISCONECTED", Janela.Campo<Label>(janela.Form, "lbEstado").Text);

                janela.Clica(janela.Form, "btnEnviar");
                Janela.Espera(() => janela.Mensagens.Contains("Favor Conectar a Central"));
            }
        }

        [Fact]
        public void EnvioMaxproChegaACentralComandoPorComando()
        {
            using (var central = new Central())
            using (var janela = Carregada("MAXPRO", SistemaTests.ArquivoMaxpro))
            {
                janela.Digita("tbSenha1", "1111");
                janela.Digita("tbSenha2", "2222");
                janela.Digita("tbSenha3", "3333");
                Envia(janela, central);
                Assert.Equal(new[] { 1, 2, 3 }, janela.Sistema.devices.Select(d => d.Address));
                // Waits for the last expected command, so the snapshot below already holds the
                // whole transmission.
                Janela.Espera(() => central.Linhas.Contains("&Loop_Delay_Write:0001\t2\t60"));

                var linhas = central.Linhas;
                // Keeps only command lines, i.e. lines starting with "&" but not "&END", with
                // trailing tabs trimmed. The group and loop lines come back exactly as they were
                // in the file.
                Assert.Equal(new[] {
                    "&Position_Write:0000", "&Control_panel_Address_Write:0000",
                    "&Points_Write:0001", "&Points_Write:0002", "&Points_Write:0003", "&Points_Write:0004",
                    "&Pass_Word_Write:8989", "&TimeDate_Write:0000", "&Multitonal_Siren_Write:000",
                    "&Class A/Class B_Write:0000", "&Multitonal_Siren_config_Type_Write:0000",
                    "&Group_Write:0001\t1\t2", "&Group_Write:0002\t3", "&Group_Delay_Write:0001\t1\t30",
                    "&Loop_Write:0001\t1", "&Loop_Delay_Write:0001\t2\t60" },
                    linhas.Where(l => l.StartsWith("&") && !l.StartsWith("&END")).Select(l => l.TrimEnd('\t')));
                Assert.Contains("1\tDetector Sala 1", linhas);
                Assert.Contains("260\tSirene Escada", linhas);
                // The line after "Address\t" carries the central address 3 from the file's
                // START_CENTRAL section.
                Assert.Equal("3", linhas[linhas.IndexOf("Address\t") + 1].TrimEnd('\t'));
                Assert.Contains("10\t 5\t 260\t \t 0\t \t", linhas);
                Assert.Contains("1111\t2222\t3333", linhas);
                // The date line sits two lines after its command and contains today's date with
                // tab separators.
                Assert.Contains(DateTime.Now.ToString("yyyy\tMM\tdd\t"), linhas[linhas.IndexOf("&TimeDate_Write:0000") + 2]);
                Assert.Equal("1\t0\t", linhas[linhas.IndexOf("&Class A/Class B_Write:0000") + 2]);
                // The siren file values were 1, 2, 3, 5, 6; this line holds 2, 6, 3 and 5 in that
                // order.
                Assert.Equal("2\t6\t3\t5\t", linhas[linhas.IndexOf("&Multitonal_Siren_config_Type_Write:0000") + 2]);
            }
        }

        [Fact]
        public void CadaEnvioLevaOEnderecoDaCentralEAClasseB()
        {
            using (var central = new Central())
            using (var janela = Carregada("MAXPRO", "STARTD\nDetector Sala 1\t1\t1\t1\t1\t1\nENDD\nSTART_CENTRAL\n3\nEND_CENTRAL\n" +
                "STARTG\nENDG\nSTARTGD\nENDGD\nSTARTL\nENDL\nSTARTLD\nENDLD\nSTARTCLASS\nClass B\nENDCLASS\nSTARTSIREN\nENDSIREN\n"))
            {
                Envia(janela, central);
                // A second send must carry the control-panel address again, so the stub sees that
                // command twice.
                Reenvia(janela);
                Janela.Espera(() => central.Linhas.Count(l => l.StartsWith("&Control_panel_Address_Write:0000")) == 2);

                // Changing the model changes the title, so this send goes through the short-layout
                // path.
                Janela.Campo<ComboBox>(janela.Form, "cbModelo").SelectedItem = "Central 125L";
                Reenvia(janela);
                Janela.Espera(() => central.Linhas.Contains("0\t1\t\t\t\t"));
            }
        }

        [Fact]
        public void EnvioCentral125LParaOsPontosEm125Linhas()
        {
            using (var central = new Central())
            using (var janela = Carregada("Central 125L", SistemaTests.ArquivoCurto))
            {
                Envia(janela, central);
                Janela.Espera(() => central.Linhas.Contains("0\t1\t\t\t\t"));

                var linhas = central.Linhas;
                Assert.Contains("2\tAcionador Hall\t\t", linhas);
                // The points block runs from "&POINTS:001" to the next "&END". Leaving out two
                // lines, it must hold exactly 125 lines, e.g. header at index p and &END at p+127.
                int pontos = linhas.FindIndex(l => l.StartsWith("&POINTS:001"));
                int fim = linhas.FindIndex(pontos, l => l.StartsWith("&END"));
                Assert.Equal(125, fim - pontos - 2);
                // The fourth line after the header belongs to the third device of the file.
                Assert.Equal("3\t 5\t 3\t 2\t \t\t", linhas[pontos + 4]);
            }
        }
    }
}
