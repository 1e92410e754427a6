#region ===== Using Directives ===============================================
using System;
using System.ComponentModel;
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
        private TabControl tabControl;
        private TabPage tpSistema;
        private TabPage tpHistorico;
        private uc_System ucSystem;
        private uc_History ucHistory;

        public Frm_Main()
        {
            serialController = new SerialController();
            devices = new BindingList<Device>();
            InitializeComponent();
            cbModelo.SelectedIndex = 0;
        }

        private void cbModelo_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Text = cbModelo.Text;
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
            ucSystem.classe = (this.Text != "MAXPRO" && ucSystem.classeL == "Class B") ? null : ucSystem.classeL;
            // Mesma ordem em que Salva_Arquivo grava a seção STARTSIREN.
            ucSystem.siren = ucSystem.Sirene.ElementAtOrDefault(0);
            ucSystem.alarme = ucSystem.Sirene.ElementAtOrDefault(1);
            ucSystem.prealarme = ucSystem.Sirene.ElementAtOrDefault(2);
            ucSystem.brigada = ucSystem.Sirene.ElementAtOrDefault(3);
            ucSystem.fogo = ucSystem.Sirene.ElementAtOrDefault(4);
        }

        private void InitializeComponent()
        {
            this.lbModelo = new System.Windows.Forms.Label();
            this.cbModelo = new System.Windows.Forms.ComboBox();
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
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tpSistema);
            this.tabControl.Controls.Add(this.tpHistorico);
            this.tabControl.Location = new System.Drawing.Point(12, 80);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(695, 645);
            this.tabControl.TabIndex = 1;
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
