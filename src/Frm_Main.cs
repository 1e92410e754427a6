/*
 * Main window of the fire-alarm configuration tool. It creates one SerialController and one device
 * list, passes both by ref to the uc_System and uc_History panels, and turns button clicks into
 * serial calls. The window title always holds the chosen panel model, and btnEnviar_Click reads it
 * to decide which group lists go into SendData. Send progress and the history-arrived notice come
 * back as SerialController events. ucSystem_LoadFile copies what a file load produced into the
 * fields that a send reads.
 */
#region ===== Using Directives ===============================================
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
#endregion

namespace Alarme_de_Incendio
{
    #region ===== Frm_Main =======================================================
    /// <summary>
    /// Janela principal. Cria o único SerialController e a lista de dispositivos e os entrega aos
    /// painéis. O Text da janela é o modelo da central escolhido pelo usuário, que uc_System
    /// (ParentForm.Text) e SendData (nome) leem.
    /// </summary>
    public class Frm_Main : Form
    {
        SerialController serialController;
        BindingList<Device> devices;

        private Label lbModelo;
        private ComboBox cbModelo;
        private Label lbPorta;
        private ComboBox cbPorta;
        private Button btnConectar;
        private Label lbEstado;
        private Label lbSenhas;
        private TextBox tbSenha1;
        private TextBox tbSenha2;
        private TextBox tbSenha3;
        private Label lbDelay;
        private TextBox tbDelay;
        private Button btnEnviar;
        private ProgressBar pbEnvio;
        private TabControl tabControl;
        private TabPage tpSistema;
        private TabPage tpHistorico;
        private uc_System ucSystem;
        private uc_History ucHistory;

        public Frm_Main()
        {
            // Both fields must be assigned before InitializeComponent runs, because it passes them
            // by ref to the two panel constructors; assigning them afterwards would hand the
            // panels null.
            serialController = new SerialController();
            devices = new BindingList<Device>();
            InitializeComponent();
            // The SelectedIndexChanged handler is already hooked in InitializeComponent, so this
            // selection also sets the title to "MAXPRO" at start-up.
            cbModelo.SelectedIndex = 0;
            cbPorta.Items.AddRange(serialController.GetSerialPorts());
            // The label shows the enum name, e.g. "DISCONECTED"; the tests compare against that
            // text.
            lbEstado.Text = serialController.GetPortState().ToString();
            serialController.ProgressChanged += new EventHandler<ProgressChangedArgs>(serialController_ProgressChanged);
            serialController.Historico += new EventHandler(serialController_Historico);
        }

        private void cbModelo_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Text = cbModelo.Text;
        }

        private void btnConectar_Click(object sender, EventArgs e)
        {
            // Toggles the connection. The label and button text are then read back from the real
            // port state, so a failed connect leaves "DISCONECTED" and "Conectar".
            if (serialController.GetPortState() == SerialController.SerialPortState.CONECTED)
                serialController.DisconnectSerialPort();
            else
                serialController.ConectToSerialPort(cbPorta.Text);
            lbEstado.Text = serialController.GetPortState().ToString();
            btnConectar.Text = serialController.GetPortState() == SerialController.SerialPortState.CONECTED ? "Desconectar" : "Conectar";
        }

