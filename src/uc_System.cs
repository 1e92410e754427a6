/*
 * Saves and loads a device configuration as a plain text file built from marker-delimited
 * sections. The layout depends on whether the parent form's title is "MAXPRO". Salva_Arquivo
 * writes the shared devices list plus group, loop, class and siren data from public fields that
 * other code fills in beforehand. btnLoad_Click reads the same layout back, scanning one section
 * after another, with each scan starting just after the previous end marker. It fills devices, the
 * *Load lists, classeL, end_central and Sirene, and listeners of LoadFile then pick up the loaded
 * values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Alarme_de_Incendio
{
    public class uc_System : UserControl
    {

        /// <summary>
        /// Raised after a file picked in the load dialog is read without error, so listeners can
        /// read the *Load lists, Sirene, classeL and end_central.
        /// </summary>
        public event EventHandler LoadFile;

        /// <summary>
        /// The constructor replaces this list with the caller's list, so a load clears and refills
        /// that same list and any binding to it sees the changes.
        /// </summary>
        public BindingList<Device> devices = new BindingList<Device>();
        /// <summary>
        /// GrupoNormal, GrupoDelay, LacoNormal and LacoDelay are never assigned here. Other code
        /// sets them, and the MAXPRO save writes each of their lines as is, writing an empty
        /// section for a null list.
        /// </summary>
        public List<string> GrupoNormal;
        public List<string> GrupoDelay;
        public List<string> LacoNormal;
        public List<string> LacoDelay;
        /// <summary>
        /// Filled by the MAXPRO load with every line of the siren section, in file order.
        /// </summary>
        public List<string> Sirene = new List<string>();
        /// <summary>
        /// Each *Load list receives the raw lines of one section on load. GrupoLoad,
        /// GrupoDelayLoad, LacoLoad and LacoDelayLoad are filled only in the MAXPRO layout,
        /// GroupLoad and GroupPLoad only in the other.
        /// </summary>
        public List<string> GrupoLoad = new List<string>();
        public List<string> GrupoDelayLoad = new List<string>();
        public List<string> LacoLoad = new List<string>();
        public List<string> LacoDelayLoad = new List<string>();
        public List<string> GroupLoad = new List<string>();
        public List<string> GroupPLoad = new List<string>();
        /// <summary>
        /// Each of these holds the index of the line after a section's end marker, so the next
        /// section's loop starts where the previous one stopped.
        /// </summary>
        int ult = 0;
        int ult2 = 0;
        int ult3 = 0;
        int ult4 = 0;
        int ult5 = 0, ult6 = 0, ult7 = 0;

        /// <summary>
        /// Written into the class section on save, while the value read back on load goes to
        /// classeL instead.
        /// </summary>
        public string classe;
        /// <summary>
        /// siren, alarme, prealarme, fogo and brigada are only written on save. end_central is
        /// written on save and set again by a MAXPRO load.
        /// </summary>
        public string siren, alarme, prealarme, fogo, brigada, classeL,end_central;
        /// <summary>
        /// Written on save in the non-MAXPRO layout. A load fills GroupLoad and GroupPLoad rather
        /// than these.
        /// </summary>
        public List<string> Group, GroupP;

        private Button btnLoad;
        private Button btnSave;
        private SaveFileDialog fdSaveFile;
        private OpenFileDialog fdOpenFile;
        private IContainer components = null;



        /// <summary>
        /// Assigning iDevices makes this control share the caller's list rather than keep the one
        /// from its field initializer.
        /// </summary>
        public uc_System(ref SerialController serialcontroller, ref BindingList<Device> iDevices)
        {
            InitializeComponent();
            devices = iDevices;            
        }

        /// <summary>
        /// Clicking Save runs the same dialog and writing steps as calling Salva_Arquivo directly.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            Salva_Arquivo();
        }

        

        /// <summary>
        /// Reads a file in the layout Salva_Arquivo writes for the current parent form. Each
        /// section has its own loop: a line equal to the start marker is skipped, the end marker
        /// stops the loop and records the next index, and any other line is data. On a bad value it
        /// shows a message and returns without raising LoadFile, keeping whatever was already
        /// added.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {

            // The parent form's title selects the layout, and it has to match the title that was
            // in effect when Salva_Arquivo wrote the file.
            if (this.ParentForm.Text == "MAXPRO")
            {
                fdOpenFile.Filter = "Text File | *.txt";
                fdOpenFile.FileName = "";

                if (fdOpenFile.ShowDialog() == DialogResult.OK)
                {
                    // Clearing happens once a file is picked, so cancelling the dialog keeps them.
                    GrupoLoad.Clear();
                    GrupoDelayLoad.Clear();
                    LacoLoad.Clear();
                    LacoDelayLoad.Clear();
                    devices.Clear();
                    GroupLoad.Clear();
                    GroupPLoad.Clear();
                    Sirene.Clear();
                    classeL = null;
                    // CheckFileExists is the dialog's option, true by default, under which the
                    // dialog itself refuses names of missing files. It is not a test made here on
                    // the chosen file.
                    if (fdOpenFile.CheckFileExists)
                    {
                        // Zeroing ult makes the device loop start at the first line of the file.
                        ult = 0;
                        ult2 = 0;
                        ult3 = 0;
                        ult4 = 0;


                        string[] dados;
                        int val, val2, val3, val4, val5, val6;


                        // The whole file is read at once, and every section is scanned within this
                        // one array.
                        string[] arquivo = File.ReadAllLines(fdOpenFile.FileName);
                        for (int i = 0; i < arquivo.Length; i++)
                        {
                            // Only the marker line itself is skipped. Any other line before ENDD,
                            // including one placed before STARTD, is parsed as a device row.
                            if (arquivo[i] == "STARTD")
                            {

                            }
                            else
                            {
                                if (arquivo[i] == "ENDD")
                                {
                                    // The central loop begins on the line after ENDD, which
                                    // Salva_Arquivo writes as START_CENTRAL.
                                    ult = i + 1;
                                    break;
                                }
                                dados = arquivo[i].Split('\t');
                                // A device row needs exactly six tab-separated fields, and any
                                // other count rejects the file after the message.
                                if (dados.Length < 6 || dados.Length > 6)
                                {
                                    MessageBox.Show("Erro na abertura do arquivo, Favor Corrigir os Valores!");
                                    return;
                                }
                                Device tempdevice = new Device();
                                tempdevice.Name = dados[0];
                                // A field that is not an integer gives 0 without rejecting the
                                // row. For example, "x" in the address column gives Address 0.
                                int.TryParse(dados[1], out val);
                                tempdevice.Address = val;
                                int.TryParse(dados[2], out val2);
                                tempdevice.Type = val2;
                                int.TryParse(dados[3], out val3);
                                tempdevice.Local = val3;
                                int.TryParse(dados[4], out val4);
                                tempdevice.Group = val4;
                                int.TryParse(dados[5], out val5);
                                tempdevice.Laco = val5;
                                devices.Add(tempdevice);
                            }
                        }

                        for (int i = ult; i < arquivo.Length; i++)
                        {
                            if (arquivo[i] == "START_CENTRAL")
                            {

                            }
                            else
                            {
                                if (arquivo[i] == "END_CENTRAL")
                                {
                                    ult2 = i + 1;
                                    break;
                                }

                                int.TryParse(arquivo[i], out val6);
                                

                                // An unparsable line also gives 0 here, so the file is rejected
                                // together with values above 15.
                                if (val6 == 0 || val6 > 15)
                                {
                                    MessageBox.Show("Erro na abertura do arquivo, Favor Corrigir os Valores!");
                                    return;
                                }
                                // The line's text is stored rather than val6. With several lines
                                // in the section the last one wins, and an empty section leaves
                                // end_central as it was.
                                end_central = arquivo[i];

                            }

                        }

                        // The group, group delay, loop and loop delay sections store their lines
                        // as raw text without any checks.
                        for (int i = ult2; i < arquivo.Length; i++)
                        {
                            if (arquivo[i] == "STARTG")
                            {

                            }
                            else
                            {
                                if (arquivo[i] == "ENDG")
                                {
                                    ult3 = i + 1;
                                    break;
                                }
                                GrupoLoad.Add(arquivo[i]);
                            }
                        }

                        for (int i = ult3; i < arquivo.Length; i++)
                        {
                            if (arquivo[i] == "STARTGD")
                            {

                            }
                            else
                            {
                                if (arquivo[i] == "ENDGD")
                                {
                                    ult4 = i + 1;
                                    break;
                                }
                                GrupoDelayLoad.Add(arquivo[i]);
                            }
                        }

                        for (int i = ult4; i < arquivo.Length; i++)
                        {
                            if (arquivo[i] == "STARTL")
                            {

                            }
                            else
                            {
                                if (arquivo[i] == "ENDL")
                                {
                                    ult5 = i + 1;
                                    break;
                                }
                                LacoLoad.Add(arquivo[i]);
                            }
                        }

                        for (int i = ult5; i < arquivo.Length; i++)
                        {
                            if (arquivo[i] == "STARTLD")
                            {

                            }
                            else
                            {
                                if (arquivo[i] == "ENDLD")
                                {
                                    ult6 = i + 1;
                                    break;
                                }
                                LacoDelayLoad.Add(arquivo[i]);
                            }
                        }

                        for (int i = ult6; i < arquivo.Length; i++)
                        {
                            if (arquivo[i] == "STARTCLASS")
                            {

                            }
                            else
                            {
                                if (arquivo[i] == "ENDCLASS")
                                {
                                    ult7 = i + 1;
                                    break;
                                }
                                // Only the exact texts "Class A" or "Class B" are accepted.
                                // Anything else, including a blank line, rejects the file.
                                if (arquivo[i] == "Class A" || arquivo[i] == "Class B")
                                {
                                    // With more than one valid line in the section, the last one
                                    // is kept.
                                    classeL = arquivo[i];
                                }
                                else
                                {
                                    MessageBox.Show("Favor Descrever a Classe Correta do Circuito!");
                                    return;
                                }
                            }
                        }

                        // No end index is recorded because nothing is read after the siren
                        // section.
                        for (int i = ult7; i < arquivo.Length; i++)
                        {
                            if (arquivo[i] == "STARTSIREN")
                            {

                            }
                            else
                            {
                                if (arquivo[i] == "ENDSIREN")
                                {
                                    break;
                                }
                                // Lines keep file order. The save skips null siren values, so a
                                // position in Sirene does not by itself show which value a line
                                // came from.
                                Sirene.Add(arquivo[i]);
                            }
                        }
                    }
                    // Raised whenever no check returned early, even if some section markers were
                    // absent. The button click's EventArgs are passed on unchanged.
                    if (LoadFile != null)
                        LoadFile(this, e);

                }
            }
            else
            {                
                
                // This layout chains its four sections through ult, ult2 and ult6.
                ult = 0;
                ult2 = 0;
                fdOpenFile.Filter = "Text File | *.txt";
                fdOpenFile.FileName = "";

                if (fdOpenFile.ShowDialog() == DialogResult.OK)
                {
                    // Clearing happens once a file is picked, so cancelling the dialog keeps them.
                    GrupoLoad.Clear();
                    GrupoDelayLoad.Clear();
                    LacoLoad.Clear();
                    LacoDelayLoad.Clear();
                    devices.Clear();
                    GroupLoad.Clear();
                    GroupPLoad.Clear();
                    Sirene.Clear();
                    classeL = null;
                    if (fdOpenFile.CheckFileExists)
                    {
                        

                        string[] dados;
                        int val, val2, val3, val4;


                        string[] arquivo = File.ReadAllLines(fdOpenFile.FileName);
                        for (int i = 0; i < arquivo.Length; i++)
                        {
                            if (arquivo[i] == "STARTD")
                            {

                            }
                            else
                            {
                                if (arquivo[i] == "ENDD")
                                {
                                    ult = i + 1;
                                    break;
                                }
                                dados = arquivo[i].Split('\t');
                                // A row needs exactly five fields. A MAXPRO-style six-field row
                                // rejects the file.
                                if (dados.Length < 5 || dados.Length > 5)
                                {
                                    MessageBox.Show("Erro na abertura do arquivo, Favor Corrigir os Valores!");
                                    return;
                                }
                                Device tempdevice = new Device();
                                tempdevice.Name = dados[0];
                                int.TryParse(dados[1], out val);
                                tempdevice.Address = val;
                                int.TryParse(dados[2], out val2);
                                tempdevice.Type = val2;
                                int.TryParse(dados[3], out val3);
                                tempdevice.Local = val3;
                                int.TryParse(dados[4], out val4);
                                tempdevice.Group = val4;
                                
                                // Laco is not set in this layout, so each device keeps whatever
                                // the Device constructor leaves in it.
                                devices.Add(tempdevice);
                            }
                        }

                        for (int i = ult; i < arquivo.Length; i++)
                        {
                            if (arquivo[i] == "STARTG")
                            {

                            }
                            else
                            {
                                if (arquivo[i] == "ENDG")
                                {
                                    ult2 = i + 1;
                                    break;
                                }
                                // In this layout the group lines go to GroupLoad, not GrupoLoad.
                                GroupLoad.Add(arquivo[i]);
                            }
                        }
                        
                        for (int i = ult2; i < arquivo.Length; i++)
                        {
                            if (arquivo[i] == "STARTGP")
                            {

                            }
                            else
                            {
                                if (arquivo[i] == "ENDGP")
                                {
                                    ult6 = i + 1;
                                    break;
                                }
                                GroupPLoad.Add(arquivo[i]);
                            }
                        }

                        for (int i = ult6; i < arquivo.Length; i++)
                        {
                            if (arquivo[i] == "STARTCLASS")
                            {

                            }
                            else
                            {
                                // When exactly two lines remain from ult6, the section is taken to
                                // be STARTCLASS and ENDCLASS with nothing between, and classeL
                                // becomes "Class B". For example, a 12-line file with ENDGP at
                                // index 9 gives ult6 10, and 12 - 10 is 2. The test runs on every
                                // non-start line, including ENDCLASS itself.
                                if ((arquivo.Length - ult6) == 2)
                                    classeL = "Class B";

                                if (arquivo[i] == "ENDCLASS")
                                {
                                    // No end index is recorded because the class section is the
                                    // last one in this layout.
                                    break;
                                }
                                // In this layout only "Class A" may be written explicitly, and
                                // "Class B" rejects the file.
                                if (arquivo[i] == "Class A")
                                {
                                    classeL = arquivo[i];
                                }
                                else
                                {
                                    MessageBox.Show("Favor Descrever a Classe Correta do Circuito!");
                                    return;
                                }
                            }
                        }
                    }
                    // Raised on the same terms as in the MAXPRO branch.
                    if (LoadFile != null)
                        LoadFile(this, e);

                }
            }


        }

        /// <summary>
        /// Writes the sections in the fixed order the loader expects, taking values from the public
        /// fields at the time of the call. Nothing is written if the dialog is cancelled, and a
        /// success message follows a completed save.
        /// </summary>
        public void Salva_Arquivo()
        {
            
            // The filter is set once and serves both layouts.
            fdSaveFile.Filter = "Text File | *.txt";
            if (this.ParentForm.Text == "MAXPRO")
            {
                if (fdSaveFile.ShowDialog() == DialogResult.OK)
                {
                    // OpenFile on the save dialog opens the chosen file for writing. Disposing the
                    // writer below flushes the text and closes that stream.
                    StreamWriter write = new StreamWriter(fdSaveFile.OpenFile());

                    write.WriteLine("STARTD"); // Escrita das Informações de decice Start

                    if (devices.Count != 0)
                    {
                        for (int i = 0; i < devices.Count; i++)
                        {
                            // Fields are joined with tabs in the order the loader reads them:
                            // Name, Address, Type, Local, Group, Laco. The MAXPRO loader requires
                            // exactly these six fields, so a tab inside Name would add a field and
                            // make the file fail to load.
                            write.WriteLine(devices[i].Name + "\t"
                                + devices[i].Address.ToString() + "\t"
                                + devices[i].Type.ToString() + "\t"
                                + devices[i].Local.ToString() + "\t"
                                + devices[i].Group.ToString() + "\t"
                                + devices[i].Laco.ToString());
                        }
                    }

                    write.WriteLine("ENDD"); // Escrita das Informações de decice END D 

                    //START Central
                    if (!string.IsNullOrWhiteSpace(end_central))
                    {
                        write.WriteLine("START_CENTRAL");
                        write.WriteLine(end_central);
                        write.WriteLine("END_CENTRAL");
                    }
                    else
                    {
                        write.WriteLine("START_CENTRAL");
                        write.WriteLine("END_CENTRAL");
                    }
                    //END CENTRAL
                    write.WriteLine("STARTG"); //Escrita das Informações de Grupo START G 

                    // A null list still gets both markers, which gives an empty section.
                    if (GrupoNormal != null)
                    {
                        for (int i = 0; i < GrupoNormal.Count; i++)
                        {
                            write.WriteLine(GrupoNormal[i]);
                        }
                    }

                    write.WriteLine("ENDG");   //Escrita das Informações de Grupo END G

                    write.WriteLine("STARTGD"); //Escrita das Informações de Grupo Delay START GD

                    if (GrupoDelay != null)
                    {
                        for (int i = 0; i < GrupoDelay.Count; i++)
                        {
                            write.WriteLine(GrupoDelay[i]);
                        }
                    }

                    write.WriteLine("ENDGD"); //Escrita das Informações de Grupo Delay END GD

                    write.WriteLine("STARTL");//Escrita das Informações de Laco START L

                    if (LacoNormal != null)
                    {
                        for (int i = 0; i < LacoNormal.Count; i++)
                        {
                            write.WriteLine(LacoNormal[i]);
                        }
                    }

                    write.WriteLine("ENDL");//Escrita das Informações de Laco END L

                    write.WriteLine("STARTLD");//Escrita das Informações de Laco Delay START LD

                    if (LacoDelay != null)
                    {
                        for (int i = 0; i < LacoDelay.Count; i++)
                        {
                            write.WriteLine(LacoDelay[i]);
                        }
                    }

                    write.WriteLine("ENDLD");//Escrita das Informações de Laco END LD

                    write.WriteLine("STARTCLASS");//Escrita das Informações de CLASS CIRCUITO START 

                    // With classe null the section is empty. The MAXPRO loader then leaves
                    // classeL null.
                    if (classe != null)
                    {
                        write.WriteLine(classe);
                    }

                    write.WriteLine("ENDCLASS");//Escrita das Informações de CLASS CIRCUITO END 

                    write.WriteLine("STARTSIREN"); // Escritudas informeções da Siren

                    // Each siren value is written on its own line only when set, in the order
                    // siren, alarme, prealarme, brigada, fogo. The loader keeps that order.
                    if (siren != null)
                    {
                        write.WriteLine(siren);
                    }
                    if (alarme != null)
                    {
                        write.WriteLine(alarme);
                    }
                    if (prealarme != null)
                    {
                        write.WriteLine(prealarme);
                    }
                    if (brigada != null)
                    {
                        write.WriteLine(brigada);
                    }
                    if (fogo != null)
                    {
                        write.WriteLine(fogo);
                    }

                    write.WriteLine("ENDSIREN"); // Escritudas informeções da Siren END

                    // Dispose flushes the buffered text to the file before the success message
                    // appears.
                    write.Dispose();

                    write.Close();

                    MessageBox.Show("Arquivo salvo com sucesso");
                }
            }
            else
            {
                // This layout has no central, delay, loop or siren sections, and its device rows
                // leave out Laco.
                if (fdSaveFile.ShowDialog() == DialogResult.OK)
                {
                    StreamWriter write = new StreamWriter(fdSaveFile.OpenFile());

                    write.WriteLine("STARTD");

                    if (devices.Count != 0)
                    {
                        for (int i = 0; i < devices.Count; i++)
                        {
                            // Each row has five fields, the exact count the non-MAXPRO loader
                            // requires.
                            write.WriteLine(devices[i].Name + "\t"
                                + devices[i].Address.ToString() + "\t"
                                + devices[i].Type.ToString() + "\t"
                                + devices[i].Local.ToString() + "\t"
                                + devices[i].Group.ToString());
                        }
                    }

                    write.WriteLine("ENDD");

                    write.WriteLine("STARTG");

                    if (this.Group != null) 
                    {
                        for (int i = 0; i < this.Group.Count; i++)
                        {
                            write.WriteLine(this.Group[i]);
                        }
                    }
                    write.WriteLine("ENDG");

                    write.WriteLine("STARTGP");

                    if (GroupP != null)
                    {
                        
                        for (int i = 0; i < GroupP.Count; i++)
                        {
                            write.WriteLine(GroupP[i]);
                        }
                    }
                    write.WriteLine("ENDGP");
                    
                    write.WriteLine("STARTCLASS");

                    // With classe null this section is empty, which the non-MAXPRO loader reads
                    // back as "Class B".
                    if (classe != null)
                    {
                        write.WriteLine(classe);
                    }
                    write.WriteLine("ENDCLASS");

                    write.Dispose();

                    write.Close();

                    MessageBox.Show("Arquivo salvo com sucesso");
                }
            }

            
        }

        /// <summary>
        /// Disposes the designer components when disposing is true. The base call then releases the
        /// control and its child buttons.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the two buttons and both file dialogs, places the buttons, and wires their Click
        /// events to the load and save handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.fdOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.fdSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // btnLoad
            // 
            this.btnLoad.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoad.Location = new System.Drawing.Point(23, 247);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(201, 51);
            this.btnLoad.TabIndex = 3;
            this.btnLoad.Text = "Carregar Configurações";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(23, 176);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(228, 51);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Salvar Configurações da Central";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // uc_System
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnSave);
            this.Name = "uc_System";
            this.Size = new System.Drawing.Size(685, 562);
            this.ResumeLayout(false);

        }

    }
}
