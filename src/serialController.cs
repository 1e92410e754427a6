/*
 * Talks to a control panel over a serial port. It opens and closes the port, turns device, group
 * and setting data into tab-separated text commands, each framed by an "&...:NNNN" header and an
 * "&END" line, and writes them in order on a BackgroundWorker while reporting progress through
 * ProgressChanged. Each SendData overload builds a command list and starts the worker only when
 * the worker is idle, so one list is in flight at a time. A history request sets end_historico so
 * that port_DataReceived2 reads reply lines into Data until a closing line, then raises Historico
 * and clears the flag. Raw bytes are buffered separately by DataReceived and cut into frames that
 * end with a four-byte marker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace Alarme_de_Incendio
{
    public class SerialController
    {
        //Evento para verificar se a porta serial foi conectada ou não
        public event EventHandler<PortChangedArgs> PortChanged;
        /// <summary>
        /// Raised from backgroundWorker_ProgressChanged with the percentages DoWork reports, from 0
        /// up to a final 100.
        /// </summary>
        public event EventHandler<ProgressChangedArgs> ProgressChanged;

        /// <summary>
        /// Raised by port_DataReceived2 when a history read ends, either on an "&amp;END" line or
        /// on a "SEM INFORMACAO" line. It passes the serial event args as its EventArgs.
        /// </summary>
        public event EventHandler Historico;
        public event EventHandler No_Historico;

        // List to hold strings
        public string inData;
        /// <summary>
        /// Every line read during a history read is appended here. Nothing in this class clears it,
        /// so lines from successive reads accumulate.
        /// </summary>
        public List<string> Data = new List<string>();
        /// <summary>
        /// Group command strings already queued in the current SendData call, so a string repeated
        /// in grupo is sent once. It is cleared at the end of SendData.
        /// </summary>
        List<String> done = new List<String>();
        /// <summary>
        /// How many commands at the end of the list DoWork sends with the long pause. SendData sets
        /// it before starting the worker.
        /// </summary>
        public int qtde_grupos;
        //Enum para verificar se a porta serial foi conectada ou não
        public enum SerialPortState { CONECTED, DISCONECTED, PLUGGED, NONE};
        /// <summary>
        /// Null except between a history SendData call and the end of port_DataReceived2's read
        /// loop. It gates both that reader and the completion message in DoWork.
        /// </summary>
        string end_historico;
        /// <summary>
        /// Set to "true" when an "&amp;END" line ends a history read. Nothing in this class resets
        /// it.
        /// </summary>
        public String fim_leitura;
        public int val = 0;
        
        SerialPort serialport;
        // Processes long running tasks on a seperated thread
        BackgroundWorker backgroundWorker;
        SerialPortState serialPortState;
        /// <summary>
        /// Raw bytes gathered across DataReceived events until the buffer ends with the frame
        /// marker. It is null while empty.
        /// </summary>
        byte[] incoming_data;

        /// <summary>
        /// Page-relative row numbers for Points_Write pages 2 to 4. Each starts at 1 and is put
        /// back to 1 after every page.
        /// </summary>
        int endereco_pagina2 = 1;
        int endereco_pagina3 = 1;
        int endereco_pagina4 = 1;

        

        /// <summary>
        /// Receives each complete frame cut from incoming_data. This class only adds to it.
        /// </summary>
        List<byte[]> data_list = new List<byte[]>();
        
        public SerialController()
        {
            // Creates new SerialPort instance
            serialport = new SerialPort();
            //Create backgroundworker object
            backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
            backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            // Must be true, or every ReportProgress call in DoWork throws
            // InvalidOperationException.
            backgroundWorker.WorkerReportsProgress = true;
            serialPortState = SerialPortState.DISCONECTED;
            // Both handlers are attached to the same port. port_DataReceived2 reads the text
            // lines of a history read, and DataReceived reads raw bytes at all other times.
            serialport.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(port_DataReceived2);
            serialport.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(DataReceived);
        }

        void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            
            
        }

        void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // BackgroundWorker raises ProgressChanged through the context captured by
            // RunWorkerAsync. When SendData is called on the UI thread, subscribers can therefore
            // touch controls directly.
            ProgressChanged?.Invoke(this, new ProgressChangedArgs(e.ProgressPercentage));
            
            
        }

        void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Report 0% progress
            backgroundWorker.ReportProgress(0);
            // The argument is the task_farm list built by one of the SendData overloads, in send
            // order.
            List<string> command_list = (List<string>)e.Argument;
            // Send Command
            int length = command_list.Count;
            // Integer percent per command. With 4 commands the step is 25, giving 25, 50, 75, 100.
            // With 3 the step is 33, giving 33, 66, 99, and then the final 100 below.
            length = 100 / length;
            // With the port closed, no command is written and progress goes straight from 0 to
            // 100, but the completion message still follows.
            if (serialport.IsOpen == true)
            {

                for (int j = 0; j < command_list.Count; j++)
                {
                    // The tail is chosen by position only. With 10 commands and qtde_grupos 3,
                    // indexes 7, 8 and 9 get the 3500 ms pause and the rest get 500 ms.
                    if (j >= command_list.Count - qtde_grupos)
                    {
                        
                        Console.WriteLine(command_list[j]);
                        this.serialport.Write(command_list[j]);
                        // Write returns once the text is queued, so the pause is the only time the
                        // panel gets before the next command arrives.
                        Thread.Sleep(3500);
                    }
                    else
                    {
                        Console.WriteLine(command_list[j]);
                        this.serialport.Write(command_list[j]);
                        Thread.Sleep(500);
                    }
                    
                    //Report Progress
                    backgroundWorker.ReportProgress((j + 1) * length);
                    

                }
            }
            // Report 100% when completed
            backgroundWorker.ReportProgress(100);
            // A history request sets end_historico to "historico" right after starting the worker.
            // This check runs only after at least one pause, so a history send shows no "Envio
            // Concluido" box.
            if(end_historico == null)
            {
                MessageBox.Show("Envio Concluido", "Envio da Configuração para Central", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0x40000);
            }

        }
        #region Funcionalidades

        /// <summary>
        /// Retorna lista com as portas seriais encontradas.
        /// </summary>
        /// <returns>Retorna uma lista com todas as portas seriais encontradas.</returns>
        public string[] GetSerialPorts()
        {
            // Returns the names the operating system reports right now, so a list taken earlier
            // can go stale when adapters are plugged in or removed.
            return SerialPort.GetPortNames();
        }
        /// <summary>
        /// Conectar a porta serial passada por parâmetro.
        /// </summary>
        /// <param name="com_port">Porta serial a ser conectada.</param>
        /// <returns>Retorna o status da porta.</returns>
        public SerialPortState ConectToSerialPort(string com_port)
        {
            try
            {
                // If the port is already open, its settings are left as they are and the cached
                // state is returned unchanged.
                if (!serialport.IsOpen)
                {
                    serialport.PortName = com_port;
                    // The panel link runs at 9600 baud, 8 data bits, no parity and one stop bit,
                    // with no flow control and RTS and DTR held low.
                    serialport.BaudRate = 9600;
                    serialport.StopBits = StopBits.One;
                    serialport.DataBits = 8;
                    serialport.Parity = Parity.None;
                    serialport.Handshake = Handshake.None;
                    serialport.RtsEnable = false;
                    serialport.DtrEnable = false;
                    
                    serialport.Open();
                    serialPortState = SerialPortState.CONECTED;
                }

            }
            catch
            {
                // Any exception here, such as a bad name or a port already in use, is swallowed,
                // and the caller only sees DISCONECTED.
                serialPortState = SerialPortState.DISCONECTED;
            }

            return serialPortState;

        }
        /// <summary>
        /// Desconectar a porta serial conectada.
        /// </summary>
        /// <returns>Retorna o status da porta.</returns>
        public SerialPortState DisconnectSerialPort()
        {
            try
            {
                if (serialport.IsOpen)
                {
                    serialport.Close();
                    serialPortState = SerialPortState.DISCONECTED;
                }

            }
            catch
            {
                // If Close throws, the state is reported as connected so the caller can retry.
                serialPortState = SerialPortState.CONECTED;
            }

            return serialPortState;
        }
        /// <summary>
        /// Enviar dados desejados pela porta serial conectada.
        /// </summary>
        internal void SendData(BindingList<Device> devices_original, List<Group> groups_original, string nome, string datetime, string passn1, string passn2, string passn3,string siren,string classe, List<string> grupo,string alarme,string prealarme, string fogo,string brigada,string delay, int qtde, int end_central)
        {
            
            List<string> task_farm = new List<string>();
          
            // "MAXPRO" selects one command dialect. Every other name uses the second one, which
            // limits the point count only for "Central 125L" and "Central 250L".
            if (nome == "MAXPRO")
            {
                // This dialect uses qtde as given, while the other branch halves it.
                qtde_grupos = qtde;
                String line;
                BindingList<Device> devices = new BindingList<Device>();
                // Builds a fixed table of 1000 slots, so every command below lists all addresses
                // from 1 to 1000 whether or not a device sits there.
                for (int loop = 1; loop <= 1000; loop++)
                {
                    // Devices are placed by Local, not by Address. When several share one Local,
                    // only the first is used.
                    if (devices_original.Where(s => s.Local == loop).Count() >= 1)
                    {
                        var device = devices_original.Where(s => s.Local == loop).FirstOrDefault();
                        // The slot goes on a copy, so the caller's Device keeps its Address.
                        devices.Add(CopiaComEndereco(device, loop));
                    }
                    else
                    {
                        var device = new Device();
                        device.Address = loop;
                        device.Group = 0;
                        // An empty slot gets a name of 16 spaces and zeroed fields, so it still
                        // yields a row in every command.
                        device.Name = "                ";
                        device.Type = 0;
                        device.Local = 0;
                        device.Central = device.Central;
                        device.Laco = 0;
                        devices.Add(device);

                    }


                }

                // Create write array of devices address.
                line = "&Position_Write:0000\t\r\nno.\tstring\t\r\n";
                // One row per slot, giving 1000 rows of address and name.
                foreach (var device in devices)
                {
                    line += device.Address + "\t" + device.Name + "\r\n";
                }
                line += "&END\t\r\n";
                task_farm.Add(line);
                // Create write array for control panel address.
                line = "";
                // val is set by this command and cleared at the end of SendData, so every send
                // carries the panel address.
                if (val == 0)
                {
                    line = "&Control_panel_Address_Write:0000\t\r\nAddress\t\r\n";
                    line = line + end_central.ToString() + "\t\r\n" + "&END\t\r\n";
                    val++;
                }

                task_farm.Add(line);

                // Create a write array.
                for (int z = 1; z <= 4; z++)
                {
                    // Page numbers are written with four digits, so page 2 becomes "0002".
                    string more = z.ToString("D4");
                    line = "&Points_Write:" + more + "\t\r\nADDR\tTYPE\tLAY\tANDGROUP\tRP_LOOP\tRP_ADDR\t\r\n";
                    foreach (var device in devices)
                    {
                        // Each of the four passes scans all 1000 slots and keeps only its own
                        // quarter of the addresses.
                        if (z == 1)
                        {
                            // Points are written in four pages of 250. Page 1 uses the absolute
                            // address, and pages 2–4 renumber from 1 through the endereco_pagina
                            // counters. Address 251 becomes 1 on page 2, and 751 becomes 1 on page 4.
                            if (device.Address <= 250)
                            {
                                line += String.Format("{0:000}", device.Address + "\t " + device.Type + "\t " + device.Local + "\t \t " + device.Central + "\t \t\r\n");

                            }
                        }
                        if (z == 2 )
                        {
                            if (device.Address >= 251 && device.Address <= 500)
                            {
                                line += String.Format("{0:000}", endereco_pagina2 + "\t " + device.Type + "\t " + device.Local + "\t \t " + device.Central + "\t \t\r\n");
                                endereco_pagina2++;

                            }
                        }
                        if (z == 3 )
                        {
                            if (device.Address > 500 && device.Address <= 750)
                            {
                               
                                line += String.Format("{0:000}", endereco_pagina3 + "\t " + device.Type + "\t " + device.Local + "\t \t " + device.Central + "\t \t\r\n");
                                endereco_pagina3++;
                            }
                        }
                        if (z == 4 )
                        {
                            if (device.Address > 750)
                            {

                                line += String.Format("{0:000}", endereco_pagina4 + "\t " + device.Type + "\t " + device.Local + "\t \t " + device.Central + "\t \t\r\n");
                                endereco_pagina4++;
                            }
                        }
                    }
                    line += "&END\t\r\n";
                    // Reset after every page, so the next page and the next SendData call start
                    // from 1 again.
                    endereco_pagina2 = 1;
                    endereco_pagina3 = 1;
                    endereco_pagina4 = 1;
                   
                    task_farm.Add(line);
                }

                // If any one password is non-blank, all three are sent, and a blank one goes out
                // as an empty field.
                if (!string.IsNullOrWhiteSpace(passn1) || !string.IsNullOrWhiteSpace(passn2) || !string.IsNullOrWhiteSpace(passn3))
                {
                    line = "&Pass_Word_Write:8989\r\nlevel1\tlevel2\tlevel3\t\r\n";
                    line = line + passn1 + "\t" + passn2 + "\t" + passn3 + "\r\n" + "&END\r\n";
                    task_farm.Add(line);

                }
                if (!string.IsNullOrWhiteSpace(datetime))
                {
                    // datetime must hold a date as day/month/year, a newline, then hour:min:sec.
                    // Otherwise an index is out of range and the exception leaves SendData before
                    // anything is sent. The fields are reordered to year, month, day.
                    string[] datetime2 = datetime.Split('\n');
                    var date = datetime2[0];
                    var time = datetime2[1];
                    line = "&TimeDate_Write:0000\r\nYEAR\tMONTH\tDAY\tHOUR\tMIN\tSEC\t\r\n";
                    line = line + date.Split('/')[2] + "\t" + date.Split('/')[1] + "\t" + date.Split('/')[0] + "\t" + time.Split(':')[0] + "\t" + time.Split(':')[1] + "\t" + time.Split(':')[2] + "\t\r\n";
                    line += "&END\r\n";
                    task_farm.Add(line);
                }

                // Together with the next test, this queues exactly one siren command. A non-blank
                // siren sets active 1 and deactive 0, and a blank one sets the reverse.
                if (!string.IsNullOrWhiteSpace(siren))
                {
                    line = "&Multitonal_Siren_Write:000\r\nactive\tdeactive\t\r\n";
                    line += "1\t0\t\r\n";
                    line += "&END\r\n";
                    task_farm.Add(line);
                }
                if (string.IsNullOrWhiteSpace(siren))
                {
                    line = "&Multitonal_Siren_Write:000\r\nactive\tdeactive\t\r\n";
                    line += "0\t1\t\r\n";
                    line += "&END\r\n";
                    task_farm.Add(line);
                }

                if (!string.IsNullOrWhiteSpace(classe))
                {
                    // Only the exact texts "Class A" and "Class B" queue a class command. Any
                    // other text sends none in this dialect.
                    if(classe == "Class A")
                    {
                        line = "&Class A/Class B_Write:0000\r\nCLASS A\tCLASS B\t\r\n";
                        line += "1\t0\t\r\n";
                        line += "&END\r\n";
                        task_farm.Add(line);
                    }
                    if(classe == "Class B")
                    {
                        line = "&Class A/Class B_Write:0000\r\nCLASS A\tCLASS B\t\r\n";
                        line += "0\t1\t\r\n";
                        line += "&END\r\n";
                        task_farm.Add(line);
                    }
                   
                   
                }
                if (!string.IsNullOrWhiteSpace(siren))
                {
                    // Skipped only when all four values are "4". Values follow the header order of
                    // general alarm, fire, pre-alarm and brigade, so fogo comes before prealarme.
                    if(alarme != "4" || prealarme != "4" || fogo != "4" || brigada != "4")
                    {
                        line = "&Multitonal_Siren_config_Type_Write:0000\r\nALARME GERAL\tALARME FOGO\tPRE - ALARME\tBRIGADA\t\r\n";
                        line = line + alarme + "\t" + fogo + "\t" + prealarme + "\t" + brigada + "\t\r\n" + "&END\t\r\n";
                        task_farm.Add(line);
                    }
                    
                }

                // In this dialect the group commands are the last ones queued. That makes them the
                // tail that DoWork paces with the long wait when qtde equals their count.
                if (grupo != null)
                {
                    for (int i = 0; i < grupo.Count(); i++)
                    {
                        if (done.Contains(grupo[i]))
                        {
                            continue;
                        }
                        else
                        {
                            task_farm.Add(grupo[i]);
                            done.Add(grupo[i]);
                        }
                    }
                }


            }
            else
            {
                // Counts rows written to the POINTS page. It drives the model limits below.
                int pontos_escritos = 0;
                // Integer division, so a qtde of 5 gives 2.
                qtde_grupos = qtde/2;
                String newline;
                BindingList<Device> devices = new BindingList<Device>();
                for (int loop = 1; loop <= 1000; loop++)
                {
                    // This dialect places devices by Address, and it puts the caller's own objects
                    // in the table instead of copies.
                    if (devices_original.Where(s => s.Address == loop).Count() >= 1)
                    {
                        var device = devices_original.Where(s => s.Address == loop).FirstOrDefault();
                        devices.Add(device);
                    }
                    else
                    {
                        var device = new Device();
                        device.Address = loop;
                        device.Group = 0;
                        device.Name = "                ";
                        device.Type = 0;
                        device.Local = 0;
                        
                        devices.Add(device);
                    }


                }

                // The POSITIONS page always lists all 1000 slots, even for the models whose POINTS
                // page stops earlier.
                newline = "&POSITIONS:0001\t\t\t\r\nNO.\tMIAOSHU\t\t\r\n";
                foreach (var device in devices)
                {
                    newline += device.Address + "\t" + device.Name + "\t\t\r\n";
                }
                newline += "&END\t\t\t\r\n";
                task_farm.Add(newline);

                newline = "&POINTS:001\t\t\t\t\t\r\nADDR\tTYPE\tLAY\tORGROUP\tANDGROUP\tREP\t\t\r\n";
                foreach (var device in devices)
                {
                    if (nome == "Central 125L")
                    {
                        // pontos_escritos counts the rows written, so the POINTS page stops at 125
                        // devices for "Central 125L" and 250 for "Central 250L". Any other name
                        // writes all 1000.
                        if (pontos_escritos > 124)
                        {
                            break;
                        }
                    }

                    if (nome == "Central 250L")
                    {
                        if (pontos_escritos > 249)
                        {
                            break;
                        }
                    }
                    // Group fills the ORGROUP column, and empty slots write group 0.
                    newline += device.Address + "\t " + device.Type + "\t " + device.Local + "\t " + device.Group + "\t \t\t\r\n";
                    pontos_escritos = pontos_escritos + 1;
                }
                newline += "&END\t\t\t\t\t\r\n";
                task_farm.Add(newline);

                if (!string.IsNullOrWhiteSpace(datetime))
                {
                    // Uses the same day/month/year, newline, hour:min:sec layout as the MAXPRO
                    // branch, with the same need for all six fields.
                    string[] datetime2 = datetime.Split('\n');
                    var date = datetime2[0];
                    var time = datetime2[1];
                    newline = "&TimeDate_Write:0000\t\t\t\t\t\r\nYEAR\tMONTH\tDAY\tHOUR\tMIN\tSEC\r\n";
                    newline = newline + date.Split('/')[2] + "\t" + date.Split('/')[1] + "\t" + date.Split('/')[0] + "\t" + time.Split(':')[0] + "\t" + time.Split(':')[1] + "\t" + time.Split(':')[2] + "\t\r\n";
                    newline += "&END\t\t\t\t\t\r\n";
                    task_farm.Add(newline);
                }

                if (!string.IsNullOrWhiteSpace(delay))
                {
                    // The delay text is sent exactly as given, with no check that it is numeric.
                    newline = "&General_Time_Write:0000\t\t\t\t\t\r\nDelay\r\n";
                    newline = newline + delay + "\t\t\t\r\n";
                    newline += "&END\t\t\t\t\t\r\n";
                    task_farm.Add(newline);
                }
                // In this dialect the group commands are followed by the password and class
                // commands. The long-pause tail that DoWork counts from the end of the list
                // therefore ends with the class command.
                if (grupo != null)
                {
                    for (int i = 0; i < grupo.Count(); i++)
                    {
                        if (done.Contains(grupo[i]))
                        {
                            continue;
                        }
                        else
                        {
                            task_farm.Add(grupo[i]);
                            done.Add(grupo[i]);
                        }

                    }
                }
                newline = "";
                if (!string.IsNullOrWhiteSpace(passn1) || !string.IsNullOrWhiteSpace(passn2) || !string.IsNullOrWhiteSpace(passn3))
                {
                    newline = "&Pass_Word_Write:8989\r\nlevel1\tlevel2\tlevel3\t\t\t\r\n";
                    newline = newline + passn1 + "\t" + passn2 + "\t" + passn3 + "\t\r\n" + "&END\t\t\t\r\n";
                    task_farm.Add(newline);

                }
                // "Class A" sends Class A; "Class B" or a blank classe sends Class B.
                if (classe != "Class B" && !string.IsNullOrWhiteSpace(classe))
                {
                    if (classe == "Class A")
                    {
                        newline = "&Class A/Class B_Write:0000\t\t\t\t\t\r\nCLASS A\tCLASS B\t\t\t\t\t\r\n";
                        newline += "1\t0\t\t\t\t\r\n";
                        newline += "&END\t\t\t\t\t\r\n";
                        task_farm.Add(newline);
                    }
                   
                }
                else
                {
                    newline = "&Class A/Class B_Write:0000\t\t\t\t\t\r\nCLASS A\tCLASS B\t\t\t\t\t\r\n";
                    newline += "0\t1\t\t\t\t\r\n";
                    newline += "&END\t\t\t\t\t\r\n";
                    task_farm.Add(newline);

                }
            }            
             // Call the Background Worker Function
            if (!backgroundWorker.IsBusy) backgroundWorker.RunWorkerAsync(task_farm);
            //lê o status das zonas
            BindingList<Device> device_status = new BindingList<Device>();
            
            // This runs right after the send has started. It lists copies of the caller's devices
            // with page-relative numbers, so a device at Local 260 gets Address 10. The list it
            // builds is not used.
            for (int loop = 251; loop <= 500; loop++)
            {
                // Each test scans the whole caller list twice, once to count and once to fetch,
                // for every one of the 750 slots.
                if (devices_original.Where(s => s.Local == loop).Count() >= 1)
                {
                    var device = devices_original.Where(s => s.Local == loop).FirstOrDefault();
                    device_status.Add(CopiaComEndereco(device, loop - 250));
                }
            }
            for (int loop = 501; loop <= 750; loop++)
            {
                if (devices_original.Where(s => s.Local == loop).Count() >= 1)
                {
                    var device = devices_original.Where(s => s.Local == loop).FirstOrDefault();
                    device_status.Add(CopiaComEndereco(device, loop - 500));
                }
            }
            for (int loop = 751; loop <= 1000; loop++)
            {
                if (devices_original.Where(s => s.Local == loop).Count() >= 1)
                {
                    var device = devices_original.Where(s => s.Local == loop).FirstOrDefault();
                    device_status.Add(CopiaComEndereco(device, loop - 750));
                }
            }
            // This clears the duplicate filter so the next SendData call queues every group
            // command again, and val so the next call builds the panel-address command again.
            done.Clear();
            val = 0;

        }

        /// <summary>
        /// Cópia do dispositivo com outro endereço, para o envio não mudar os dispositivos de quem
        /// chama.
        /// </summary>
        static Device CopiaComEndereco(Device device, int endereco)
        {
            // Builds a new Device from the eight listed properties, with only the address
            // replaced.
            return new Device { Address = endereco, Name = device.Name, Type = device.Type, Local = device.Local, Group = device.Group, Central = device.Central, Laco = device.Laco, StatusDispositivo = device.StatusDispositivo };
        }

        public static List<T> removeDuplicates<T>(List<T> list)
        {
            // Keeps one of each value under the default equality of T. For reference types that
            // means one per distinct object unless T overrides Equals.
            return new HashSet<T>(list).ToList();
        }  
        /// <summary>
        /// Lê os logs da central.
        /// </summary>
        /// <param name="name">informa qual log deve ser lido</param>
        internal void SendData(string name)
        {
            String line;
            
            var task_farm = new List<string>();
            //envia o comando para receber os historicos
            if (name == "fogo")
            {
                 // "fogo", "Outros" and "Man" ask for history pages 0000, 0001 and 0002. Any other
                 // name queues no command.
                 line = "&Hostrey_Read:0000\t\t\t\r\nno.\tstring\t\t\t\t\r\n&END\t\t\t\t\t\r\n\t\t\t\t\t\r\n";
                task_farm.Add(line);
            }
            if (name == "Outros")
            {
                line = "&Hostrey_Read:0001\t\t\t\r\nno.\tstring\t\t\t\t\r\n&END\t\t\t\t\t\r\n\t\t\t\t\t\r\n";
                task_farm.Add(line);
            }
            if (name == "Man")
            {
                line = "&Hostrey_Read:0002\t\t\t\r\nno.\tstring\t\t\t\t\r\n&END\t\t\t\t\t\r\n\t\t\t\t\t\r\n";
                task_farm.Add(line);
            }

            // Call the Background Worker Function
            if (!backgroundWorker.IsBusy) backgroundWorker.RunWorkerAsync(task_farm);
            // Set after the worker starts. The reader checks it on each DataReceived event, and
            // DoWork only checks it after its first pause.
            end_historico = "historico";
        }
        #endregion
        #region Metodos_Auxiliares
        public SerialPortState GetPortState()
        {
            // Returns the state last set by connect or disconnect. It is not read back from the
            // port, so it stays CONECTED if the device is unplugged.
            return serialPortState;
        }
        
        #endregion

        private void DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            var port = (SerialPort)sender;
            // Takes whatever bytes have arrived so far, which may be part of a frame or several
            // frames.
            var bytes = port.BytesToRead;
            var buff = new byte[bytes];
            port.Read(buff, 0, bytes);
            if (incoming_data == null)
            {
                // Array.Resize on a null array creates a new one of the given size, so the first
                // chunk simply becomes the buffer.
                Array.Resize<byte>(ref incoming_data, (buff.Length));
                System.Buffer.BlockCopy(buff, 0, incoming_data, 0, buff.Length);
            }
            else
            {
                Array.Resize<byte>(ref incoming_data, (incoming_data.Length + buff.Length));
                // Grows the buffer and copies the new chunk onto its end.
                System.Buffer.BlockCopy(buff, 0, incoming_data, (incoming_data.Length - buff.Length), buff.Length);
            }
            // The tail test below reads four bytes from the end, and a buffer shorter than seven
            // bytes is never split.
            if (incoming_data.Length >= 7)
            { 
                // Only the end of the buffer is tested. If a marker arrives in the middle of a
                // chunk with more bytes after it, nothing is split until some later chunk ends
                // with the marker.
                if (incoming_data[incoming_data.Length - 4] == 0xCC && incoming_data[incoming_data.Length - 3] == 0x33 && incoming_data[incoming_data.Length - 2] == 0xC3 & incoming_data[incoming_data.Length - 1] == 0x3C)
                {
                    byte[] pattern = { 0xCC, 0x33, 0xC3, 0x3C };
                    // Yields the start index of every marker in the buffer, in order.
                    var find = PatternAt(incoming_data, pattern);
                    int[] ints = find.ToArray();
                    for (int j = 0; j < ints.Length; ++j)
                    {
                        if (j == 0)
                        {
                            // Each frame runs from just after the previous marker through its own
                            // marker. With markers at 3 and 10, the first frame is bytes 0 to 6
                            // and the second is bytes 7 to 13.
                            byte[] data = incoming_data.Skip(0).Take(ints[j] + 4).ToArray();
                            
                            data_list.Add(data);
                        }
                        else
                        {
                            byte[] data = incoming_data.Skip(ints[j - 1] + 4).Take(ints[j] - ints[j - 1]).ToArray();
                                data_list.Add(data);
                        }
                    }
                    // The whole buffer is dropped once it has been split, so a later frame starts
                    // from an empty buffer.
                    Array.Resize<byte>(ref incoming_data, 0);
                    incoming_data = null;

                }

            }
        }

        private static IEnumerable<int> PatternAt(byte[] source, byte[] pattern)
        {
            // Tests every start index, so overlapping matches are reported too. Because Skip and
            // Take rescan from the start, the cost grows with the buffer length times itself.
            for (int i = 0; i < source.Length; i++)
            {
                if (source.Skip(i).Take(pattern.Length).SequenceEqual(pattern))
                {
                    yield return i;
                }
            }
        }

        private void port_DataReceived2(object sender, SerialDataReceivedEventArgs e)
        {
            var port = (SerialPort)sender;
            // Outside a history read the bytes are left to DataReceived.
            if (end_historico == null) return;
            // This loops on ReadLine until an "&END" or "SEM INFORMACAO" line arrives. It blocks
            // the serial event thread; if the port closes while waiting, the read ends.
            while (port.IsOpen)
            {
                try
                {
                    // ReadLine waits for the port's NewLine text, which is "\n" by default, and it
                    // waits without limit unless ReadTimeout has been set.
                    inData = port.ReadLine();
                }
                catch
                {
                    // Any read error, including a timeout or a closed port, ends the read without
                    // raising Historico.
                    break;
                }
                Data.Add(inData);
                Console.WriteLine(inData);
                if (inData.Contains("&END"))
                {
                    fim_leitura = "true";
                    // The message box opens on the serial event thread, and the loop stays blocked
                    // until the user closes it.
                    MessageBox.Show("Histórico Carregado.\n Clique no ícone no canto superior direito da tela para atualizar.");
                    if (Historico != null)
                        Historico(this, e);
                    break;
                }
                if(inData.Contains("SEM INFORMACAO"))
                {
                    MessageBox.Show("Histórico Carregado.\n Não há dados deste histórico na central.");
                    if (Historico != null)
                        Historico(this, e);
                    break;
                }
            }
            // Cleared however the loop ended, so later events are ignored by this reader and the
            // next configuration send shows its completion message.
            end_historico = null;


        }
    }

}
