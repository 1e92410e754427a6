/*
 * Tests of the system panel's file round trip and of the window start-up. The two constants are
 * sample configuration files, one in the MAXPRO layout and one in the short layout, and EnvioTests
 * reuses them. Loading then saving must reproduce the file text exactly, and a file in the wrong
 * layout must be refused without loading any device.
 */
using System.IO;
using Xunit;

namespace Alarme_de_Incendio.Tests
{
    public class SistemaTests
    {
        /// <summary>
        /// MAXPRO layout: six tab-separated fields per device, a central address section, four
        /// command sections, a class and five siren values.
        /// </summary>
        internal const string ArquivoMaxpro =
            "STARTD\nDetector Sala 1\t1\t1\t1\t1\t1\nAcionador Hall\t2\t3\t2\t1\t1\nSirene Escada\t3\t5\t260\t2\t2\nENDD\n" +
            "START_CENTRAL\n3\nEND_CENTRAL\n" +
            "STARTG\n&Group_Write:0001\t1\t2\n&Group_Write:0002\t3\nENDG\n" +
            "STARTGD\n&Group_Delay_Write:0001\t1\t30\nENDGD\n" +
            "STARTL\n&Loop_Write:0001\t1\nENDL\n" +
            "STARTLD\n&Loop_Delay_Write:0001\t2\t60\nENDLD\n" +
            "STARTCLASS\nClass A\nENDCLASS\n" +
            "STARTSIREN\n1\n2\n3\n5\n6\nENDSIREN\n";

        /// <summary>
        /// Short layout: five fields per device, GROUP and GROUPP sections, and an empty class
        /// section.
        /// </summary>
        internal const string ArquivoCurto =
            "STARTD\nDetector Sala 1\t1\t1\t1\t1\nAcionador Hall\t2\t3\t2\t1\nSirene Escada\t3\t5\t3\t2\nENDD\n" +
            "STARTG\n&GROUP:0001\t1\t2\n&GROUP:0002\t3\nENDG\n" +
            "STARTGP\n&GROUPP:0001\t1\nENDGP\n" +
            "STARTCLASS\nENDCLASS\n";

        [Fact]
        public void JanelaAbreComOsDoisPaineisEOModeloNoTitulo()
        {
            using (var janela = new Janela("Central 250L"))
            {
                Assert.Equal("Central 250L", janela.Form.Text);
                Assert.True(janela.Sistema.Visible);
                janela.Clica(janela.Historico, "btnHistory");
                // Pressing the history button while disconnected shows the reconnect message
                // instead of reading.
                Janela.Espera(() => janela.Mensagens.Contains("Favor Conectar a Central"));
                Assert.True(janela.Historico.Visible);
            }
        }

        /// <summary>
        /// Each case loads a file, cancels a second load, saves, and expects the saved text to
        /// equal the original text exactly.
        /// </summary>
        [Theory]
        [InlineData("MAXPRO", ArquivoMaxpro, 3)]
        [InlineData("Central 125L", ArquivoCurto, 3)]
        [InlineData("Central 250L", "STARTD\nDetector Sala 1\t7\t1\t1\t1\nENDD\nSTARTG\nENDG\nSTARTGP\nENDGP\nSTARTCLASS\nClass A\nENDCLASS\n", 1)]
        public void ArquivoCarregadoESalvoGuardaAsSecoes(string modelo, string conteudo, int dispositivos)
        {
            string origem = Path.GetTempFileName(), destino = Path.GetTempFileName();
            File.WriteAllText(origem, conteudo);
            using (var janela = new Janela(modelo))
            {
                janela.Arquivos.Enqueue(origem);
                janela.Clica(janela.Sistema, "btnLoad");
                // Um segundo "Carregar" cancelado não apaga o que foi carregado.
                janela.Clica(janela.Sistema, "btnLoad");
                // The cancelled second load must leave the device count from the first load.
                Assert.Equal(dispositivos, janela.Sistema.devices.Count);

                janela.Arquivos.Enqueue(destino);
                janela.Clica(janela.Sistema, "btnSave");
                Janela.Espera(() => janela.Mensagens.Contains("Arquivo salvo com sucesso"));
            }
            Assert.Equal(conteudo, File.ReadAllText(destino));
        }

        [Fact]
        public void ArquivoDeOutroModeloERecusadoSemFecharOPrograma()
        {
            string origem = Path.GetTempFileName();
            File.WriteAllText(origem, ArquivoMaxpro);
            using (var janela = new Janela("Central 125L"))
            {
                janela.Arquivos.Enqueue(origem);
                janela.Clica(janela.Sistema, "btnLoad");
                // A MAXPRO file opened while "Central 125L" is selected shows the error message
                // and leaves the device list empty.
                Assert.Contains("Erro na abertura do arquivo, Favor Corrigir os Valores!", janela.Mensagens);
                Assert.Empty(janela.Sistema.devices);
            }
        }
    }
}