        /// <summary>
        /// Envia a configuração carregada: para MAXPRO os grupos e laços (normais e com delay),
        /// para as outras centrais Group e GroupP.
        /// </summary>
        private void btnEnviar_Click(object sender, EventArgs e)
        {
            // Only the DISCONECTED state blocks the send; the user gets a message box and nothing
            // is queued.
            if (serialController.GetPortState() == SerialController.SerialPortState.DISCONECTED)
            {
                MessageBox.Show("Favor Conectar a Central");
                return;
            }
            List<string> grupo = new List<string>();
            // MAXPRO joins four lists in the order normal groups, delay groups, normal loops,
            // delay loops; the other models join Group then GroupP. Null lists are skipped. With
            // the MAXPRO test file (two group lines and one line in each other section), grupo
            // holds 5 lines and grupo.Count is 5.
            List<string>[] listas = this.Text == "MAXPRO"
                ? new[] { ucSystem.GrupoNormal, ucSystem.GrupoDelay, ucSystem.LacoNormal, ucSystem.LacoDelay }
                : new[] { ucSystem.Group, ucSystem.GroupP };
            foreach (List<string> lista in listas)
            {
                if (lista != null)
                    grupo.AddRange(lista);
            }
            int end_central;
            // A non-numeric or empty end_central leaves the address at 0, because TryParse sets
            // the out value to 0 when it fails.
            int.TryParse(ucSystem.end_central, out end_central);
            // The timestamp carries a newline between the date and the time, and an empty Group
            // list is passed. The merged command lines and their count travel together.
            serialController.SendData(devices, new List<Group>(), this.Text, DateTime.Now.ToString("dd/MM/yyyy\nHH:mm:ss", CultureInfo.InvariantCulture),
                tbSenha1.Text, tbSenha2.Text, tbSenha3.Text, ucSystem.siren, ucSystem.classe, grupo,
                ucSystem.alarme, ucSystem.prealarme, ucSystem.fogo, ucSystem.brigada, tbDelay.Text, grupo.Count, end_central);
        }

        private void serialController_ProgressChanged(object sender, ProgressChangedArgs e)
        {
            // e.Progress must stay within the bar's range, which defaults to 0–100; the send tests
            // expect 100 when a send finishes.
            pbEnvio.Value = e.Progress;
        }

        /// <summary>
        /// O histórico pedido chegou (levantado na thread da porta serial): os botões de atualizar
        /// do painel de histórico passam a ler as linhas baixadas.
        /// </summary>
        private void serialController_Historico(object sender, EventArgs e)
        {
            // The event is raised on the serial port's thread, so the panel controls are changed
            // through BeginInvoke on the UI thread.
            this.BeginInvoke((MethodInvoker)delegate
            {
                ucHistory.Parametro = "true";
                ucHistory.situacao.Text = "Histórico Carregado";
            });
        }

        /// <summary>
        /// O que foi carregado passa a ser a configuração que Salva_Arquivo grava. Os dispositivos
        /// e end_central já são os mesmos. No layout curto a Class B fica como classe em branco.
        /// </summary>
        private void ucSystem_LoadFile(object sender, EventArgs e)
        {
            ucSystem.GrupoNormal = ucSystem.GrupoLoad;
            ucSystem.GrupoDelay = ucSystem.GrupoDelayLoad;
            ucSystem.LacoNormal = ucSystem.LacoLoad;
            ucSystem.LacoDelay = ucSystem.LacoDelayLoad;
            ucSystem.Group = ucSystem.GroupLoad;
            ucSystem.GroupP = ucSystem.GroupPLoad;
            // On the short-layout models "Class B" becomes null; any other loaded class, including
            // "Class A", is kept as read.
            ucSystem.classe = (this.Text != "MAXPRO" && ucSystem.classeL == "Class B") ? null : ucSystem.classeL;
            // Mesma ordem em que Salva_Arquivo grava a seção STARTSIREN.
            ucSystem.siren = ucSystem.Sirene.ElementAtOrDefault(0);
            // ElementAtOrDefault gives the element type's default for missing positions, so an
            // empty STARTSIREN section leaves all five siren fields at that default.
            ucSystem.alarme = ucSystem.Sirene.ElementAtOrDefault(1);
            ucSystem.prealarme = ucSystem.Sirene.ElementAtOrDefault(2);
            ucSystem.brigada = ucSystem.Sirene.ElementAtOrDefault(3);
            ucSystem.fogo = ucSystem.Sirene.ElementAtOrDefault(4);
        }

