/*
 * Drives Frm_Main the way a user would, for the test classes. It shows the form, selects the
 * model, and starts a WinForms timer whose Responde answers each new message box (its text goes to
 * Mensagens, then OK) and each file dialog (it types the next queued path, or cancels when none is
 * queued). Tests interact through Clica, Digita and the reflection helper Campo, and poll with
 * Espera, which also pumps messages so the timer can tick. The assembly attribute turns off
 * parallel runs, so only one window is open at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Alarme_de_Incendio.Tests
{
    /// <summary>
    /// Abre Frm_Main como o programa e responde às caixas de mensagem e aos diálogos de arquivo
    /// como um usuário: lê o texto da caixa e clica OK; digita o nome do arquivo e clica Salvar/Abrir
    /// (ou cancela quando não há arquivo a informar).
    /// </summary>
    sealed class Janela : IDisposable
    {
        public readonly Frm_Main Form = new Frm_Main();
        public readonly List<string> Mensagens = new List<string>();
        public readonly Queue<string> Arquivos = new Queue<string>();
        /// <summary>
        /// Each open form is answered once. Clica clears the hidden ones, because a reused dialog
        /// form must be answered again.
        /// </summary>
        readonly HashSet<Form> respondidos = new HashSet<Form>();
        /// <summary>
        /// A WinForms timer ticks on the UI thread, and only while messages are pumped: in Espera,
        /// in DoEvents, or inside a dialog's modal loop.
        /// </summary>
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public Janela(string modelo)
        {
            Form.Show();
            // Selecting the model fires the form's handler, which copies it into the title.
            Campo<ComboBox>(Form, "cbModelo").SelectedItem = modelo;
            timer.Interval = 100;
            timer.Tick += delegate { Responde(); };
            timer.Start();
        }

        void Responde()
        {
            foreach (Form caixa in Application.OpenForms.Cast<Form>().ToList())
            {
                if (caixa == Form || !respondidos.Add(caixa))
                    continue;
                // Mono's message box form keeps its text in the private field msgbox_text.
                if (caixa.GetType().Name == "MessageBoxForm")
                {
                    lock (Mensagens)
                        Mensagens.Add((string)caixa.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(caixa));
                }
                else if (Arquivos.Count > 0)
                {
                    // Types the queued path into the editable combo box of the file dialog.
                    caixa.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = Arquivos.Dequeue();
                }
                else
                {
                    // With nothing queued the dialog is cancelled, and the continue skips the
                    // accept click below.
                    caixa.BeginInvoke((MethodInvoker)delegate { caixa.CancelButton.PerformClick(); });
                    continue;
                }
                // BeginInvoke defers the click until Responde has returned and the dialog's own
                // loop is running.
                caixa.BeginInvoke((MethodInvoker)delegate { caixa.AcceptButton.PerformClick(); });
            }
        }

        public static T Campo<T>(object alvo, string nome)
        {
            // Reads any instance field, private or public, by its name; an unknown name makes
            // GetField return null, and the call then fails.
            return (T)alvo.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(alvo);
        }

        public uc_System Sistema { get { return Campo<uc_System>(Form, "ucSystem"); } }
        public uc_History Historico { get { return Campo<uc_History>(Form, "ucHistory"); } }
        public SerialController Serial { get { return Campo<SerialController>(Form, "serialController"); } }

        /// <summary>Mostra a aba do painel e clica no botão, como o usuário.</summary>
        public void Clica(Control painel, string botao)
        {
            // Selects the panel's tab first, so the panel is visible when its button is clicked.
            TabPage aba = painel.Parent as TabPage;
            if (aba != null)
                ((TabControl)aba.Parent).SelectedTab = aba;
            Application.DoEvents();
            // O Mono reaproveita o formulário de um diálogo de arquivo a cada ShowDialog.
            respondidos.RemoveWhere(caixa => !caixa.Visible);
            Campo<Button>(painel, botao).PerformClick();
        }

        public void Digita(string campo, string texto)
        {
            Campo<Control>(Form, campo).Text = texto;
        }

        /// <summary>
        /// Polls every 20 ms and pumps messages between tries; when the limit (30 seconds by
        /// default) is reached, it fails with "tempo esgotado".
        /// </summary>
        public static void Espera(Func<bool> condicao, int segundos = 30)
        {
            DateTime fim = DateTime.Now.AddSeconds(segundos);
            while (!condicao())
            {
                Assert.True(DateTime.Now < fim, "tempo esgotado");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            // The timer stops first, so no dialog is answered while the port is closed and the
            // form is torn down.
            timer.Stop();
            Serial.DisconnectSerialPort();
            Form.Close();
            Form.Dispose();
        }
    }
}
