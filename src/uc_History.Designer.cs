namespace Alarme_de_Incendio
{
    partial class uc_History
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_History));
            this.button6 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.btnHistory = new System.Windows.Forms.Button();
            this.dgvMan = new System.Windows.Forms.DataGridView();
            this.ManID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvOther = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grdMHType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PLace = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnMan = new System.Windows.Forms.Button();
            this.btnOther = new System.Windows.Forms.Button();
            this.btnHFogo = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.dgvFire = new System.Windows.Forms.DataGridView();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Local = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbType = new System.Windows.Forms.Label();
            this.btnRefreshFogo = new System.Windows.Forms.Button();
            this.btnRefreshMan = new System.Windows.Forms.Button();
            this.btnRefreshOutros = new System.Windows.Forms.Button();
            this.situacao = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOther)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFire)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button6
            // 
            this.button6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button6.Location = new System.Drawing.Point(20, 431);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(249, 54);
            this.button6.TabIndex = 36;
            this.button6.Text = "Exportar Históricos dos Dispositivos";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button5
            // 
            this.button5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button5.Location = new System.Drawing.Point(20, 355);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(249, 54);
            this.button5.TabIndex = 35;
            this.button5.Text = "Exportar Histórico de Falhas/Outros";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new System.Drawing.Point(20, 286);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(249, 51);
            this.button2.TabIndex = 34;
            this.button2.Text = "Exportar Histórico de Manutenção";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.Location = new System.Drawing.Point(20, 215);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(200, 51);
            this.button3.TabIndex = 32;
            this.button3.Text = "Exportar Histórico de Fogo";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.Button3_Click);
            // 
            // btnHistory
            // 
            this.btnHistory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHistory.Location = new System.Drawing.Point(20, 137);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(170, 54);
            this.btnHistory.TabIndex = 31;
            this.btnHistory.Text = "Visualizar Histórico";
            this.btnHistory.UseVisualStyleBackColor = true;
            this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
            // 
            // dgvMan
            // 
            this.dgvMan.AllowUserToAddRows = false;
            this.dgvMan.AllowUserToDeleteRows = false;
            this.dgvMan.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMan.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ManID,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.Column1,
            this.Column2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
            this.dgvMan.Location = new System.Drawing.Point(-6, 82);
            this.dgvMan.Name = "dgvMan";
            this.dgvMan.ReadOnly = true;
            this.dgvMan.Size = new System.Drawing.Size(685, 466);
            this.dgvMan.TabIndex = 3;
            // 
            // ManID
            // 
            this.ManID.DataPropertyName = "manID";
            this.ManID.HeaderText = "ID";
            this.ManID.Name = "ManID";
            this.ManID.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "TypeMan";
            this.dataGridViewTextBoxColumn1.HeaderText = "Tipo da Manutenção";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 90;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Address";
            this.dataGridViewTextBoxColumn2.HeaderText = "Endereço";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "Local";
            this.Column1.HeaderText = "Tipo do Dispositivo";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "LocalName";
            this.Column2.HeaderText = "Nome do Local";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Date";
            this.dataGridViewTextBoxColumn3.HeaderText = "Data";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Time";
            this.dataGridViewTextBoxColumn4.HeaderText = "Hora";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvOther
            // 
            this.dgvOther.AllowUserToAddRows = false;
            this.dgvOther.AllowUserToDeleteRows = false;
            this.dgvOther.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvOther.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOther.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.Tipo,
            this.Column4,
            this.grdMHType,
            this.PLace,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9});
            this.dgvOther.Location = new System.Drawing.Point(-3, 82);
            this.dgvOther.Name = "dgvOther";
            this.dgvOther.ReadOnly = true;
            this.dgvOther.Size = new System.Drawing.Size(679, 466);
            this.dgvOther.TabIndex = 3;
            this.dgvOther.Visible = false;
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.FillWeight = 89.54314F;
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Tipo
            // 
            this.Tipo.FillWeight = 89.54314F;
            this.Tipo.HeaderText = "Tipo";
            this.Tipo.Name = "Tipo";
            this.Tipo.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.FillWeight = 89.54314F;
            this.Column4.HeaderText = "Endereço";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // grdMHType
            // 
            this.grdMHType.DataPropertyName = "MHType";
            this.grdMHType.FillWeight = 152.2843F;
            this.grdMHType.HeaderText = "Tipo do Dispositivo/Falha/Outros";
            this.grdMHType.Name = "grdMHType";
            this.grdMHType.ReadOnly = true;
            this.grdMHType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PLace
            // 
            this.PLace.HeaderText = "Local";
            this.PLace.Name = "PLace";
            this.PLace.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "Date";
            this.dataGridViewTextBoxColumn8.FillWeight = 89.54314F;
            this.dataGridViewTextBoxColumn8.HeaderText = "Data";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "Time";
            this.dataGridViewTextBoxColumn9.FillWeight = 89.54314F;
            this.dataGridViewTextBoxColumn9.HeaderText = "Hora";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnMan
            // 
            this.btnMan.Location = new System.Drawing.Point(188, 551);
            this.btnMan.Name = "btnMan";
            this.btnMan.Size = new System.Drawing.Size(75, 23);
            this.btnMan.TabIndex = 6;
            this.btnMan.Text = "Manutenção";
            this.btnMan.UseVisualStyleBackColor = true;
            this.btnMan.Visible = false;
            this.btnMan.Click += new System.EventHandler(this.btnMan_Click);
            // 
            // btnOther
            // 
            this.btnOther.Location = new System.Drawing.Point(107, 551);
            this.btnOther.Name = "btnOther";
            this.btnOther.Size = new System.Drawing.Size(75, 23);
            this.btnOther.TabIndex = 5;
            this.btnOther.Text = "Falha";
            this.btnOther.UseVisualStyleBackColor = true;
            this.btnOther.Visible = false;
            this.btnOther.Click += new System.EventHandler(this.btnOther_Click);
            // 
            // btnHFogo
            // 
            this.btnHFogo.Location = new System.Drawing.Point(26, 551);
            this.btnHFogo.Name = "btnHFogo";
            this.btnHFogo.Size = new System.Drawing.Size(75, 23);
            this.btnHFogo.TabIndex = 4;
            this.btnHFogo.Text = "Fogo";
            this.btnHFogo.UseVisualStyleBackColor = true;
            this.btnHFogo.Visible = false;
            this.btnHFogo.Click += new System.EventHandler(this.btnHFogo_Click);
            // 
            // button7
            // 
            this.button7.Image = ((System.Drawing.Image)(resources.GetObject("button7.Image")));
            this.button7.Location = new System.Drawing.Point(26, 17);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(84, 38);
            this.button7.TabIndex = 1;
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Visible = false;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // dgvFire
            // 
            this.dgvFire.AllowUserToAddRows = false;
            this.dgvFire.AllowUserToDeleteRows = false;
            this.dgvFire.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFire.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFire.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column3,
            this.gridName,
            this.gridAddress,
            this.gridType,
            this.Local,
            this.gridDate,
            this.gridTime});
            this.dgvFire.Location = new System.Drawing.Point(-2, 83);
            this.dgvFire.Name = "dgvFire";
            this.dgvFire.ReadOnly = true;
            this.dgvFire.Size = new System.Drawing.Size(679, 465);
            this.dgvFire.TabIndex = 3;
            this.dgvFire.Visible = false;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "ID";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // gridName
            // 
            this.gridName.DataPropertyName = "Name";
            this.gridName.HeaderText = "Tipo";
            this.gridName.Name = "gridName";
            this.gridName.ReadOnly = true;
            this.gridName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // gridAddress
            // 
            this.gridAddress.DataPropertyName = "Address";
            this.gridAddress.HeaderText = "Endereço";
            this.gridAddress.Name = "gridAddress";
            this.gridAddress.ReadOnly = true;
            this.gridAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // gridType
            // 
            this.gridType.DataPropertyName = "Type";
            this.gridType.HeaderText = "Tipo do Dispositivo";
            this.gridType.Name = "gridType";
            this.gridType.ReadOnly = true;
            this.gridType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Local
            // 
            this.Local.HeaderText = "Local";
            this.Local.Name = "Local";
            this.Local.ReadOnly = true;
            // 
            // gridDate
            // 
            this.gridDate.DataPropertyName = "Date";
            this.gridDate.HeaderText = "Data";
            this.gridDate.Name = "gridDate";
            this.gridDate.ReadOnly = true;
            this.gridDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // gridTime
            // 
            this.gridTime.DataPropertyName = "Time";
            this.gridTime.HeaderText = "Hora";
            this.gridTime.Name = "gridTime";
            this.gridTime.ReadOnly = true;
            this.gridTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.situacao);
            this.panel2.Controls.Add(this.lbType);
            this.panel2.Controls.Add(this.btnMan);
            this.panel2.Controls.Add(this.btnOther);
            this.panel2.Controls.Add(this.btnHFogo);
            this.panel2.Controls.Add(this.button7);
            this.panel2.Controls.Add(this.btnRefreshFogo);
            this.panel2.Controls.Add(this.btnRefreshMan);
            this.panel2.Controls.Add(this.btnRefreshOutros);
            this.panel2.Controls.Add(this.dgvOther);
            this.panel2.Controls.Add(this.dgvMan);
            this.panel2.Controls.Add(this.dgvFire);
            this.panel2.Location = new System.Drawing.Point(1, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(676, 615);
            this.panel2.TabIndex = 37;
            this.panel2.Visible = false;
            // 
            // lbType
            // 
            this.lbType.AllowDrop = true;
            this.lbType.AutoSize = true;
            this.lbType.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbType.Location = new System.Drawing.Point(233, 42);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(0, 25);
            this.lbType.TabIndex = 54;
            this.lbType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lbType.Visible = false;
            // 
            // btnRefreshFogo
            // 
            this.btnRefreshFogo.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshFogo.Image")));
            this.btnRefreshFogo.Location = new System.Drawing.Point(602, 20);
            this.btnRefreshFogo.Name = "btnRefreshFogo";
            this.btnRefreshFogo.Size = new System.Drawing.Size(35, 35);
            this.btnRefreshFogo.TabIndex = 2;
            this.btnRefreshFogo.UseVisualStyleBackColor = true;
            this.btnRefreshFogo.Visible = false;
            this.btnRefreshFogo.Click += new System.EventHandler(this.btnRefreshFogo_Click);
            // 
            // btnRefreshMan
            // 
            this.btnRefreshMan.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshMan.Image")));
            this.btnRefreshMan.Location = new System.Drawing.Point(602, 20);
            this.btnRefreshMan.Name = "btnRefreshMan";
            this.btnRefreshMan.Size = new System.Drawing.Size(35, 35);
            this.btnRefreshMan.TabIndex = 2;
            this.btnRefreshMan.UseVisualStyleBackColor = true;
            this.btnRefreshMan.Visible = false;
            this.btnRefreshMan.Click += new System.EventHandler(this.btnRefreshMan_Click);
            // 
            // btnRefreshOutros
            // 
            this.btnRefreshOutros.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshOutros.Image")));
            this.btnRefreshOutros.Location = new System.Drawing.Point(602, 20);
            this.btnRefreshOutros.Name = "btnRefreshOutros";
            this.btnRefreshOutros.Size = new System.Drawing.Size(35, 35);
            this.btnRefreshOutros.TabIndex = 2;
            this.btnRefreshOutros.UseVisualStyleBackColor = true;
            this.btnRefreshOutros.Visible = false;
            this.btnRefreshOutros.Click += new System.EventHandler(this.btnRefreshOutros_Click);
            // 
            // situacao
            // 
            this.situacao.AutoSize = true;
            this.situacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.situacao.ForeColor = System.Drawing.Color.Red;
            this.situacao.Location = new System.Drawing.Point(440, 555);
            this.situacao.Name = "situacao";
            this.situacao.Size = new System.Drawing.Size(0, 25);
            this.situacao.TabIndex = 58;
            this.situacao.Visible = false;
            // 
            // uc_History
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.btnHistory);
            this.Controls.Add(this.panel2);
            this.Name = "uc_History";
            this.Size = new System.Drawing.Size(679, 615);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOther)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFire)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button btnHistory;
        private System.Windows.Forms.DataGridView dgvMan;
        private System.Windows.Forms.DataGridView dgvOther;
        private System.Windows.Forms.Button btnMan;
        private System.Windows.Forms.Button btnOther;
        private System.Windows.Forms.Button btnHFogo;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.DataGridView dgvFire;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbType;
        private System.Windows.Forms.Button btnRefreshFogo;
        private System.Windows.Forms.Button btnRefreshMan;
        private System.Windows.Forms.Button btnRefreshOutros;
        private System.Windows.Forms.DataGridViewTextBoxColumn ManID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridName;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridType;
        private System.Windows.Forms.DataGridViewTextBoxColumn Local;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn grdMHType;
        private System.Windows.Forms.DataGridViewTextBoxColumn PLace;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        public System.Windows.Forms.Label situacao;
    }
}
