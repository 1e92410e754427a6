/*
 * Shows three histories read from the central unit over the serial link (fire, fault/other and
 * maintenance) in three grids, and exports them to text files. btnHistory opens the panel. Each
 * selector button sends a request string through serialController, then a refresh button moves the
 * received lines from serialController.Data into the visible grid. That move happens only while
 * parametro is "true", and nothing in this class sets it to "true"; callers use the public field
 * or Parametro. A grid's own export button is enabled only after a refresh has left rows in it,
 * and button6 writes all three grids into one file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;



namespace Alarme_de_Incendio
{
    public partial class uc_History : UserControl
    {
        /// <summary>
        /// Shared with the caller; its Data list of received lines is read and cleared by the three
        /// refresh handlers.
        /// </summary>
        SerialController serialController;
        private BindingList<Device> devices;
        /// <summary>
        /// Index of the row most recently added to each grid by the matching Adiciona method; rows
        /// are always appended, so this is the last row.
        /// </summary>
        int indice_outros, indice_fogo, indice_man;
        /// <summary>
        /// Counts consecutive clicks on each selector, and a request is sent only when the counter
        /// is 0. Each selector resets the other two counters. So Fogo, Fogo sends one request,
        /// while Fogo, Falha, Fogo sends three.
        /// </summary>
        int cliques_fogo = 0, cliques_outros = 0, cliques_man = 0;
        /// <summary>
        /// Hold the line being examined by the matching refresh loop; each is overwritten on every
        /// pass.
        /// </summary>
        string fogo;
        string outros;
        string man;
        /// <summary>
        /// Compared as the text "true"; each refresh handler resets it to "false" at the end,
        /// whether or not it parsed anything.
        /// </summary>
        public string parametro = "false";
        public List<string> Test = new List<string>();
        int panel, lbl;

        /// <summary>
        /// Both arguments are taken by ref, but only their current values are stored; devices is a
        /// new BindingList built over iDevices.
        /// </summary>
        public uc_History(ref SerialController serialcontroller, ref BindingList<Device> iDevices)
        {
            InitializeComponent();
            serialController = serialcontroller;
            devices = new BindingList<Device>(iDevices);

            // The three single-grid export buttons start disabled and are enabled by the refresh
            // handlers; button6 is left enabled.
            button3.Enabled = false;
            button2.Enabled = false;
            button5.Enabled = false;
        }

        /// <summary>
        /// Shows the fire grid and its refresh button, and disables the two other selectors until
        /// btnRefreshFogo_Click enables them again.
        /// </summary>
        private void btnHFogo_Click(object sender, EventArgs e)
        {
            string tipo = "fogo";
            dgvFire.Visible = true;
            dgvOther.Visible = false;
            dgvMan.Visible = false;
            btnRefreshFogo.Visible = true;
            btnRefreshMan.Visible = false;
            btnRefreshOutros.Visible = false;
            btnOther.Enabled = false;
            btnMan.Enabled = false;
            lbType.Text = "Histórico de Fogo";

            btnHFogo.BackColor = SystemColors.ControlDark;
            btnMan.BackColor = SystemColors.Control;
            btnOther.BackColor = SystemColors.Control;
            // Only the first click in a row asks for data; later clicks just show the grid again
            // without a new request.
            if (cliques_fogo == 0)
            {
                // States other than DISCONECTED and CONECTED send nothing, yet the counter below
                // still increases, so the next click will not request.
                if (serialController.GetPortState() == SerialController.SerialPortState.DISCONECTED)
                {
                    MessageBox.Show("Favor Conectar a Central");

                }
                else if (serialController.GetPortState() == SerialController.SerialPortState.CONECTED)
                {
                    // Here the request goes out before the modal message box, while the other two
                    // selectors send only after the user presses OK.
                    serialController.SendData(tipo);
                    MessageBox.Show("Clique em “OK” para prosseguir e aguarde o download do histórico. Pode demorar alguns minutos.");
                    situacao.ForeColor = Color.Red;
                    situacao.Text = "Baixando Histórico";
                    situacao.Visible = true;
                }
            }
            cliques_fogo = cliques_fogo + 1;
            cliques_outros = 0;
            cliques_man = 0;

            // Rows of the two other histories are dropped, so selecting one of them later starts
            // from an empty grid.
            dgvOther.Rows.Clear();
            dgvMan.Rows.Clear();
        }

        private void btnOther_Click(object sender, EventArgs e)
        {
            // Sends "Outros"; same flow as btnHFogo_Click, leaving only btnOther usable until
            // btnRefreshOutros_Click runs.
            string tipo = "Outros";
            dgvFire.Visible = false;
            dgvOther.Visible = true;
            btnRefreshOutros.Visible = true;
            dgvMan.Visible = false;
            btnRefreshFogo.Visible = false;
            btnRefreshMan.Visible = false;
            btnMan.Enabled = false;
            btnHFogo.Enabled = false;
            lbType.Text = "Histórico de Falha";

            btnHFogo.BackColor = SystemColors.Control;
            btnMan.BackColor = SystemColors.Control;
            btnOther.BackColor = SystemColors.ControlDark;
            if (cliques_outros == 0)
            {
                if (serialController.GetPortState() == SerialController.SerialPortState.DISCONECTED)
                {
                    MessageBox.Show("Favor Conectar a Central");

                }
                else if (serialController.GetPortState() == SerialController.SerialPortState.CONECTED)
                {
                    MessageBox.Show("Clique em “OK” para prosseguir e aguarde o download do histórico. Pode demorar alguns minutos.");
                    situacao.ForeColor = Color.Red;
                    situacao.Text = "Baixando Histórico";
                    situacao.Visible = true;
                    serialController.SendData(tipo);
                }
            }
            cliques_outros = cliques_outros + 1;
            cliques_man = 0;
            cliques_fogo = 0;

            dgvFire.Rows.Clear();
            dgvMan.Rows.Clear();
        }

        private void btnMan_Click(object sender, EventArgs e)
        {
            // Sends "Man"; same flow, but the button colours are set after the request block
            // instead of before it.
            string tipo = "Man";
            dgvFire.Visible = false;
            dgvOther.Visible = false;
            dgvMan.Visible = true;
            btnRefreshMan.Visible = true;
            btnRefreshOutros.Visible = false;
            btnRefreshFogo.Visible = false;
            btnOther.Enabled = false;
            btnHFogo.Enabled = false;
            lbType.Text = "Histórico de Manutenção";
            if (cliques_man == 0)
            {
                if (serialController.GetPortState() == SerialController.SerialPortState.DISCONECTED)
                {
                    MessageBox.Show("Favor Conectar a Central");

                }
                else if (serialController.GetPortState() == SerialController.SerialPortState.CONECTED)
                {
                    MessageBox.Show("Clique em “OK” para prosseguir e aguarde o download do histórico. Pode demorar alguns minutos.");
                    situacao.ForeColor = Color.Red;
                    situacao.Text = "Baixando Histórico";
                    situacao.Visible = true;
                    serialController.SendData(tipo);
                }
            }
            cliques_man = cliques_man + 1;
            cliques_outros = 0;
            cliques_fogo = 0;
            btnHFogo.BackColor = SystemColors.Control;
            btnMan.BackColor = SystemColors.ControlDark;
            btnOther.BackColor = SystemColors.Control;

            dgvFire.Rows.Clear();
            dgvOther.Rows.Clear();
        }

        /// <summary>
        /// Back button: hides the panel and its grids and shows the menu buttons again.
        /// btnRefreshMan and btnRefreshOutros are not hidden one by one, but they sit inside panel2
        /// and are hidden along with it.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            btnHistory.Visible = true;
            button3.Visible = true;
            button2.Visible = true;
            button5.Visible = true;
            button6.Visible = true;


            dgvFire.Visible = false;
            dgvOther.Visible = false;
            dgvMan.Visible = false;
            panel2.Visible = false;
            btnHFogo.Visible = false;
            btnMan.Visible = false;
            btnOther.Visible = false;
            lbType.Visible = false;
            btnRefreshFogo.Visible = false;
            situacao.Visible = false;

            btnHFogo.BackColor = SystemColors.Control;
            btnMan.BackColor = SystemColors.Control;
            btnOther.BackColor = SystemColors.Control;
        }

        private void btnHistory_Click(object sender, EventArgs e)
        {
            // Opens the history panel with all three selectors enabled and the fire grid visible.
            // The panel opens even when the port is disconnected; the warning is only a message.
            panel2.Visible = true;
            button7.Visible = true;
            dgvFire.Visible = true;
            btnHFogo.Visible = true;
            btnMan.Visible = true;
            btnOther.Visible = true;
            btnHFogo.Enabled = true;
            btnMan.Enabled = true;
            btnOther.Enabled = true;
            lbType.Visible = true;
            lbType.Text = "Selecione um  histórico no menu abaixo";
            btnHistory.Visible = false;
            button3.Visible = false;
            button2.Visible = false;
            button5.Visible = false;
            button6.Visible = false;

            btnRefreshMan.Visible = false;
            btnRefreshOutros.Visible = false;


            // A fresh start, so the first click on any selector sends a request.
            cliques_fogo = 0;
            cliques_outros = 0;
            cliques_man = 0;

            if (serialController.GetPortState() == SerialController.SerialPortState.DISCONECTED)
            {
                MessageBox.Show("Favor Conectar a Central");

            }
        }

        /// <summary>
        /// Walks serialController.Data in order. It stops at a line containing "&amp;END" or "SEM
        /// INFORMACAO" and clears the list in both cases. It skips the maintenance header line and
        /// passes every other line to AdicionaMan. If no stop line has arrived yet, the list is
        /// kept, and a later refresh adds the same lines again.
        /// </summary>
        private void btnRefreshMan_Click(object sender, EventArgs e)
        {
            if (parametro == "true")
            {
                // Example: Data = ["&Hostory_Send:002", "1\tA\tB\tC\tD\tE\tF", "&END"] gives one
                // new row and leaves Data empty.
                for (int i = 0; i < serialController.Data.Count; i++)
                {
                    man = serialController.Data[i];
                    if (man.Contains("&END"))
                    {
                        serialController.Data.Clear();
                        break;
                    }
                    if (man.Contains("SEM INFORMACAO"))
                    {
                        MessageBox.Show("Não Possui Histórico de Manutenção");
                        serialController.Data.Clear();
                        break;
                    }
                    if (!man.Contains("&Hostory_Send:002"))
                        AdicionaMan(man);
                }
                dgvMan.Update();
                dgvMan.Refresh();
                // Reached only when parametro was "true"; otherwise the selectors disabled by
                // btnMan_Click stay disabled.
                btnOther.Enabled = true;
                btnHFogo.Enabled = true;
                // AllowUserToAddRows is false, so RowCount counts only data rows and an empty
                // history keeps the export disabled.
                if (dgvMan.RowCount != 0)
                {
                    button2.Enabled = true;
                }
            }
            parametro = "false";
        }

        private void btnRefreshFogo_Click(object sender, EventArgs e)
        {
            if (parametro == "true")
            {
                // Same loop as btnRefreshMan_Click; the skipped header is "&Hostory_Send:000" and
                // rows go to AdicionaFogo.
                for (int i = 0; i < serialController.Data.Count; i++)
                {
                    fogo = serialController.Data[i];
                    if(fogo.Contains("&END"))
                    {
                        serialController.Data.Clear();
                        break;
                    }
                    if (fogo.Contains("SEM INFORMACAO"))
                    {
                        MessageBox.Show("Não Possui Histórico de Fogo");
                        serialController.Data.Clear();
                        break;
                    }
                    if (!fogo.Contains("&Hostory_Send:000"))
                        AdicionaFogo(fogo);
                }

                dgvFire.Update();
                dgvFire.Refresh();
                btnOther.Enabled = true;
                btnMan.Enabled = true;
                if (dgvFire.RowCount != 0)
                {
                    button3.Enabled = true;
                   
                }
            }
            parametro = "false";

        }

        private void btnRefreshOutros_Click(object sender, EventArgs e)
        {
            if (parametro == "true")
            {
                // Same loop again; the skipped header is "&Hostory_Send:001" and rows go to
                // AdicionaOutros.
                for (int i = 0; i < serialController.Data.Count; i++)
                {
                    outros = serialController.Data[i];
                    if (outros.Contains("&END"))
                    {
                        serialController.Data.Clear();
                        break;
                    }
                    if (outros.Contains("SEM INFORMACAO"))
                    {
                        MessageBox.Show("Não Possui Histórico de Falha");
                        serialController.Data.Clear();
                        break;
                    }
                    if (!outros.Contains("&Hostory_Send:001"))
                        AdicionaOutros(outros);
                }
                dgvOther.Update();
                dgvOther.Refresh();

                btnMan.Enabled = true;
                btnHFogo.Enabled = true;
                if (dgvOther.RowCount != 0)
                {
                    button5.Enabled = true;
                }
            }
            parametro = "false";
        }
        /// <summary>
        /// Expects a tab-separated line with seven fields: ID, type, address, device type, place,
        /// date, time. Fewer than five throws IndexOutOfRangeException; a missing date or time
        /// leaves its cell empty. The row is added before the check, so a line whose first field
        /// is exactly the fire header leaves a blank row.
        /// </summary>
        public void AdicionaOutros(string data)
        {
            indice_outros = dgvOther.Rows.Add();

            // Split on tabs with no trimming. "5\tA\t7\tB\tC\tD" fills cells 0 to 5 and leaves
            // cell 6 null through ElementAtOrDefault.
            string[] linha = data.Split('\t');

            if (linha[0] != "&Hostory_Send:000")
            {
                dgvOther.Rows[indice_outros].Cells[0].Value = linha[0];
                dgvOther.Rows[indice_outros].Cells[1].Value = linha[1];
                dgvOther.Rows[indice_outros].Cells[2].Value = linha[2];
                dgvOther.Rows[indice_outros].Cells[3].Value = linha[3];
                dgvOther.Rows[indice_outros].Cells[4].Value = linha[4];
                dgvOther.Rows[indice_outros].Cells[5].Value = linha.ElementAtOrDefault(5);
                dgvOther.Rows[indice_outros].Cells[6].Value = linha.ElementAtOrDefault(6);
            }
        }

        /// <summary>
        /// Splits one tab-separated line into the seven fire columns. The row is added first, so a
        /// line with fewer than five fields leaves an empty row instead of throwing.
        /// </summary>
        public void AdicionaFogo(string data)
        {
            indice_fogo = dgvFire.Rows.Add();

            string[] linha = data.Split('\t');
            if (linha.Length >= 5)
            {
                dgvFire.Rows[indice_fogo].Cells[0].Value = linha[0];
                dgvFire.Rows[indice_fogo].Cells[1].Value = linha[1];
                dgvFire.Rows[indice_fogo].Cells[2].Value = linha[2];
                dgvFire.Rows[indice_fogo].Cells[3].Value = linha[3];
                dgvFire.Rows[indice_fogo].Cells[4].Value = linha[4];
                dgvFire.Rows[indice_fogo].Cells[5].Value = linha.ElementAtOrDefault(5);
                dgvFire.Rows[indice_fogo].Cells[6].Value = linha.ElementAtOrDefault(6);
            }

        }

        /// <summary>
        /// Fills the seven maintenance columns from one tab-separated line. The empty row is added
        /// before the split, so a line with fewer than five fields throws IndexOutOfRangeException
        /// after that row is already in the grid.
        /// </summary>
        public void AdicionaMan(string data)
        {
            indice_man = dgvMan.Rows.Add();

            string[] linha = data.Split('\t');
            if (linha[0] != "&Hostory_Send:000")
            {
                dgvMan.Rows[indice_man].Cells[0].Value = linha[0];
                dgvMan.Rows[indice_man].Cells[1].Value = linha[1];
                dgvMan.Rows[indice_man].Cells[2].Value = linha[2];
                dgvMan.Rows[indice_man].Cells[3].Value = linha[3];
                dgvMan.Rows[indice_man].Cells[4].Value = linha[4];
                dgvMan.Rows[indice_man].Cells[5].Value = linha.ElementAtOrDefault(5);
                dgvMan.Rows[indice_man].Cells[6].Value = linha.ElementAtOrDefault(6);
            }
        }
        /// <summary>
        /// Single-grid exports pass null titles, so the file holds only the header line and the
        /// data rows.
        /// </summary>
        private void Button3_Click(object sender, EventArgs e)
        {
            Exporta(new[] { dgvFire }, null);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Exporta(new[] { dgvMan }, null);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            Exporta(new[] { dgvOther }, null);
        }

        /// <summary>
        /// Titles are matched to grids by index, so both arrays must keep the order fire, fault,
        /// maintenance.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            Exporta(new[] { dgvFire, dgvOther, dgvMan }, new[] { "Histórico de Fogo", "Histórico de Falha", "Histórico de Manutenção" });
        }

        /// <summary>
        /// Grava em um arquivo texto os cabeçalhos e as linhas de cada grade, separados por
        /// tabulação; com titulos, cada grade vem abaixo do seu título.
        /// </summary>
        private void Exporta(DataGridView[] grades, string[] titulos)
        {
            // Cancelling the dialog returns without writing a file or showing the success message.
            SaveFileDialog fdSaveFile = new SaveFileDialog();
            fdSaveFile.Filter = "Text File | *.txt";
            if (fdSaveFile.ShowDialog() != DialogResult.OK)
                return;
            // Disposing the StreamWriter at the end of the using block also closes the stream from
            // OpenFile.
            using (StreamWriter write = new StreamWriter(fdSaveFile.OpenFile()))
            {
                for (int i = 0; i < grades.Length; i++)
                {
                    if (titulos != null)
                        write.WriteLine(titulos[i]);
                    // Uses HeaderText of every column, including those with no DataPropertyName,
                    // so header and row lines both have seven fields per grid.
                    write.WriteLine(string.Join("\t", grades[i].Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText)));
                    foreach (DataGridViewRow row in grades[i].Rows)
                        write.WriteLine(string.Join("\t", row.Cells.Cast<DataGridViewCell>().Select(c => c.Value)));
                }
            }
            MessageBox.Show("Arquivo salvo com sucesso");
        }

        /// <summary>
        /// Reads and writes the same parametro field that is public above.
        /// </summary>
        public string Parametro
        {
            get
            {
                return parametro;
            }
            set
            {
                parametro = value;
            }
        }
    }
}
