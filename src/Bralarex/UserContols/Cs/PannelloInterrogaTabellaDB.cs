/*
 * Lets a user query one database table into a grid and keep named connection setups in a per-user
 * XML file. The connection fields live in pannelStringaConnessioneDB1, which also holds the Tab
 * object that runs the SELECT built in btnCaricaDati_Click. Disegna copies each result into the
 * grid and raises DatiCaricati. Setups are stored as
 * Configurations/Options[nome]/Option[nome,value] elements: CreazioneFile writes a new file,
 * AggiornamentoFile replaces one Options block, DeleteConfig removes one, and the LeggiFileXml
 * overloads copy a block back into the controls and refill comboConfig. The three path fields are
 * shared state that each configuration method rebuilds before use.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Bralarex.Tabelle;
using ValtaVio.Tabelle;
using Bralarex.UserControls.Cs;

namespace Bralarex.UserContols.Cs
{
    public partial class PannelloInterrogaTabellaDB : UserControl
    {
        /// <summary>
        /// Proprieta' assegnata dall'esterno per caricare i dati nella griglia.
        /// </summary>
        public TabellaBralarex Tab
        {
            // Reading and writing go straight to the connection panel, so the queries and the
            // connection test in this control use whatever Tab the panel holds at that moment.
            get { return pannelStringaConnessioneDB1.Tab; }
            set { pannelStringaConnessioneDB1.Tab = value;}
        }

        /// <summary>
        /// Restituisci il Dataset caricato nella griglia
        /// </summary>
        public DataSet Dst
        {
            // Returns the grid's own dataset; Disegna creates it when it is null, so before the
            // first load this may still return null.
            get { return grigliaBralarex0011.dst; }
        }

        /// <summary>
        /// Contiene la lista dei campi della Tabella .
        /// </summary>
        public String FieldTable
        {
            // The field list text is placed verbatim between SELECT and FROM in
            // btnCaricaDati_Click, and is also saved and restored as the txtFieldList option.
            get { return txtFieldList.Text; }
            set { txtFieldList.Text = value; }
        }

        /// <summary>
        /// Raised by Disegna after each load: true when the copied table has at least one row,
        /// false when it is empty; it is not raised when the query fails or Tab is null.
        /// </summary>
        public event CambiaBoleano DatiCaricati;
        /// <summary>
        /// Path state shared by the configuration methods; each method that uses these fields
        /// rebuilds them from the Personal folder first, so a value left by an earlier call is not
        /// relied on.
        /// </summary>
        private string sMyPath = "";
        private string dirUtente = "";
        private string fileConfigXML = "";
        
        public PannelloInterrogaTabellaDB()
        {
            InitializeComponent();
        }

        private void PannelloInterrogaTabellaDB_Load(object sender, EventArgs e)
        {
            // Columns come from whatever fields the user's SELECT returns, so they are generated
            // from the bound table rather than designed in advance.
            grigliaBralarex0011.AutoGenerateColumns = true;
        }

        private void btnCaricaDati_Click(object sender, EventArgs e)
        {
            // Clears the previous outcome; the input checks use TrimEnd, so a box holding only
            // spaces counts as empty.
            lblMessaggio.Text = "";
            if (pannelStringaConnessioneDB1.ConnectionString.Length > 0 && txtTableName.Text.TrimEnd().Length>0 && txtFieldList.Text.TrimEnd().Length>0)
            {
                // With a null Tab no query runs and the message label stays empty.
                if (Tab != null)
                {
                    String sWhere = "";
                    // Example: fields "ID, Nome", table "Clienti" and where "ID > 5" give "SELECT
                    // ID, Nome FROM Clienti WHERE ID > 5"; an empty where box leaves the clause
                    // out.
                    if (txtWhere.Text.Trim().Length > 0)
                    {
                        sWhere = " WHERE " + txtWhere.Text.TrimEnd();
                    }
                    String query = "SELECT " + txtFieldList.Text + " FROM " + txtTableName.Text + sWhere;
                    // The grid is unbound before the query, so if the query fails it shows nothing
                    // rather than the previous result.
                    RemoveBinding();
                    DataSet ds;
                    try
                    {
                        // Any exception from RicercaDataset is caught and turned into a null
                        // dataset, so a bad query ends with a message in the label that includes
                        // the query text instead of stopping the form.
                        ds = Tab.RicercaDataset(query);
                    }
                    catch
                    {
                        ds = null;
                        lblMessaggio.Text = "errore accesso : " + query;
                    }
                    if (ds != null)
                    {
                        // Only the first table of the returned dataset is shown.
                        Disegna(ds.Tables[0]);
                    }
                    else{
                        lblMessaggio.Text = "dataset nullo : " + query;
                    }
                }
            }
            else
            {
                lblMessaggio.Text = "DATI DI INGRESSO NON VALIDI";
            }
        }

        /// <summary>
        /// Public so callers can clear the grid before changing its data; Disegna and
        /// btnCaricaDati_Click both call it first.
        /// </summary>
        public void RemoveBinding()
        {
            // Per annullare binding griglia agli oggetti dataset
            // dataGridView1.datasource=null non basta va impostato anche datamember=""
            grigliaBralarex0011.DataSource = null;
            grigliaBralarex0011.DataMember = "";
        }

        /// <summary>
        /// Shows a table in the grid by copying it into the grid's dataset, so later changes the
        /// caller makes to dt do not reach the grid, and edits in the grid do not reach dt.
        /// </summary>
        public void Disegna(DataTable dt)
        {
            RemoveBinding();
            // The first call creates the grid's dataset; later calls drop the table at index 0 so
            // the previously shown table is not kept in the dataset next to the new one.
            if (grigliaBralarex0011.dst == null)
            {
                grigliaBralarex0011.dst = new DataSet();
            }
            else
            {
                if (grigliaBralarex0011.dst.Tables[0] != null)
                {
                    grigliaBralarex0011.dst.Tables.RemoveAt(0);
                }
            }
            // Copy takes both the schema and the rows.
            DataTable dtCopy=dt.Copy();
            grigliaBralarex0011.dt = dtCopy;

            // DisegnaDataSet on the grid works from its dt and dst fields, so both are set before
            // this call.
            grigliaBralarex0011.DisegnaDataSet();
            // The event reports whether anything was found: a query matching 0 rows raises
            // DatiCaricati with false, one matching 3 rows raises it with true.
            if (dtCopy.Rows.Count > 0)
            {
                if (DatiCaricati != null)
                {
                    DatiCaricati(this, new CambiaBoleanoEventArgs(true));
                }
            }
            else
            {
                if (DatiCaricati != null)
                {
                    DatiCaricati(this, new CambiaBoleanoEventArgs(false));
                }
            }
        }

        private void BtnTestConnessione_Click(object sender, EventArgs e)
        {
            LblMesaggioTestConnessione.Text = "";
            // The panel's CaricaStringa is called before the length check, so the test works on
            // whatever string that call leaves in ConnectionString.
            pannelStringaConnessioneDB1.CaricaStringa() ;
            if (pannelStringaConnessioneDB1.ConnectionString.Length > 0)
            {
                if (Tab != null)
                {

                    // ConnessioneOK on Tab decides the result; on failure the label shows Tab's
                    // ToString text after ERROR.
                    if (Tab.ConnessioneOK())
                    {
                        LblMesaggioTestConnessione.Text = "OK";
                    }
                    else
                    {
                        LblMesaggioTestConnessione.Text = "ERROR " + Tab.ToString();
                    }

                }
                else
                {
                    LblMesaggioTestConnessione.Text = "TAB NULL";
                }
            }
            else
            {
                LblMesaggioTestConnessione.Text = "DATI DI INGRESSO NON VALIDI";
            }
        }

        /// <summary>
        /// Turns editing of saved setups on or off: the save and delete buttons, the connection
        /// panel through its Stato method and the table and field boxes all take the same value,
        /// while txtWhere and comboConfig are left as they are.
        /// </summary>
        public void ConsentiUpgradeConfig(Boolean value)
        {
            btnSaveConfig.Enabled = value;
            btnDelConfig.Enabled = value;
            pannelStringaConnessioneDB1.Stato(value);
            txtFieldList.Enabled = value;
            txtTableName.Enabled = value;
        }
        
        /// <summary>
        /// Prepares the per-user setup file and loads its Default block. Example: for a control
        /// whose Name is pannello1 the file is &lt;Personal&gt;\Bralarex\Ambiente\pannello1.xml,
        /// and both folders are created when missing.
        /// </summary>
        public void CaricaConfigurazioni()
        {
            if (this != null)
            {
                // Crea un file XML per la memorizzazione delle impostazioni di configurazione della form
                dirUtente = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                sMyPath = Path.Combine(dirUtente, "Bralarex");
            
                if (!(Directory.Exists(sMyPath)))
                {
                    Directory.CreateDirectory(sMyPath);
                }
            
                sMyPath = Path.Combine(sMyPath, "Ambiente");
            
                if (!(Directory.Exists(sMyPath)))
                {
                    Directory.CreateDirectory(sMyPath);
                }

                fileConfigXML = Path.Combine(sMyPath, this.Name + ".xml");
            
                try
                {
                    // A missing file is created with a Default block holding the current control
                    // values; errors while creating it are ignored, and LeggiFileXml then reports
                    // any load failure in a message box.
                    if (!(File.Exists(fileConfigXML)))
                    {
                        CreazioneFile(fileConfigXML, "Default");
                    }
                }
                catch
                {
                
                }
            
                // Reads Default, fills comboConfig with every block name and selects Default.
                LeggiFileXml(fileConfigXML);
            }
        
        }
        
        /// <summary>
        /// Applies the block chosen in the combo. Passing false for both flags keeps this read from
        /// resetting comboConfig's data source and selection, which would undo the choice the user
        /// just made and could fire this handler again.
        /// </summary>
        private void comboConfig_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this != null)
            {
                dirUtente = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                sMyPath = Path.Combine(dirUtente, "Bralarex");
                sMyPath = Path.Combine(sMyPath, "Ambiente");
                fileConfigXML = Path.Combine(sMyPath, this.Name + ".xml");
                LeggiFileXml(fileConfigXML, comboConfig.Text, false, false);
            }
        }

        /// <summary>
        /// Deletes the block named in the combo, then reloads Default with the list rebuilt, so the
        /// removed name drops out of comboConfig and Default becomes selected.
        /// </summary>
        private void btnDeleteConfig_Click(object sender, EventArgs e)
        {
            dirUtente = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            sMyPath = Path.Combine(dirUtente, "Bralarex");
            sMyPath = Path.Combine(sMyPath, "Ambiente");
            fileConfigXML = Path.Combine(sMyPath, this.Name + ".xml");
            
            DeleteConfig(fileConfigXML, comboConfig.Text);
            LeggiFileXml(fileConfigXML, "Default", true, false);
        }

        /// <summary>
        /// Removes every Options element whose nome equals configName and rewrites the file. A
        /// block named Default is never removed, so the file keeps the block that
        /// CaricaConfigurazioni and btnDeleteConfig_Click read back. Any error, such as a missing
        /// file or an Options element without nome, is swallowed without a message.
        /// </summary>
        private void DeleteConfig(String name, String configName)
        {
            if (configName != "Default")
            {
                try
                {
                    

                    XmlDocument myxml = new XmlDocument();
                    myxml.XmlResolver = null;
                    myxml.Load(name);

                    // Selezioni i nodi delle opzioni
                    XmlNodeList mynodelist = myxml.SelectNodes("//Options");


                    // Scorri i nodi passando da un nodo all'altro
                    if (mynodelist.Count > 0)
                    {
                        // Scorri i nodi passando da un nodo all'altro
                        foreach (XmlNode nodes in mynodelist)
                        {

                            // Names are compared exactly, case included, and the //Options query
                            // finds such elements at any depth.
                            if (nodes.Attributes["nome"].Value.ToString() == configName)
                            {
                                // Elimina il nodo "Options" .
                                nodes.ParentNode.RemoveChild(nodes);
                            }
                        }

                    }
                    else
                    {
                    }

                    // Whitespace is kept as loaded, and the file is rewritten in UTF-16
                    // (Encoding.Unicode) at the same path.
                    myxml.PreserveWhitespace = true;

                    XmlTextWriter fileout = new XmlTextWriter(name, System.Text.Encoding.Unicode);


                    myxml.WriteTo(fileout);
                    fileout.Close();
                }
                catch
                {
                
                }
            }
 
        }

        /// <summary>
        /// Writes a new file with a single Options block named configName, holding the connection
        /// fields, the protected password and the table and field boxes. The nome strings written
        /// here are the keys LeggiFileXml compares against, so they must stay equal to those and to
        /// the ones AggiornamentoFile writes; txtTableName and txtFieldList must also equal the
        /// TextBox control names.
        /// </summary>
        private void CreazioneFile(String name, String configName)
        {
            // A null encoding makes XmlTextWriter write UTF-8; the other writers here use UTF-16,
            // and XmlDocument.Load reads either.
            XmlTextWriter fileout = new XmlTextWriter(name, null);

            fileout.Formatting = Formatting.Indented;
            fileout.WriteStartDocument(false);

            // The header comment holds the creation date; it sits before the root element, so the
            // loops over the root's children never meet it.
            fileout.WriteComment(DateTime.Now.Date.ToString());
            fileout.WriteStartElement("Configurations");

            fileout.WriteStartElement("Options");
            fileout.WriteStartAttribute("nome");
            fileout.WriteString(configName);
            fileout.WriteEndAttribute();

            fileout.WriteStartElement("Option", null);
            fileout.WriteStartAttribute("nome");
            fileout.WriteString("this.pannelStringaConnessioneDB1.TipoDatabase");
            fileout.WriteEndAttribute();
            fileout.WriteStartAttribute("value");
            fileout.WriteString(pannelStringaConnessioneDB1.TipoDatabase.ToString());
            fileout.WriteEndAttribute();
            fileout.WriteEndElement();

            fileout.WriteStartElement("Option", null);
            fileout.WriteStartAttribute("nome");
            fileout.WriteString("this.pannelStringaConnessioneDB1.DriveDatabase");
            fileout.WriteEndAttribute();
            fileout.WriteStartAttribute("value");
            fileout.WriteString(pannelStringaConnessioneDB1.DriveDatabase.ToString());
            fileout.WriteEndAttribute();
            fileout.WriteEndElement();

            fileout.WriteStartElement("Option", null);
            fileout.WriteStartAttribute("nome");
            fileout.WriteString("this.pannelStringaConnessioneDB1.ServerName");
            fileout.WriteEndAttribute();
            fileout.WriteStartAttribute("value");
            fileout.WriteString(pannelStringaConnessioneDB1.ServerName.ToString());
            fileout.WriteEndAttribute();
            fileout.WriteEndElement();

            fileout.WriteStartElement("Option", null);
            fileout.WriteStartAttribute("nome");
            fileout.WriteString("this.pannelStringaConnessioneDB1.DatabaseName");
            fileout.WriteEndAttribute();
            fileout.WriteStartAttribute("value");
            fileout.WriteString(pannelStringaConnessioneDB1.DatabaseName.ToString());
            fileout.WriteEndAttribute();
            fileout.WriteEndElement();

            fileout.WriteStartElement("Option", null);
            fileout.WriteStartAttribute("nome");
            fileout.WriteString("this.pannelStringaConnessioneDB1.UserName");
            fileout.WriteEndAttribute();
            fileout.WriteStartAttribute("value");
            fileout.WriteString(pannelStringaConnessioneDB1.UserName.ToString());
            fileout.WriteEndAttribute();
            fileout.WriteEndElement();

            fileout.WriteStartElement("Option", null);
            fileout.WriteStartAttribute("nome");
            fileout.WriteString("this.pannelStringaConnessioneDB1.Pwd");
            fileout.WriteEndAttribute();
            fileout.WriteStartAttribute("value");
            // Only the protected form of the password is written; LeggiPwd turns it back when the
            // block is read.
            fileout.WriteString(ProteggiPwd(pannelStringaConnessioneDB1.Pwd.ToString()));
            fileout.WriteEndAttribute();
            fileout.WriteEndElement();
            
            fileout.WriteStartElement("Option", null);
            fileout.WriteStartAttribute("nome");
            fileout.WriteString("txtTableName");
            fileout.WriteEndAttribute();
            fileout.WriteStartAttribute("value");
            fileout.WriteString(txtTableName.Text.ToString());
            fileout.WriteEndAttribute();
            fileout.WriteEndElement();

            fileout.WriteStartElement("Option", null);
            fileout.WriteStartAttribute("nome");
            fileout.WriteString("txtFieldList");
            fileout.WriteEndAttribute();
            fileout.WriteStartAttribute("value");
            fileout.WriteString(txtFieldList.Text.ToString());
            fileout.WriteEndAttribute();
            fileout.WriteEndElement();


            // These close Options and then the Configurations root.
            fileout.WriteEndElement();
            fileout.WriteEndElement();
            fileout.Flush();
            fileout.Close();
        }
        
        /// <summary>
        /// Creates the file with its single block named Default.
        /// </summary>
        private void CreazioneFile(String name)
        {
            CreazioneFile(name, "Default");
        }

        /// <summary>
        /// Saves the current control values under configName: any Options block with that name is
        /// removed, then a fresh one is appended at the end of the root, so saving over an existing
        /// name moves it to the end of comboConfig's list. Errors are only written to the console,
        /// and the caller goes on to read the file anyway.
        /// </summary>
        private void AggiornamentoFile(String name, String configName)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(name);

                // Selezioni i nodi delle opzioni
                XmlNodeList nodeList = xmlDoc.SelectNodes("//Options");

                // Scorri i nodi passando da un nodo all'altro
                if (nodeList.Count > 0)
                {
                    // Scorri i nodi passando da un nodo all'altro
                    foreach (XmlNode nodes in nodeList)
                    {

                        if (nodes.Attributes["nome"].Value.ToString() == configName)
                        {
                            // Elimina il nodo "Options" .
                            nodes.ParentNode.RemoveChild(nodes);
                        }
                    }

                }
                else
                {
                }

                // Creiamo un elemento "Options" sotto "Configurations":
                XmlElement PlayerNode = xmlDoc.CreateElement("Options");

                // Creiamo un attributo "nome" per l'elemento "Options":
                XmlAttribute xmlAttrib = xmlDoc.CreateAttribute("nome");
                xmlAttrib.Value = configName;
                PlayerNode.Attributes.Append(xmlAttrib);

                // Creiamo un elemento "Option" sotto "Options":
                PlayerNode.AppendChild(CreaNodo(xmlDoc, "this.pannelStringaConnessioneDB1.TipoDatabase", pannelStringaConnessioneDB1.TipoDatabase.ToString()));

                // Creiamo un elemento "Option" sotto "Options":
                PlayerNode.AppendChild(CreaNodo(xmlDoc, "this.pannelStringaConnessioneDB1.DriveDatabase", pannelStringaConnessioneDB1.DriveDatabase.ToString()));

                // Creiamo un elemento "Option" sotto "Options":
                PlayerNode.AppendChild(CreaNodo(xmlDoc, "this.pannelStringaConnessioneDB1.ServerName", pannelStringaConnessioneDB1.ServerName.ToString()));

                // Creiamo un elemento "Option" sotto "Options":
                PlayerNode.AppendChild(CreaNodo(xmlDoc, "this.pannelStringaConnessioneDB1.DatabaseName", pannelStringaConnessioneDB1.DatabaseName.ToString()));

                // Creiamo un elemento "Option" sotto "Options":
                PlayerNode.AppendChild(CreaNodo(xmlDoc, "this.pannelStringaConnessioneDB1.UserName", pannelStringaConnessioneDB1.UserName.ToString()));

                // Creiamo un elemento "Option" sotto "Options":
                PlayerNode.AppendChild(CreaNodo(xmlDoc, "this.pannelStringaConnessioneDB1.Pwd", ProteggiPwd(pannelStringaConnessioneDB1.Pwd.ToString())));


                // Creiamo un elemento "Option" sotto "Options":
                PlayerNode.AppendChild(CreaNodo(xmlDoc, "txtTableName", txtTableName.Text.ToString()));

                // Creiamo un elemento "Option" sotto "Options":
                PlayerNode.AppendChild(CreaNodo(xmlDoc, "txtFieldList", txtFieldList.Text.ToString()));


                // Aggiungi il nodo al documento e salva
                xmlDoc.DocumentElement.AppendChild(PlayerNode);
                
                // Written as in DeleteConfig: whitespace kept and UTF-16 at the same path.
                xmlDoc.PreserveWhitespace = true;
                XmlTextWriter fileout = new XmlTextWriter(name, System.Text.Encoding.Unicode);
                xmlDoc.WriteTo(fileout);
                fileout.Close();
            }
            catch (XmlException ex)
            {
                Console.WriteLine("{0}", ex.Message);
            }
            catch (Exception ex)
            {
                Console.WriteLine("{0}", ex.Message);
            }
        }

        /// <summary>
        /// Builds one Option element with nome and value attributes, the same shape CreazioneFile
        /// writes by hand, so blocks from either writer read back the same way.
        /// </summary>
        private XmlNode CreaNodo(XmlDocument doc, string nome, string valore)
        {
            XmlNode node1 = doc.CreateNode(XmlNodeType.Element, "Option", "");
            XmlAttribute xmlAttrib = doc.CreateAttribute("nome");
            xmlAttrib.Value = nome;
            node1.Attributes.Append(xmlAttrib);
            XmlAttribute xmlAttrib1 = doc.CreateAttribute("value");
            xmlAttrib1.Value = valore;
            node1.Attributes.Append(xmlAttrib1);
            return node1;
        }

        /// <summary>
        /// The password goes into the setup file protected for the current user (DPAPI), as Base64.
        /// </summary>
        private static string ProteggiPwd(string pwd)
        {
            // The UTF-8 bytes are protected with no extra entropy in the current user's scope, so
            // turning the value back needs the same Windows user account.
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(pwd), null, DataProtectionScope.CurrentUser));
        }

        /// <summary>
        /// A value that does not unprotect, as in setups saved with the plain password, is read as written.
        /// </summary>
        private static string LeggiPwd(string valore)
        {
            try
            {
                // A value that is not Base64 throws FormatException, and data protected under
                // another account throws CryptographicException; both land in the catch below.
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(valore), null, DataProtectionScope.CurrentUser));
            }
            catch
            {
                return valore;
            }
        }

        private void btnSaveConfig_Click(object sender, EventArgs e)
        {
            // The file is named after this control, like the files the other configuration methods
            // use.
            SalvaConfig(this.Name);
        }
        
        /// <summary>
        /// Saves under the name typed or chosen in comboConfig; a blank combo does nothing.
        /// </summary>
        public void SalvaConfig(string name)
        {
            if (comboConfig.Text.ToString().Trim().Length > 0)
            {
                dirUtente = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                sMyPath = Path.Combine(dirUtente,"Bralarex");
                
                if (!(Directory.Exists(sMyPath)))
                {
                    Directory.CreateDirectory(sMyPath);
                }
                
                sMyPath = Path.Combine(sMyPath , "Ambiente");
                
                if (!(Directory.Exists(sMyPath)))
                {
                    Directory.CreateDirectory(sMyPath);
                }
                
                fileConfigXML = Path.Combine(sMyPath, name + ".xml"); 

                // Example: with no file and combo text Prova, the file is created with a Default
                // block and then a Prova block, both holding the same current values; with combo
                // text Default only the first step runs.
                if (!(File.Exists(fileConfigXML)))
                {
                    CreazioneFile(fileConfigXML, "Default");
                    if (comboConfig.Text != "Default")
                    {
                        AggiornamentoFile(fileConfigXML, comboConfig.Text.ToString());
                    }
                }
                else
                {
                    // An existing file is changed only after the user confirms; answering No
                    // writes nothing, but the file is still read again below.
                    String msg = "Sei sicuro di volere sovrascrivere la configurazione esistente?";
                    DialogResult res = MessageBox.Show(msg, "Conferma Salvtaggio nuova configurazione di import", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (res == DialogResult.Yes)
                    {
                        AggiornamentoFile(fileConfigXML, comboConfig.Text.ToString());
                    }
                }
                    // Reading again refills comboConfig so a newly saved name appears, and selects
                    // it.
                    LeggiFileXml(fileConfigXML, comboConfig.Text);
                
            }
        }
        
        /// <summary>
        /// Loads the Default block only when the file already exists; unlike CaricaConfigurazioni
        /// it does not create the file, though it does create the folders.
        /// </summary>
        public void LeggiFileXml()
        {
            if (this != null)
            {
                // Crea le cartelle per la memorizzazione delle impostazioni di configurazione della form
                dirUtente = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                sMyPath = Path.Combine(dirUtente, "Bralarex");
                

                if (!(Directory.Exists(sMyPath)))
                {
                    Directory.CreateDirectory(sMyPath);
                }

                sMyPath = Path.Combine(sMyPath, "Ambiente");

                if (!(Directory.Exists(sMyPath)))
                {
                    Directory.CreateDirectory(sMyPath);
                }

                fileConfigXML = Path.Combine(sMyPath,this.Name + ".xml"); 

                try
                {
                    if (File.Exists(fileConfigXML))
                    {
                        LeggiFileXml(fileConfigXML);
                    }
                }
                catch
                {
                }
             
            }
        }
        
        /// <summary>
        /// These overloads fill in defaults: config Default, caricaConfig true, selezionaConfig
        /// true.
        /// </summary>
        public void LeggiFileXml(string name)
        {
            LeggiFileXml(name, "Default");
        }
        public void LeggiFileXml(string name, string config)
        {
            LeggiFileXml(name, config, true);
        }

        public void LeggiFileXml(string name, string config, bool caricaConfig)
        {
            LeggiFileXml(name, config, caricaConfig, true);
        }

        /// <summary>
        /// Copies one named block into the controls and, if asked, refills comboConfig. If loading
        /// fails, the message is shown, the document has no root and the method returns without
        /// changing any control.
        /// </summary>
        public void LeggiFileXml(string name, string config, bool caricaConfig, bool selezionaConfig)
        {
            Boolean trovato = false;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            try
            {
                xmlDoc.Load(name);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            //Selezionare l'elemento Root
            XmlElement root = xmlDoc.DocumentElement;
            if (root == null)
            {
                return;
            }

            //Selezionare i nodi figli
            foreach (XmlNode childrenNode in root.ChildNodes)
            {
                // Only the first Options block whose nome equals config is applied; if none
                // matches, the controls keep their values, but the list can still be rebuilt
                // below.
                if (childrenNode.Attributes["nome"].Value == config)
                {
                    foreach (XmlNode nodes in childrenNode.ChildNodes)
                    {
                        trovato = false;
                        // Each Option is matched by control Name against the TextBoxes placed
                        // directly in tableLayoutPanel1, which is how txtTableName and
                        // txtFieldList come back; the test is on the exact full type name, so a
                        // TextBox subclass is not matched.
                        foreach (Control ctrl in tableLayoutPanel1.Controls)
                        {
                            if (ctrl.GetType().ToString() == "System.Windows.Forms.TextBox")
                            {
                                if (nodes.Attributes["nome"].Value == ctrl.Name)
                                {
                                    ((TextBox)ctrl).Text = Convert.ToString(nodes.Attributes["value"].Value);
                                    trovato = true;
                                    break;
                                }
                            }
                        }
                        
                       // Connection fields are matched by the literal keys written by
                       // CreazioneFile and CreaNodo; an Option with any other key is ignored.
                       if (nodes.Attributes["nome"].Value == "this.pannelStringaConnessioneDB1.TipoDatabase")
                       {
                           pannelStringaConnessioneDB1.TipoDatabase = nodes.Attributes["value"].Value.ToString();
                       }
                       if (nodes.Attributes["nome"].Value == "this.pannelStringaConnessioneDB1.DriveDatabase")
                       {
                           pannelStringaConnessioneDB1.DriveDatabase = nodes.Attributes["value"].Value.ToString();
                       }
                       if (nodes.Attributes["nome"].Value == "this.pannelStringaConnessioneDB1.ServerName")
                       {
                           pannelStringaConnessioneDB1.ServerName = nodes.Attributes["value"].Value.ToString();
                       }
                       if (nodes.Attributes["nome"].Value == "this.pannelStringaConnessioneDB1.DatabaseName")
                       {
                           pannelStringaConnessioneDB1.DatabaseName = nodes.Attributes["value"].Value.ToString();
                       }
                       if (nodes.Attributes["nome"].Value == "this.pannelStringaConnessioneDB1.UserName")
                       {
                           pannelStringaConnessioneDB1.UserName = nodes.Attributes["value"].Value.ToString();
                           
                       }
                       if (nodes.Attributes["nome"].Value == "this.pannelStringaConnessioneDB1.Pwd")
                       {
                           // The password passes through LeggiPwd, so both protected and plain
                           // stored values reach the panel as plain text.
                           pannelStringaConnessioneDB1.Pwd = LeggiPwd(nodes.Attributes["value"].Value.ToString());
                       }

                    }
                    break;
                }
            }
            
            // The combo is rebuilt from a one-column table holding every block name in file order,
            // with the same column for display and value so SelectedValue can be set by name.
            if (caricaConfig)
            {
                
                DataTable LocalDataTable = new DataTable();
                DataColumn Column;
                Column = new DataColumn();
                Column.ColumnName = "Descrizione";
                Column.DataType = Type.GetType("System.String");
                LocalDataTable.Columns.Add(Column);

                DataRow LocalDataRow;
                foreach (XmlNode childrenNode in root.ChildNodes)
                {
                    LocalDataRow = LocalDataTable.NewRow();
                    LocalDataRow[0] = childrenNode.Attributes["nome"].Value.ToString();
                    LocalDataTable.Rows.Add(LocalDataRow);
                }

                comboConfig.DataSource = LocalDataTable;
                comboConfig.DisplayMember = "Descrizione";
                comboConfig.ValueMember = "Descrizione";
                if (selezionaConfig)
                {
                    // Selects the block just read, by its name in the Descrizione column.
                    comboConfig.SelectedValue = config;
                }
            }
        }

        private void btnStringa_Click(object sender, EventArgs e)
        {
            // Lets the user call the panel's CaricaStringa on its own; the connection test makes
            // the same call before checking the string.
            pannelStringaConnessioneDB1.CaricaStringa();
        }

    }
}