        /// <summary>
        /// Designer-style layout. The two panels are built with ref to the already created
        /// controller and device list, and the LoadFile event of uc_System is wired to
        /// ucSystem_LoadFile.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbModelo = new System.Windows.Forms.Label();
            this.cbModelo = new System.Windows.Forms.ComboBox();
            this.lbPorta = new System.Windows.Forms.Label();
            this.cbPorta = new System.Windows.Forms.ComboBox();
            this.btnConectar = new System.Windows.Forms.Button();
            this.lbEstado = new System.Windows.Forms.Label();
            this.lbSenhas = new System.Windows.Forms.Label();
            this.tbSenha1 = new System.Windows.Forms.TextBox();
            this.tbSenha2 = new System.Windows.Forms.TextBox();
            this.tbSenha3 = new System.Windows.Forms.TextBox();
            this.lbDelay = new System.Windows.Forms.Label();
            this.tbDelay = new System.Windows.Forms.TextBox();
            this.btnEnviar = new System.Windows.Forms.Button();
            this.pbEnvio = new System.Windows.Forms.ProgressBar();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpSistema = new System.Windows.Forms.TabPage();
            this.tpHistorico = new System.Windows.Forms.TabPage();
            this.ucSystem = new Alarme_de_Incendio.uc_System(ref serialController, ref devices);
            this.ucHistory = new Alarme_de_Incendio.uc_History(ref serialController, ref devices);
            this.tabControl.SuspendLayout();
            this.tpSistema.SuspendLayout();
            this.tpHistorico.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbModelo
            // 
            this.lbModelo.AutoSize = true;
            this.lbModelo.Location = new System.Drawing.Point(12, 15);
            this.lbModelo.Name = "lbModelo";
            this.lbModelo.Text = "Modelo da Central:";
            // 
            // cbModelo
            // 
            this.cbModelo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModelo.Items.AddRange(new object[] {
            "MAXPRO",
            "Central 125L",
            "Central 250L"});
            this.cbModelo.Location = new System.Drawing.Point(120, 12);
            this.cbModelo.Name = "cbModelo";
            this.cbModelo.Size = new System.Drawing.Size(121, 21);
            this.cbModelo.TabIndex = 0;
            this.cbModelo.SelectedIndexChanged += new System.EventHandler(this.cbModelo_SelectedIndexChanged);
            // 
            // lbPorta
            // 
            this.lbPorta.AutoSize = true;
            this.lbPorta.Location = new System.Drawing.Point(260, 15);
            this.lbPorta.Name = "lbPorta";
            this.lbPorta.Text = "Porta:";
            // 
            // cbPorta
            // 
            this.cbPorta.Location = new System.Drawing.Point(305, 12);
            this.cbPorta.Name = "cbPorta";
            this.cbPorta.Size = new System.Drawing.Size(130, 21);
            this.cbPorta.TabIndex = 1;
            // 
            // btnConectar
            // 
            this.btnConectar.Location = new System.Drawing.Point(445, 11);
            this.btnConectar.Name = "btnConectar";
            this.btnConectar.Size = new System.Drawing.Size(90, 23);
            this.btnConectar.TabIndex = 2;
            this.btnConectar.Text = "Conectar";
            this.btnConectar.UseVisualStyleBackColor = true;
            this.btnConectar.Click += new System.EventHandler(this.btnConectar_Click);
            // 
            // lbEstado
            // 
            this.lbEstado.AutoSize = true;
            this.lbEstado.Location = new System.Drawing.Point(545, 15);
            this.lbEstado.Name = "lbEstado";
            // 
            // lbSenhas
            // 
            this.lbSenhas.AutoSize = true;
            this.lbSenhas.Location = new System.Drawing.Point(12, 48);
            this.lbSenhas.Name = "lbSenhas";
            this.lbSenhas.Text = "Senhas:";
            // 
            // tbSenha1
            // 
            this.tbSenha1.Location = new System.Drawing.Point(65, 45);
            this.tbSenha1.Name = "tbSenha1";
            this.tbSenha1.Size = new System.Drawing.Size(50, 20);
            this.tbSenha1.TabIndex = 3;
            // 
            // tbSenha2
            // 
            this.tbSenha2.Location = new System.Drawing.Point(120, 45);
            this.tbSenha2.Name = "tbSenha2";
            this.tbSenha2.Size = new System.Drawing.Size(50, 20);
            this.tbSenha2.TabIndex = 4;
            // 
            // tbSenha3
            // 
            this.tbSenha3.Location = new System.Drawing.Point(175, 45);
            this.tbSenha3.Name = "tbSenha3";
            this.tbSenha3.Size = new System.Drawing.Size(50, 20);
            this.tbSenha3.TabIndex = 5;
            // 
            // lbDelay
            // 
            this.lbDelay.AutoSize = true;
            this.lbDelay.Location = new System.Drawing.Point(240, 48);
            this.lbDelay.Name = "lbDelay";
            this.lbDelay.Text = "Delay:";
            // 
            // tbDelay
            // 
            this.tbDelay.Location = new System.Drawing.Point(285, 45);
            this.tbDelay.Name = "tbDelay";
            this.tbDelay.Size = new System.Drawing.Size(50, 20);
            this.tbDelay.TabIndex = 6;
            // 
            // btnEnviar
            // 
            this.btnEnviar.Location = new System.Drawing.Point(350, 44);
            this.btnEnviar.Name = "btnEnviar";
            this.btnEnviar.Size = new System.Drawing.Size(130, 23);
            this.btnEnviar.TabIndex = 7;
            this.btnEnviar.Text = "Enviar Configuração";
            this.btnEnviar.UseVisualStyleBackColor = true;
            this.btnEnviar.Click += new System.EventHandler(this.btnEnviar_Click);
            // 
            // pbEnvio
            // 
            this.pbEnvio.Location = new System.Drawing.Point(490, 44);
            this.pbEnvio.Name = "pbEnvio";
            this.pbEnvio.Size = new System.Drawing.Size(215, 23);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tpSistema);
            this.tabControl.Controls.Add(this.tpHistorico);
            this.tabControl.Location = new System.Drawing.Point(12, 80);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(695, 645);
            this.tabControl.TabIndex = 8;
            // 
            // tpSistema
            // 
            this.tpSistema.Controls.Add(this.ucSystem);
            this.tpSistema.Name = "tpSistema";
            this.tpSistema.Text = "Sistema";
            // 
            // tpHistorico
            // 
            this.tpHistorico.Controls.Add(this.ucHistory);
            this.tpHistorico.Name = "tpHistorico";
            this.tpHistorico.Text = "Histórico";
            // 
            // ucSystem
            // 
            this.ucSystem.Location = new System.Drawing.Point(0, 0);
            this.ucSystem.Name = "ucSystem";
            this.ucSystem.LoadFile += new System.EventHandler(this.ucSystem_LoadFile);
            // 
            // ucHistory
            // 
            this.ucHistory.Location = new System.Drawing.Point(0, 0);
            this.ucHistory.Name = "ucHistory";
            // 
            // Frm_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(719, 737);
            this.Controls.Add(this.lbModelo);
            this.Controls.Add(this.cbModelo);
            this.Controls.Add(this.lbPorta);
            this.Controls.Add(this.cbPorta);
            this.Controls.Add(this.btnConectar);
            this.Controls.Add(this.lbEstado);
            this.Controls.Add(this.lbSenhas);
            this.Controls.Add(this.tbSenha1);
            this.Controls.Add(this.tbSenha2);
            this.Controls.Add(this.tbSenha3);
            this.Controls.Add(this.lbDelay);
            this.Controls.Add(this.tbDelay);
            this.Controls.Add(this.btnEnviar);
            this.Controls.Add(this.pbEnvio);
            this.Controls.Add(this.tabControl);
            this.Name = "Frm_Main";
            this.tabControl.ResumeLayout(false);
            this.tpSistema.ResumeLayout(false);
            this.tpHistorico.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
    #endregion
}
