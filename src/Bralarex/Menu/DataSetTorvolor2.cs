/*
 * Builds an in-memory menu tree as a DataSet whose table MENUMEKERP holds one row per menu entry:
 * id, parent id, parent name, caption, the assembly and class it opens, two image indexes, and
 * integer VEDI and LITE flags. The parameterless constructor creates the table, then each Riempie
 * method appends a fixed block of rows, with each group row added before its children. The other
 * constructors build the same tree, store a user id, a company id and a policy object, and then
 * call FiltraMenu. FiltraMenu joins the rows to a permission table fetched for that user and
 * company and sets VEDI on every row. It then applies the module flags and finally the light
 * edition rule, in that order.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Data.SqlClient;

using ValtaVio.Tabelle;

namespace Bralarex.Menu
{
	/// <summary>
	/// Summary description for DataSetTorvolor2.
	/// </summary>
	public class DataSetTorvolor2 : DataSet
	{
		/// <summary>
		/// Source of the permission table read in FiltraMenu. It stays null when the parameterless
		/// constructor is used, so FiltraMenu must not run on such an instance.
		/// </summary>
		ValtaVio.Tabelle.TabellaUtentiPolicy policy = null;

		/// <summary>
		/// User id passed to the permission lookup; the module rules in FiltraMenu also branch on
		/// it (above 10, or equal to 3).
		/// </summary>
		int idutente = 0;
		/// <summary>
		/// Company id passed to the permission lookup alongside idutente; FiltraMenu uses it for
		/// nothing else.
		/// </summary>
		int idditta = 0;

		/// <summary>
		/// Produces the unfiltered tree: every row keeps the VEDI default of 0 because no code path
		/// here sets it.
		/// </summary>
		public DataSetTorvolor2()
		{
			// Must run before any Riempie call, since AddRigaMenu writes into Tables[0] and this
			// is where that table is created.
			CreaDataTable();
			// Each block starts at its own fixed base id (10, 30, 50 … 390) and counts up by one,
			// so ids stay unique only while every block ends below the next block's base. Rows are
			// stored in call order.
			RiempieConfig();
			RiempieProdotti();
			RiempieClienti();
			RiempieFornitori();
			RiempieMagazzino();
			RiempieProduzione();
			RiempieTempi();
			RiempieMRP();
			RiempieContabGen();
			RiempieContabFinanziaria();
			RiempieContabAnalitica();
			RiempieTabelle();
			RiempieCommesse();
			RiempieDatabase();
			RiempiePDM();
			RiempieStrumenti();
			RiempiePersonali();
			RiempieCRM();
			RiempieQuality();
			RiempiePresenze();
			RiempieAutodemolizione();
		}

		/// <summary>
		/// Convenience overload: the torvolor and produzione flags are on, p22, p20, crm and quality
		/// are off, and the light edition is off.
		/// </summary>
		public DataSetTorvolor2(int utente, int ditta, ValtaVio.Tabelle.DatabaseBralarex DatabaseBralarex2)
			: this(utente, ditta, DatabaseBralarex2, true, false, false, false, false, true)
		{
		}

		/// <summary>
		/// Forwards all module flags unchanged and fixes the light edition flag to false.
		/// </summary>
		public DataSetTorvolor2(int utente, int ditta, ValtaVio.Tabelle.DatabaseBralarex DatabaseBralarex2, bool torvolor, bool p22, bool p20, bool crm, bool quality, bool produzione)
			: this(utente, ditta, DatabaseBralarex2, torvolor, p22, p20, crm, quality, produzione, false)
		{
		}

		/// <summary>
		/// The chained this() call builds and fills MENUMEKERP first, so every row already exists
		/// when FiltraMenu walks the table.
		/// </summary>
		public DataSetTorvolor2(int utente, int ditta, ValtaVio.Tabelle.DatabaseBralarex DatabaseBralarex2, bool torvolor, bool p22, bool p20, bool crm, bool quality, bool produzione, bool lite)
			: this()
		{
			// Assigned here rather than in the parameterless constructor, so only the filtering
			// constructors ever have a policy object.
			policy = new ValtaVio.Tabelle.TabellaUtentiPolicy(DatabaseBralarex2);
			idutente = utente;
			idditta = ditta;
			// idutente and idditta are set on the two lines above because FiltraMenu reads them
			// for the lookup and the user-id rules.
			FiltraMenu(torvolor, p22, p20, crm, quality, produzione, lite);
		}

		/// <summary>
		/// Forwards to the seven-argument overload with the light flag off.
		/// </summary>
		private void FiltraMenu(bool torvolor, bool p22, bool p20, bool crm, bool quality, bool produzione)
		{
			FiltraMenu(torvolor, p22, p20, crm, quality, produzione, false);
		}

		/// <summary>
		/// Each row's final VEDI is settled in four steps: permission lookup, then the module rules
		/// (which only ever set 0), then the light rule, which overwrites every row when light is
		/// true.
		/// </summary>
		private void FiltraMenu(bool torvolor, bool p22, bool p20, bool crm, bool quality, bool produzione, bool light)
		{
			// In the light edition the optional modules count as absent, so their rules below fire
			// for qualifying user ids before the light block replaces the result.
			if(light)
			{
				p22 = false;
				p20 = false;
				crm = false;
				quality = false;
				produzione = false;
			}

			//Recupero il menu da admin
			DataTable tabtemp = policy.RicercaDataTable(idutente, idditta, "M", false);

			// When the lookup returns null or no rows, nothing below runs: no user table or
			// relation is added, and every row keeps its VEDI default of 0, even when light is
			// set.
			if(tabtemp != null && tabtemp.Rows.Count > 0)
			{
				// A DataTable can belong to only one DataSet, so the returned table is copied
				// before being added here; renaming the copy leaves the original unchanged.
				DataTable tabella = tabtemp.Copy();
				// The fixed name is what the relation below looks up; a second FiltraMenu call on
				// the same instance would fail because the name is already taken.
				tabella.TableName = "MENUMEKERP_USER";
				this.Tables.Add(tabella);
				
				DataRelation rele; 
				DataColumn[] key = new DataColumn[2];
				DataColumn[] refKey = new DataColumn[2];

				// Rows are paired on two columns: a menu row's NAME and PARENTNAME must equal a
				// permission row's MENU and DESCRIZIONE. Matching by caption and parent caption
				// keeps entries with the same caption under different parents apart. Parent and
				// child columns must exist and have the same type (string here), or the relation
				// cannot be built.
				key[0] = this.Tables["MENUMEKERP"].Columns["NAME"];
				refKey[0] = this.Tables["MENUMEKERP_USER"].Columns["MENU"];
				key[1] = this.Tables["MENUMEKERP"].Columns["PARENTNAME"];
				refKey[1] = this.Tables["MENUMEKERP_USER"].Columns["DESCRIZIONE"];

				// createConstraints is false, so no unique key is forced on NAME plus PARENTNAME.
				// That matters because the pair repeats: "Importazione Dati" under "Database" is
				// added twice, and so are "Etichetta Azienda" and "QR Code" with parent name
				// "Marketing".
				rele = new DataRelation("RELAZIONEMENU", key, refKey, false);
				this.Relations.Add(rele);

				DataRow[] retvals;
				
				// Every menu row is visited once and its VEDI is always overwritten, so the value
				// depends only on this pass and not on what CreaDataTable set.
				foreach(DataRow rigamenu in this.Tables["MENUMEKERP"].Rows)
				{
					// Returns all permission rows whose MENU and DESCRIZIONE match this row;
					// duplicate menu rows with the same pair get the same result.
					retvals = rigamenu.GetChildRows("RELAZIONEMENU");

					if(retvals.Length > 0)
					{
						// Only the first matching permission row counts. Any VEDI above 0 becomes
						// 1, so a permission value of 2 yields 1 and 0 or a negative value yields
						// 0. A DBNull VEDI in that row makes Convert.ToInt32 throw.
						if(Convert.ToInt32(retvals[0]["VEDI"]) > 0)
						{
							rigamenu["VEDI"] = 1;
						}
						else
						{
							rigamenu["VEDI"] = 0;
						}
					}
					else
					{
						// A menu row with no permission row at all is set to 0, so the permission
						// table must list an entry for it to be shown.
						rigamenu["VEDI"] = 0;
					}

					#region Filtro Menu
					// Module rules apply to user ids above 10 and to user id 3. Ids 0 to 2 and 4
					// to 10 see whatever their permissions allow. This block runs only when P22 is
					// present without Torvolor.
					if(((Convert.ToInt32(idutente) > 10 || Convert.ToInt32(idutente) == 3) && torvolor == false) && p22)
					{
						//Filtro menu per clienti che non hanno acquistato Torvolor
						if(rigamenu["PARENTNAME"].ToString() == "" && rigamenu["CAPTION"].ToString() == "Prodotti")
						{
							// An empty PARENTNAME marks a top-level header, because headers are
							// added with no parent name. Setting a header to 0 leaves the VEDI of
							// the rows under it as it is. The three-argument constructor passes
							// torvolor as true, so these rules never run through it.
							rigamenu["VEDI"] = 0;
						}
						if(rigamenu["PARENTNAME"].ToString() == "" && rigamenu["CAPTION"].ToString() == "Fornitori")
						{
							rigamenu["VEDI"] = 0;
						}
						if(rigamenu["PARENTNAME"].ToString() == "" && rigamenu["CAPTION"].ToString() == "Magazzino")
						{
							rigamenu["VEDI"] = 0;
						}
						if(rigamenu["PARENTNAME"].ToString() == "" && rigamenu["CAPTION"].ToString() == "MRP")
						{
							rigamenu["VEDI"] = 0;
						}
						if(rigamenu["PARENTNAME"].ToString() == "" && rigamenu["CAPTION"].ToString() == "Contab.Generale")
						{
							rigamenu["VEDI"] = 0;
						}
						if(rigamenu["PARENTNAME"].ToString() == "" && rigamenu["CAPTION"].ToString() == "Contab.Finanziaria")
						{
							rigamenu["VEDI"] = 0;
						}
						if(rigamenu["PARENTNAME"].ToString() == "" && rigamenu["CAPTION"].ToString() == "Contab.Analitica")
						{
							rigamenu["VEDI"] = 0;
						}
						if(rigamenu["PARENTNAME"].ToString() == "" && rigamenu["CAPTION"].ToString() == "Tabelle")
						{
							rigamenu["VEDI"] = 0;
						}
						if(rigamenu["PARENTNAME"].ToString() == "" && rigamenu["CAPTION"].ToString() == "Commesse")
						{
							rigamenu["VEDI"] = 0;
						}
						if(rigamenu["PARENTNAME"].ToString() == "" && rigamenu["CAPTION"].ToString() == "Database")
						{
							rigamenu["VEDI"] = 0;
						}

						// Sub-entries are matched on parent caption plus caption. For example,
						// "Ordini Clienti" (id 52) is hit only because its PARENTNAME is
						// "Clienti".
						if(rigamenu["PARENTNAME"].ToString() == "Clienti" && rigamenu["CAPTION"].ToString() == "Ordini Clienti")
						{
							rigamenu["VEDI"] = 0;
						}
						if(rigamenu["PARENTNAME"].ToString() == "Clienti" && rigamenu["CAPTION"].ToString() == "Portafoglio")
						{
							rigamenu["VEDI"] = 0;
						}
						if(rigamenu["PARENTNAME"].ToString() == "Clienti" && rigamenu["CAPTION"].ToString() == "Evasione/Consegna")
						{
							rigamenu["VEDI"] = 0;
						}

						// These match the items of the "Analisi e Statistiche" sub-group in the
						// Clienti block (ids 61 and 62). "Statistiche Preventivi Clienti" (id 63)
						// is left alone.
						if(rigamenu["PARENTNAME"].ToString() == "Analisi e Statistiche" && rigamenu["CAPTION"].ToString() == "Analisi Preventivo/Consuntivo")
						{
							rigamenu["VEDI"] = 0;
						}
						if(rigamenu["PARENTNAME"].ToString() == "Analisi e Statistiche" && rigamenu["CAPTION"].ToString() == "Statistiche Vendita")
						{
							rigamenu["VEDI"] = 0;
						}
						// Only the "Commercio" and "Servizi" group rows are set to 0 here; the
						// items added under them keep the value the permission step gave them.
						if(rigamenu["PARENTNAME"].ToString() == "Verticali" && rigamenu["CAPTION"].ToString() == "Commercio")
						{
							rigamenu["VEDI"] = 0;
						}
						if(rigamenu["PARENTNAME"].ToString() == "Verticali" && rigamenu["CAPTION"].ToString() == "Servizi")
						{
							rigamenu["VEDI"] = 0;
						}
						// Matches one item of the "Meccanica" group in RiempiePersonali; the other
						// Meccanica items are untouched.
						if(rigamenu["PARENTNAME"].ToString() == "Meccanica" && rigamenu["CAPTION"].ToString() == "Scalarita IMA")
						{
							rigamenu["VEDI"] = 0;
						}
						
					}

					//Utenti 
					if(Convert.ToInt32(idutente) > 10 && p22 == false)
					{
						// Unlike the blocks that follow, this condition does not include user id
						// 3. With p22 false, user 3 keeps the permission result for these two
						// rows, while user 11 gets 0.
						if(rigamenu["PARENTNAME"].ToString() == "Clienti" && rigamenu["CAPTION"].ToString() == "Preventivi Clienti P22")
						{
							rigamenu["VEDI"] = 0;
						}
						// Targets the "P22" group row (id 280) in the PDM block. Its four process
						// and machinery children are not matched by any rule here.
						if(rigamenu["PARENTNAME"].ToString() == "PDM" && rigamenu["CAPTION"].ToString() == "P22")
						{
							rigamenu["VEDI"] = 0;
						}
					}
					//Utenti 
					if((Convert.ToInt32(idutente) > 10 || Convert.ToInt32(idutente) == 3) && p20 == false)
					{
						// With p20 off, every PDM item except "Config PDM", "Formule" and the P22
						// group is set to 0 for qualifying users; the PDM header itself is not.
						if(rigamenu["PARENTNAME"].ToString() == "PDM" && rigamenu["CAPTION"].ToString() == "Classificatore")
						{
							rigamenu["VEDI"] = 0;
						}
						if(rigamenu["PARENTNAME"].ToString() == "PDM" && rigamenu["CAPTION"].ToString() == "Classificatore RICERCA")
						{
							rigamenu["VEDI"] = 0;
						}
						if(rigamenu["PARENTNAME"].ToString() == "PDM" && rigamenu["CAPTION"].ToString() == "Classificatore Fornitori")
						{
							rigamenu["VEDI"] = 0;
						}
						if(rigamenu["PARENTNAME"].ToString() == "PDM" && rigamenu["CAPTION"].ToString() == "Tabelle di Classificazione")
						{
							rigamenu["VEDI"] = 0;
						}
						if(rigamenu["PARENTNAME"].ToString() == "PDM" && rigamenu["CAPTION"].ToString() == "Famiglie di Classificazione")
						{
							rigamenu["VEDI"] = 0;
						}
						if(rigamenu["PARENTNAME"].ToString() == "PDM" && rigamenu["CAPTION"].ToString() == "Features")
						{
							rigamenu["VEDI"] = 0;
						}
						if(rigamenu["PARENTNAME"].ToString() == "PDM" && rigamenu["CAPTION"].ToString() == "XML")
						{
							rigamenu["VEDI"] = 0;
						}
					}

					//Utenti 
					if((Convert.ToInt32(idutente) > 10 || Convert.ToInt32(idutente) == 3) && crm == false)
					{
						// Only the CRM header is set to 0; its six items keep their permission
						// result.
						if(rigamenu["PARENTNAME"].ToString() == "" && rigamenu["CAPTION"].ToString() == "CRM")
						{
							rigamenu["VEDI"] = 0;
						}
					}

					//Utenti 
					if((Convert.ToInt32(idutente) > 10 || Convert.ToInt32(idutente) == 3) && quality == false)
					{
						// The quality header is matched by its exact upper-case caption "QUALITA",
						// the same string RiempieQuality uses.
						if(rigamenu["PARENTNAME"].ToString() == "" && rigamenu["CAPTION"].ToString() == "QUALITA")
						{
							rigamenu["VEDI"] = 0;
						}
					}
					//Utenti 
					if((Convert.ToInt32(idutente) > 10 || Convert.ToInt32(idutente) == 3) && produzione == false)
					{
						// Hides the "Produzione" and "Tempi" headers together. The three-argument
						// constructor passes produzione as true, so this never fires through it.
						if(rigamenu["PARENTNAME"].ToString() == "" && rigamenu["CAPTION"].ToString() == "Produzione")
						{
							rigamenu["VEDI"] = 0;
						}
						if(rigamenu["PARENTNAME"].ToString() == "" && rigamenu["CAPTION"].ToString() == "Tempi")
						{
							rigamenu["VEDI"] = 0;
						}
					}
					#endregion    
					
					// When light is set, LITE alone decides VEDI, overriding both the permission
					// result and the module rules. A row with no permission match but LITE 1
					// therefore ends at 1.
					if(light)
					{
						// LITE comes from the last AddRigaMenu argument. For example, "Anagrafica
						// Fornitori" was added with 1 and its "Fornitori" header with 0, so in
						// light mode the item is 1 and the header 0.
						if(Convert.ToInt32(rigamenu["LITE"]) == 1)
						{
							rigamenu["VEDI"] = 1;
						}
						else
						{
							rigamenu["VEDI"] = 0;
						}
					}
				}
			}
		}

		/// <summary>
		/// Creazione dataTable
		/// </summary>
		private void CreaDataTable()
		{
			// Defines the one table that every Riempie method fills. Because it is added to the
			// DataSet first, AddRigaMenu can reach it as Tables[0].
			DataTable tabella = new DataTable();
			tabella.TableName = "MENUMEKERP";

			DataColumn column;

			column = new DataColumn();
			column.ColumnName = "ID";
			// Int32 columns default to 0 and string columns to "", so a row built by AddRigaMenu
			// has no nulls even in columns it does not set.
			column.DataType = System.Type.GetType("System.Int32");
			column.DefaultValue = 0;
			tabella.Columns.Add(column);
		
			column = new DataColumn();
			column.ColumnName = "PARENT";
			column.DataType = System.Type.GetType("System.Int32");
			column.DefaultValue = 0;
			tabella.Columns.Add(column);

			column = new DataColumn();
			column.ColumnName = "PARENTNAME";
			column.DataType = System.Type.GetType("System.String");
			column.DefaultValue = "";
			tabella.Columns.Add(column);

			column = new DataColumn();
			column.ColumnName = "NAME";
			column.DataType = System.Type.GetType("System.String");
			column.DefaultValue = "";
			tabella.Columns.Add(column);
			
			column = new DataColumn();
			column.ColumnName = "CAPTION";
			column.DataType = System.Type.GetType("System.String");
			column.DefaultValue = "";
			tabella.Columns.Add(column);

			column = new DataColumn();
			column.ColumnName = "ASSEMBLER";
			column.DataType = System.Type.GetType("System.String");
			column.DefaultValue = "";
			tabella.Columns.Add(column);

			column = new DataColumn();
			column.ColumnName = "CLASSE";
			column.DataType = System.Type.GetType("System.String");
			column.DefaultValue = "";
			tabella.Columns.Add(column);

			column = new DataColumn();
			column.ColumnName = "IMAGEUNSELECT";
			column.DataType = System.Type.GetType("System.Int32");
			column.DefaultValue = 0;
			tabella.Columns.Add(column);

			column = new DataColumn();
			column.ColumnName = "IMAGESELECT";
			column.DataType = System.Type.GetType("System.Int32");
			column.DefaultValue = 0;
			tabella.Columns.Add(column);

			// AddRigaMenu never sets VEDI, so every row starts at 0 and only FiltraMenu can raise
			// it to 1.
			column = new DataColumn("VEDI", typeof(int));
			column.DefaultValue = 0;
			tabella.Columns.Add(column);

			// Overwritten by AddRigaMenu on every row, so the default only matters for rows added
			// by other means.
			column = new DataColumn("LITE", typeof(int));
			column.DefaultValue = 0;
			tabella.Columns.Add(column);

			// Must stay the first table added; FiltraMenu adds MENUMEKERP_USER later and
			// AddRigaMenu relies on index 0.
			this.Tables.Add(tabella);
		}
		/// <summary>
		/// For group headers: no parent name and LITE 0. Every top-level block row except Config,
		/// Prodotti and Clienti uses this form.
		/// </summary>
		private void AddRigaMenu(int id, int parent, string caption, int imageunselect, int imageselect, string assembly, string classe)
		{
			AddRigaMenu(id, parent, caption, imageunselect, imageselect, assembly, classe, "");
		}
		/// <summary>
		/// Adds a row with the given parent name and LITE 0.
		/// </summary>
		private void AddRigaMenu(int id, int parent, string caption, int imageunselect, int imageselect, string assembly, string classe, string nomepadre)
		{
			AddRigaMenu(id, parent, caption, imageunselect, imageselect, assembly, classe, nomepadre, 0);
		}
		/// <summary>
		/// PARENT and PARENTNAME are set independently: PARENT takes the numeric id, while
		/// FiltraMenu's relation and rules use the name, so the two must be kept consistent by each
		/// caller.
		/// </summary>
		private void AddRigaMenu(int id, int parent, string caption, int imageunselect, int imageselect, string assembly, string classe, string nomepadre, int lite)
		{
			DataRow Tablerow;
			// Tables[0] is MENUMEKERP only because CreaDataTable ran first and MENUMEKERP_USER is
			// added after all rows exist.
			Tablerow = this.Tables[0].NewRow();
			Tablerow["ID"] = id;
			Tablerow["PARENT"] = parent;
			Tablerow["CAPTION"] = caption;
			Tablerow["PARENTNAME"] = nomepadre;
			// NAME is always a copy of the caption, so the relation's NAME column and the rules'
			// CAPTION column hold the same text.
			Tablerow["NAME"] = caption;
			Tablerow["IMAGEUNSELECT"] = imageunselect;
			Tablerow["IMAGESELECT"] = imageselect;
			Tablerow["ASSEMBLER"] = assembly;
			Tablerow["CLASSE"] = classe;
			Tablerow["LITE"] = lite;
			
			// The table has no key or unique constraint, so a repeated id or caption is stored
			// without error.
			this.Tables[0].Rows.Add(Tablerow);
			Tablerow = null;
		}
		/// <summary>
		/// Ids 10 to 21: a header with LITE 1, then eleven items. Only "Ambiente" and "Database
		/// Connection" among them have LITE 1.
		/// </summary>
		private void RiempieConfig()
		{
			// padre keeps the header's id while id is pre-incremented for each child, so every
			// item gets PARENT 10 and a fresh id.
			int id = 10;
			int padre = id; //primo elemento

			// Parent 0 and an empty parent name mark a top-level header; empty assembly and class
			// mean the row opens nothing itself.
			AddRigaMenu(id, 0, "Config", 6, 6, "", "", "", 1);

			// ++id runs before the call, so the first child gets 11, not 10.
			AddRigaMenu(++id, padre, "Ambiente", 13, 13, "FormAmbiente.dll", "Bralarex.Applicazioni.FormAmbiente", "Config", 1);
			
			AddRigaMenu(++id, padre, "Database Connection", 13, 13, 
				"Bralarex.Applicazioni.TorvolorDatabase.dll", 
				"Bralarex.Applicazioni.FormTorvolorDBConnection", "Config", 1);

			AddRigaMenu(++id, padre, "Aziende Gestite", 6, 6, "FormAziendeGestite.dll", "Bralarex.Applicazioni.FormAziendeGestite", "Config");
			AddRigaMenu(++id, padre, "Utenti", 60, 60, "Bralarex.UserControls.Cs.ControlliUtenti.dll", "Bralarex.Applicazioni.FormGestioneUtenti", "Config");
			AddRigaMenu(++id, padre, "Hardware", 19, 19, "FormHardWare.dll", "Bralarex.Applicazioni.FormHardWare", "Config");
			AddRigaMenu(++id, padre, "Stampanti", 23, 23, "FormHardWare.dll", "Bralarex.Applicazioni.FormImpostaStampante", "Config");
			AddRigaMenu(++id, padre, "Dati Aziendali", 6, 6, "Bralarex.Applicazioni.FormDatiAzienda.dll", "Bralarex.Applicazioni.FormDatiAzienda", "Config");
			AddRigaMenu(++id, padre, "Config Smtp", 12, 12, "Bralarex.Applicazione.FormSmtp.dll", "Bralarex.Applicazioni.FormSmtp", "Config");
			AddRigaMenu(++id, padre, "Codice Attivazione", 46, 46, "Bralarex.Applicazioni.FormCodiciAttivazione.dll", "Bralarex.Applicazioni.FormDataValidita", "Config");
			AddRigaMenu(++id, padre, "Gestione DB", 46, 46, "FormDataBaseAccess.dll", "Bralarex.Applicazioni.FormBackupRestoreSqlServer", "Config");
			AddRigaMenu(++id, padre, "About", 10, 10, "Bralarex.Applicazioni.AboutBox.dll", "Bralarex.Applicazioni.FormAboutBox", "Config");
		}
		
		/// <summary>
		/// Ids 30 to 37. Four rows carry LITE 1: the header, "Articoli", "Unità di misura" and
		/// "Classi Articoli".
		/// </summary>
		private void RiempieProdotti()
		{
			int id = 30;
			int padre = id; //primo elemento
				
			AddRigaMenu(id, 0, "Prodotti", 8, 8, "", "", "", 1);

			AddRigaMenu(++id, padre, "Articoli", 8, 8, "FormArticoli.dll", 
				"Bralarex.Applicazioni.FormArticoli5", "Prodotti", 1);
			
			AddRigaMenu(++id, padre, "Listini", 8, 8, "Bralarex.Applicazioni.FormListini.dll", 
				"Bralarex.Applicazioni.FormListini", "Prodotti");

			AddRigaMenu(++id, padre, "Articoli - Anagrafici - Priorita", 8, 8, "Bralarex.Applicazioni.FormArticoliFornitore.dll", 
				"Bralarex.Applicazioni.FormArticoliFornitore", "Prodotti");
			AddRigaMenu(++id, padre, "Costi", 8, 8, "Bralarex.Applicazioni.FormCosti.dll", 
				"Bralarex.Applicazioni.FormCosti", "Prodotti");
			AddRigaMenu(++id, padre, "Unità di misura", 8, 8, "Bralarex.Applicazioni.FormTSUM.dll", 
				"Bralarex.Applicazioni.FormTSUM2", "Prodotti", 1);
			AddRigaMenu(++id, padre, "Classi Articoli", 8, 8, "Bralarex.Applicazioni.FormTSClassiArticoli.dll", 
				"Bralarex.Applicazioni.FormTSClassiArticoli2", "Prodotti", 1);
	
			AddRigaMenu(++id, padre, "Ricerca Articoli", 8, 8, "FormTSArticoli.dll", 
				"Bralarex.Applicazioni.Cs.FormTSArticoli5Lista", "Prodotti");
		}

		/// <summary>
		/// Ids 50 to 64, the largest top-level block before 70. It holds one nested group and ends
		/// with "Fattura ORA" back at top level.
		/// </summary>
		private void RiempieClienti()
		{
			int id = 50;
			int padre = id; //primo elemento

			#region Clienti
			AddRigaMenu(id, 0, "Clienti", 3, 3, "", "", "", 1);
			
			AddRigaMenu(++id, padre, "Anagrafica Clienti", 3, 3, "Bralarex.Applicazioni.FormAnagrafici.dll", 
				"Bralarex.Applicazioni.FormClienti", "Clienti", 1);
			AddRigaMenu(++id, padre, "Ordini Clienti", 3, 3, "Bralarex.Applicazioni.FormOrdCli.dll", 
				"Bralarex.Applicazioni.FormOrdCli", "Clienti", 1);
			AddRigaMenu(++id, padre, "Portafoglio", 3, 3, "Bralarex.Applicazioni.FormPortafoglio.dll", 
				"Bralarex.Applicazioni.FormPortafoglio", "Clienti", 1);
			AddRigaMenu(++id, padre, "Evasione/Consegna", 3, 3, "Bralarex.Applicazioni.FormEvasioneOrdCli.dll", 
				"Bralarex.Applicazioni.FormEvasioneOrdCli", "Clienti");
			AddRigaMenu(++id, padre, "Preventivi Clienti", 42, 42, "Bralarex.Applicazioni.FormPrevCli.dll", 
				"Bralarex.Applicazioni.FormPrevCli", "Clienti", 1);
			AddRigaMenu(++id, padre, "Preventivi Clienti P22", 42, 42, "Bralarex.Applicazioni.FormP22.dll", 
				"Bralarex.Applicazioni.FormP22B", "Clienti");	
			AddRigaMenu(++id, padre, "Rubrica", 41, 41, "Bralarex.Applicazioni.FormAnagrafici.dll", 
				"Bralarex.Applicazioni.FormRubrica", "Clienti");
			AddRigaMenu(++id, padre, "Sett Merceologico", 50, 50, "Bralarex.UserControls.Cs.ControlliSettMerce.dll", 
				"Bralarex.Applicazioni.FormSettMerce", "Clienti");
			AddRigaMenu(++id, padre, "Aree/Zone", 7, 7, "Bralarex.UserControls.Cs.ControlliGeografia.dll", 
				"Bralarex.Applicazioni.FormAreaZona", "Clienti");
			
			// A group row with no assembly or class; its own id, 60, becomes the parent of the
			// three rows that follow.
			AddRigaMenu(++id, padre, "Analisi e Statistiche", 3, 3, "", "", "Clienti");

			// padre3 captures the group's id right after it is added, so the next ++id calls
			// create children 61 to 63 under it.
			int padre3 = id; //Analisi e Statistiche

			AddRigaMenu(++id, padre3, "Analisi Preventivo/Consuntivo", 3, 3, "Bralarex.Applicazioni.FormAnalisiOrdCli.dll", 
				"Bralarex.Applicazioni.FormAnalisiOrdCli", "Analisi e Statistiche");
			AddRigaMenu(++id, padre3, "Statistiche Vendita", 3, 3, "Bralarex.Applicazioni.FormStatisticheVendita.dll", 
				"Bralarex.Applicazioni.FormStatiVenditaCiclo", "Analisi e Statistiche");
			AddRigaMenu(++id, padre3, "Statistiche Preventivi Clienti", 42, 42, "Bralarex.Applicazioni.FormStatistichePreventivi.dll", 
				"Bralarex.Applicazioni.FormStatistichePreventivi", "Analisi e Statistiche");
            
			// Uses padre again, so "Fattura ORA" (id 64) hangs under the Clienti header, not under
			// the statistics group.
			AddRigaMenu(++id, padre, "Fattura ORA", 24, 24, "Bralarex.Applicazioni.FormDocumentiUscita.dll", 
				"Bralarex.Applicazioni.FormFatturaImmediata", "Clienti", 1);

			
			#endregion
		}

		/// <summary>
		/// Ids 70 to 81: a header and eleven items, all with PARENT 70.
		/// </summary>
		private void RiempieFornitori()
		{
			int id = 70;
			int padre = id; //primo elemento

			#region Fornitori
			// The seven-argument overload gives this header LITE 0, while "Anagrafica Fornitori"
			// below gets LITE 1.
			AddRigaMenu(id, 0, "Fornitori", 2, 2, "", "");

			AddRigaMenu(++id, padre, "Anagrafica Fornitori", 2, 2, "Bralarex.Applicazioni.FormAnagrafici.dll", 
				"Bralarex.Applicazioni.FormFornitori", "Fornitori", 1);
			AddRigaMenu(++id, padre, "Ordini di Acquisto", 2, 2, "Bralarex.Applicazioni.FormOrdAcq.dll", 
				"Bralarex.Applicazioni.FormOrdAcq", "Fornitori");
			AddRigaMenu(++id, padre, "Portafoglio Fornitori", 2, 2, "Bralarex.Applicazioni.FormPortafoglioFornitori.dll", 
				"Bralarex.Applicazioni.FormPortafoglioFornitori", "Fornitori");
			AddRigaMenu(++id, padre, "Evasione", 2, 2, "Bralarex.Applicazioni.FormEvasioneOrdAcq.dll", 
				"Bralarex.Applicazioni.FormEvasioneOrdAcq", "Fornitori");
			AddRigaMenu(++id, padre, "Fatturazione", 43, 43, "Bralarex.Applicazioni.FormListaSituazioneMovimenti.dll", 
				"Bralarex.Applicazioni.FormListaSituazioneMovimenti", "Fornitori");
			AddRigaMenu(++id, padre, "Statistiche Acquisto", 2, 2, "Bralarex.Applicazioni.FormStatisticheAcquisto.dll", 
				"Bralarex.Applicazioni.FormStatiAcquisto", "Fornitori");
			AddRigaMenu(++id, padre, "Rit. Acconto", 2, 2, "Bralarex.UserControls.Cs.ControlliIva.dll", 
				"Bralarex.Applicazioni.FormRitenutaAcconto", "Fornitori");
			AddRigaMenu(++id, padre, "Richieste Offerte Fornitori", 42, 42, "Bralarex.Applicazioni.FormPrevAcq.dll", 
				"Bralarex.Applicazioni.FormPrevAcq", "Fornitori");
			AddRigaMenu(++id, padre, "Statistiche Offerte Fornitori", 42, 42, "Bralarex.Applicazioni.FormStatistichePreventivi.dll", 
				"Bralarex.Applicazioni.FormStatistichePreventivi", "Fornitori");
			
			AddRigaMenu(++id, padre, "Nazioni", 7, 7, "Bralarex.UserControls.Cs.ControlliGeografia.dll", 
				"Bralarex.Applicazioni.FormNazioni", "Fornitori");
			AddRigaMenu(++id, padre, "Linguaggi", 7, 7, "Bralarex.UserControls.Cs.ControlliGeografia.dll", 
				"Bralarex.Applicazioni.FormLingue", "Fornitori");

			#endregion
		}

		/// <summary>
		/// Ids 90 to 102; only "Movimenti" carries LITE 1.
		/// </summary>
		private void RiempieMagazzino()
		{
			int id = 90;
			int padre = id; //primo elemento

			#region Magazzino
			AddRigaMenu(id, 0, "Magazzino", 29, 29, "", "");

			AddRigaMenu(++id, padre, "Documenti Uscita", 11, 11, "Bralarex.Applicazioni.FormDocumentiUscita.dll", 
				"Bralarex.Applicazioni.FormDocumentiUscita", "Magazzino");
			AddRigaMenu(++id, padre, "Movimenti", 29, 29, "Bralarex.Applicazioni.FormMovimenti.dll", 
				"Bralarex.Applicazioni.FormMovimenti", "Magazzino", 1);
			AddRigaMenu(++id, padre, "Giacenze", 29, 29, "Bralarex.Applicazioni.FormGiacenze.dll", 
				"Bralarex.Applicazioni.FormGiacenze", "Magazzino");
			AddRigaMenu(++id, padre, "Inventario", 29, 29, "Bralarex.Applicazioni.FormGiacenze.dll", 
				"Bralarex.Applicazioni.FormInventario", "Magazzino");
			// Shares the caption "Prodotti" with the top-level header at id 30. Its PARENTNAME
			// "Magazzino" keeps both the relation and the top-level rule from treating them as the
			// same row.
			AddRigaMenu(++id, padre, "Prodotti", 8, 8, "FormArticoli.dll", 
				"Bralarex.Applicazioni.FormMKArticoliMagazzino", "Magazzino");
			AddRigaMenu(++id, padre, "Lotti", 29, 29, "Bralarex.Applicazioni.FormGiacenze.dll", 
				"Bralarex.Applicazioni.FormGiacenzeLotti", "Magazzino");
			AddRigaMenu(++id, padre, "Importa Rettifiche", 29, 29, "Bralarex.Applicazioni.FormMagazzinoUtilita.dll", 
				"Bralarex.Applicazioni.FormImportaRettificheDalbelor", "Magazzino");
			AddRigaMenu(++id, padre, "Utilita di Magazzino", 29, 29, "Bralarex.Applicazioni.FormMovimenti.dll", 
				"Bralarex.Applicazioni.FormMagazzinoUtilita", "Magazzino");
			AddRigaMenu(++id, padre, "Magazzini", 29, 29, "Bralarex.Applicazioni.FormTSMagazzini.dll", 
				"Bralarex.Applicazioni.FormTSMagazzini", "Magazzino");
			AddRigaMenu(++id, padre, "Causali di Magazzino", 29, 29, "Bralarex.UserControls.Cs.ControlliMagazzinoCausali.dll", 
				"Bralarex.Applicazioni.FormCausaliMagazzino", "Magazzino");
			AddRigaMenu(++id, padre, "Causali Trasporto", 37, 37, "Bralarex.UserControls.Cs.ControlliCausaliTrasporto.dll", 
				"Bralarex.Applicazioni.FormCausaliTrasporto", "Magazzino");
			AddRigaMenu(++id, padre, "Imballi", 39, 39, "Bralarex.UserControls.Cs.ControlliImballaggi.dll", 
				"Bralarex.Applicazioni.FormImballaggi", "Magazzino");
			#endregion
		}

		/// <summary>
		/// Ids 110 to 126, including a nested group at 123 whose three items take 124 to 126.
		/// </summary>
		private void RiempieProduzione()
		{
			int id = 110;
			int padre = id; //primo elemento

			#region Produzione
			AddRigaMenu(id, 0, "Produzione", 14, 14, "", "");

			AddRigaMenu(++id, padre, "Ord Pro.", 14, 14, "FormOrdPro.dll", 
				"Bralarex.Applicazioni.FormOrdPro2", "Produzione");

			AddRigaMenu(++id, padre, "ODL", 44, 44, "Bralarex.Applicazioni.FormODL.dll", 
				"Bralarex.Applicazioni.FormODL", "Produzione");
			AddRigaMenu(++id, padre, "Bolle C/Lav", 34, 34, "Bralarex.Applicazioni.FormListaSituazioneAccPro.dll", 
				"Bralarex.Applicazioni.FormListaSituazioneAccPro", "Produzione");
			AddRigaMenu(++id, padre, "Evasione Ord.Forn", 2, 2, "Bralarex.Applicazioni.FormEvasioneOrdFOR.dll", 
				"Bralarex.Applicazioni.FormEvasioneOrdFOR", "Produzione");
			AddRigaMenu(++id, padre, "Trasformazione Materiale", 59, 59, "FormOrdPro.dll", 
				"Bralarex.Applicazioni.FormTrasformazioneMateriale", "Produzione");
			AddRigaMenu(++id, padre, "Carichi CDL", 14, 14, "Bralarex.Applicazioni.FormCarichiCDL.dll", 
				"Bralarex.Applicazioni.FormCarichiCDL", "Produzione");
			AddRigaMenu(++id, padre, "Reparti", 14, 14, "Bralarex.UserControls.Cs.ControlliReparti.dll", 
				"Bralarex.Applicazioni.FormReparti", "Produzione");
			AddRigaMenu(++id, padre, "CDL", 45, 45, "Bralarex.Applicazioni.FormCDL.dll", 
				"Bralarex.Applicazioni.FormCDL", "Produzione");
			AddRigaMenu(++id, padre, "Fasi di Lavorazione", 14, 14, "Bralarex.UserControls.Cs.ControlliFasiComplessi.dll", 
				"Bralarex.Applicazioni.FormFasiLavorazione", "Produzione");
			AddRigaMenu(++id, padre, "Qualifiche", 9, 9, "ControlliDipendenti.dll", "Bralarex.Applicazioni.FormQualificheDip", "Produzione");
			AddRigaMenu(++id, padre, "Dipendenti", 9, 9, "ControlliDipendenti.dll", 
				"Bralarex.Applicazioni.FormDipendenti", "Produzione");
			AddRigaMenu(++id, padre, "Calendario", 5, 5, "Bralarex.Applicazioni.FormCalendario.dll", "Bralarex.Applicazioni.FormCalendario", "Produzione");

			// Group row at id 123. Its name is the parent name written into the next three rows,
			// so the text must match exactly for the relation to pair them.
			AddRigaMenu(++id, padre, "Analisi, Statistiche e Utilita", 14, 14, "", "", "Produzione");

			int padre2 = id; //Analisi,Statistiche e Utilita 

			AddRigaMenu(++id, padre2, "Statistiche di Produzione", 14, 14, "Bralarex.Applicazioni.FormStatisticheProduzione.dll", 
				"Bralarex.Applicazioni.FormStatisticheProduzione", "Analisi, Statistiche e Utilita");
			AddRigaMenu(++id, padre2, "Analisi ABC Produzione", 14, 14, "Bralarex.Applicazioni.FormAnalisiABC.dll", 
				"Bralarex.Applicazioni.FormAnalisiABCProduzione", "Analisi, Statistiche e Utilita");
			AddRigaMenu(++id, padre2, "Utilita Produzione", 14, 14, "Bralarex.Applicazioni.FormUtilitaOrdPro.dll", 
				"Bralarex.Applicazioni.FormUtilitaOrdPro", "Analisi, Statistiche e Utilita");
			#endregion
		}

		/// <summary>
		/// Ids 130 to 137, all direct children of the header. No nested group.
		/// </summary>
		private void RiempieTempi()
		{
			int id = 130;
			int padre = id; //primo elemento

			AddRigaMenu(id, 0, "Tempi", 28, 28, "", "");

			AddRigaMenu(++id, padre, "Terminale", 21, 21, "Bralarex.Applicazioni.FormTerminaliTempi.dll", 
				"Bralarex.Applicazioni.FormTerminaleTempi", "Tempi");
			AddRigaMenu(++id, padre, "Controllo Transazioni Terminali", 28, 28, "FormTransazioniTempi.dll", 
				"Bralarex.Applicazioni.FormCeckTransazioni", "Tempi");
			AddRigaMenu(++id, padre, "Gestione Tempi Operatori", 15, 15, "FormTempiOperatori.dll", 
				"Bralarex.Applicazioni.FormTempiOperatori", "Tempi");
			AddRigaMenu(++id, padre, "Gestione Tempi CDL", 28, 28, "FormTempiCDL.dll", 
				"Bralarex.Applicazioni.FormTempiCDL", "Tempi");
			AddRigaMenu(++id, padre, "Statistiche Tempi Produzione", 28, 28, "Bralarex.Applicazioni.FormStatisticheTempi.dll", 
				"Bralarex.Applicazioni.FormStatisticheTempi2", "Tempi");
			AddRigaMenu(++id, padre, "Presenze", 21, 21, "Bralarex.Applicazioni.FormPresenze.dll", 
				"Bralarex.Applicazioni.FormTempiPresenze", "Tempi");
			AddRigaMenu(++id, padre, "Rese", 28, 28, "Bralarex.Applicazioni.FormStatisticheTempi.dll", 
				"Bralarex.Applicazioni.FormReseRepartoCDL", "Tempi");
		}

		/// <summary>
		/// Ids 150 to 154.
		/// </summary>
		private void RiempieMRP()
		{
			int id = 150;
			int padre = id; //primo elemento

			#region MRP
			AddRigaMenu(id, 0, "MRP", 48, 48, "", "");

			AddRigaMenu(++id, padre, "Fabbisogni", 8, 8, "FormFabbisogni.dll", 
				"Bralarex.Applicazioni.Cs.FormFabbisogni", "MRP");
			AddRigaMenu(++id, padre, "Proposte MRP Old", 49, 49, "FormFabbisogni.dll", 
				"Bralarex.Applicazioni.FormProposteMRP", "MRP");
			AddRigaMenu(++id, padre, "Proposte MRP", 49, 49, "FormFabbisogni.dll", 
				"Bralarex.Applicazioni.FormProposteMRP2", "MRP");
			AddRigaMenu(++id, padre, "Parametri", 48, 48, "Bralarex.Applicazioni.FormParametriMRP.dll", 
				"Bralarex.Applicazioni.FormParametriMRP", "MRP");
			#endregion
		}

		/// <summary>
		/// Ids 170 to 179. The block already reaches 179, so one more entry would take 180, the
		/// Contab.Finanziaria header id, and no constraint would stop the clash.
		/// </summary>
		private void RiempieContabGen()
		{
			int id = 170;
			int padre = id; //primo elemento

			#region Contabilita Generale
			AddRigaMenu(id, 0, "Contab.Generale", 24, 24, "", "");

			AddRigaMenu(++id, padre, "Lista Sistuazione Documenti", 24, 24, "Bralarex.Applicazioni.FormListaSituazioneDocumenti.dll", 
				"Bralarex.Applicazioni.FormListaSituazioneDoc", "Contab.Generale", 1);

			AddRigaMenu(++id, padre, "Fatture Attive", 24, 24, "Bralarex.Applicazioni.FormFattureAttive.dll", 
				"Bralarex.Applicazioni.FormFattureAttive", "Contab.Generale", 1);
			AddRigaMenu(++id, padre, "Fatture Passive", 24, 24, "Bralarex.Applicazioni.FormFatturePassive.dll", 
				"Bralarex.Applicazioni.FormFatturePassive", "Contab.Generale");
			AddRigaMenu(++id, padre, "CO.GE.", 16, 16, "Bralarex.Applicazioni.FormCOGE.dll", 
				"Bralarex.Applicazioni.FormCOGE", "Contab.Generale", 1);
			AddRigaMenu(++id, padre, "Stampe Registri IVA", 24, 24, "Bralarex.Applicazioni.FormCOGE.dll", 
				"Bralarex.Applicazioni.FormStampeRegistriIVA", "Contab.Generale", 1);
			AddRigaMenu(++id, padre, "Libro Giornale / Partitario", 24, 24, "Bralarex.Applicazioni.FormCOGE.dll", 
				"Bralarex.Applicazioni.FormLibroGiornale", "Contab.Generale", 1);
			AddRigaMenu(++id, padre, "Registri IVA", 30, 30, "Bralarex.Applicazione.FormNumeratori.dll", 
				"Bralarex.Applicazioni.FormRegistri", "Contab.Generale");
			AddRigaMenu(++id, padre, "Causali Contabili", 24, 24, "Bralarex.UserControls.Cs.ControlliCausaliContabili.dll", 
				"Bralarex.Applicazioni.FormCausaliContabili", "Contab.Generale");
			
			AddRigaMenu(++id, padre, "CO.GE.2", 16, 16, "Bralarex.Applicazioni.FormCOGE.dll", 
				"Bralarex.Applicazioni.FormCOGE2", "Contab.Generale");

			#endregion
		}

		/// <summary>
		/// Ids 180 to 185, with a nested group at 183 holding 184 and 185.
		/// </summary>
		private void RiempieContabFinanziaria()
		{
			int id = 180;
			int padre = id; //primo elemento

			#region Contabilita Finanziaria
			AddRigaMenu(id, 0, "Contab.Finanziaria", 24, 24, "", "");

			AddRigaMenu(++id, padre, "Scadenziario", 24, 24, "Bralarex.Applicazioni.FormScadenziario.dll", 
				"Bralarex.Applicazioni.FormScadenziario", "Contab.Finanziaria", 1);
			AddRigaMenu(++id, padre, "Conti Correnti", 24, 24, "Bralarex.Applicazioni.FormContiCorrente.dll", 
				"Bralarex.Applicazioni.FormContiCorrenti", "Contab.Finanziaria");

			AddRigaMenu(++id, padre, "Analisi.Finanziaria", 24, 24, "", "", "Contab.Finanziaria");

			int padre2 = id; //Analisi.Finanziaria

			AddRigaMenu(++id, padre2, "Analisi Fatturato", 18, 18, "Bralarex.Applicazioni.FormFatturatoAnalisi.dll", 
				"Bralarex.Applicazioni.FormFatturatoAnalisi", "Analisi.Finanziaria");
			AddRigaMenu(++id, padre2, "Cash Flow", 47, 47, "Bralarex.Applicazioni.FormFatturatoAnalisi.dll", 
				"Bralarex.Applicazioni.FormCashFlow", "Analisi.Finanziaria");

		
			#endregion
		}

		/// <summary>
		/// Ids 190 to 195.
		/// </summary>
		private void RiempieContabAnalitica()
		{
			int id = 190;
			int padre = id; //primo elemento

			#region Contabilita Analitica
			AddRigaMenu(id, 0, "Contab.Analitica", 24, 24, "", "");

			AddRigaMenu(++id, padre, "Piano dei Conti", 24, 24, "Bralarex.Applicazioni.FormPianoConti.dll", 
				"Bralarex.Applicazioni.FormPianoConti", "Contab.Analitica");
			AddRigaMenu(++id, padre, "Modelli Contabili", 24, 24, "Bralarex.UserControls.Cs.ControlliPianoContiComplessi.dll", 
				"Bralarex.Applicazioni.FormModelliContabili", "Contab.Analitica");
			AddRigaMenu(++id, padre, "Bilancio", 24, 24, "Bralarex.UserControls.Cs.ControlliPianoConti.dll", 
				"Bralarex.Applicazioni.FormBilancio", "Contab.Analitica");
			AddRigaMenu(++id, padre, "Spesometro", 24, 24, "Bralarex.Applicazioni.FormCOGE.dll", 
				"Bralarex.Applicazioni.FormSpesometro", "Contab.Analitica");
			// Added as a group row with empty assembly and class and no entries under it.
			AddRigaMenu(++id, padre, "Contab.Industriale", 24, 24, "", "", "Contab.Analitica");

			int padre2 = id; //Contab.Industriale
			#endregion
		}

		/// <summary>
		/// Ids 210 to 223, thirteen items under one header.
		/// </summary>
		private void RiempieTabelle()
		{
			int id = 210;
			int padre = id; //primo elemento

			#region Tabelle
			AddRigaMenu(id, 0, "Tabelle", 7, 7, "", "");

			AddRigaMenu(++id, padre, "Numeratori", 30, 30, "Bralarex.Applicazione.FormNumeratori.dll", 
				"Bralarex.Applicazioni.FormNumeratori", "Tabelle");
			AddRigaMenu(++id, padre, "Ricerca Anagrafici", 7, 7, "FormTSAnagrafici.dll", 
				"Bralarex.Applicazioni.FormTSAnagrafici", "Tabelle");
			AddRigaMenu(++id, padre, "Tipi Documento", 7, 7, "Bralarex.UserControls.Cs.ControlliOrdini.dll", 
				"Bralarex.Applicazioni.FormTipiDocumento", "Tabelle");
			AddRigaMenu(++id, padre, "Note Documenti", 58, 58, "Bralarex.UserControls.Cs.ControlliOrdiniComplessi.dll", 
				"Bralarex.Applicazioni.FormNoteTipiDocumento", "Tabelle");
			AddRigaMenu(++id, padre, "IVA", 7, 7, "Bralarex.UserControls.Cs.ControlliIva.dll", 
				"Bralarex.Applicazioni.FormIva", "Tabelle");
			AddRigaMenu(++id, padre, "Ritenuta", 7, 7, "Bralarex.UserControls.Cs.ControlliIva.dll", 
				"Bralarex.Applicazioni.FormRitenutaAcconto", "Tabelle");
			AddRigaMenu(++id, padre, "Indirizzi Aggiuntivi", 7, 7, "Bralarex.UserControls.Cs.ControlliIndirizzi.dll", 
				"Bralarex.Applicazioni.FormIndirizziAggiuntivi", "Tabelle");
			AddRigaMenu(++id, padre, "Vettori", 34, 34, "Bralarex.UserControls.Cs.ControlliVettori.dll", 
				"Bralarex.Applicazioni.FormVettori", "Tabelle");
			AddRigaMenu(++id, padre, "Agenti", 7, 7, "Bralarex.UserControls.Cs.ControlliAgenti.dll", 
				"Bralarex.Applicazioni.FormAgenti", "Tabelle");
			AddRigaMenu(++id, padre, "Pagamenti", 7, 7, "Bralarex.UserControls.Cs.ControlliPagamenti.dll", 
				"Bralarex.Applicazioni.FormPagamenti", "Tabelle");
			AddRigaMenu(++id, padre, "Porto", 7, 7, "Bralarex.UserControls.Cs.ControlliPorto.dll", 
				"Bralarex.Applicazioni.FormPorto", "Tabelle");
			AddRigaMenu(++id, padre, "Valute & Cambi", 7, 7, "Bralarex.UserControls.Cs.ControlliValuta.dll", 
				"Bralarex.Applicazioni.FormCambiValuta", "Tabelle");
			AddRigaMenu(++id, padre, "ABI / CAB Italia", 7, 7, "Bralarex.UserControls.ControlliABICAB.dll", 
				"Bralarex.Applicazioni.FormTSABICAB", "Tabelle");

			#endregion
		}

		/// <summary>
		/// Ids 230 to 234. Unlike the other blocks, these rows pass different unselected and
		/// selected image indexes (39 and 40).
		/// </summary>
		private void RiempieCommesse()
		{
			int id = 230;
			int padre = id; //primo elemento

			#region Commesse
			AddRigaMenu(id, 0, "Commesse", 39, 40, "", "");

			AddRigaMenu(++id, padre, "Anagr. Commesse", 39, 40, "Bralarex.Applicazioni.FormCommesse.dll", 
				"Bralarex.Applicazioni.FormCommesse", "Commesse");
			AddRigaMenu(++id, padre, "Ricerca Commesse/Fasi", 39, 40, "Bralarex.UserControls.Cs.ControlliCommesseComplessi.dll", 
				"Bralarex.Applicazioni.FormCommesseFasiInsieme", "Commesse");
			AddRigaMenu(++id, padre, "Fasi Commesse", 39, 40, "Bralarex.UserControls.Cs.ControlliCommesseComplessi.dll", 
				"Bralarex.Applicazioni.FormFasiCommesse", "Commesse");
			AddRigaMenu(++id, padre, "Ricerca Commesse", 39, 40, "ControlliCommesse.dll", 
				"Bralarex.Applicazioni.Cs.FormTSCommesseLista", "Commesse");
			#endregion
		}

		/// <summary>
		/// Ids 250 to 263, nested up to three levels: Database, then "Esportazione Dati" (257),
		/// then "Gamma" (259), then its two items.
		/// </summary>
		private void RiempieDatabase()
		{
			int id = 250;
			int padre = id; //primo elemento

			#region Database
			AddRigaMenu(id, 0, "Database", 22, 22, "", "");

			AddRigaMenu(++id, padre, "Allineamento", 22, 22, "Bralarex.Applicazioni.FormAllineaTorvolor.dll", 
				"Bralarex.Applicazioni.FormAllineaTorvolor", "Database", 1);
			AddRigaMenu(++id, padre, "Importazione/Esportazione Dati", 22, 22, "Bralarex.Applicazioni.FormImportazioneDatiTorvolor.dll", 
				"Bralarex.Applicazioni.FormImportExportTorvolor", "Database");
			// This caption with parent "Database" is added again at id 262 as a group row. Both
			// rows get the same NAME and PARENTNAME, so they match the same permission rows.
			AddRigaMenu(++id, padre, "Importazione Dati", 22, 22, "Bralarex.Applicazioni.FormImportazioneDatiTorvolor.dll", 
				"Bralarex.Applicazioni.FormImportazioneDatiTorvolor", "Database");
			AddRigaMenu(++id, padre, "Aggiornamento Dati", 22, 22, "Bralarex.Applicazioni.FormAllineaTorvolor.dll", 
				"Bralarex.Applicazioni.FormVariazioniArchivio", "Database");
			AddRigaMenu(++id, padre, "Backup", 17, 17, "Bralarex.Applicazioni.FormBackup.dll", 
				"Bralarex.Applicazioni.FormBackUp", "Database");
			AddRigaMenu(++id, padre, "Modifica Codice Articolo", 22, 22, "Bralarex.Applicazioni.FormAllineaTorvolor.dll", 
				"Bralarex.Applicazioni.FormVariazioneCodiceArticolo", "Database");
			AddRigaMenu(++id, padre, "Esportazione Dati", 22, 22, "", "", "Database");

			// padre2 holds 257, so "Iungo" (258) and the "Gamma" group (259) sit under
			// "Esportazione Dati".
			int padre2 = id; //Esportazione Dati

			AddRigaMenu(++id, padre2, "Iungo", 61, 61, "Bralarex.Iungo.dll", 
				"Bralarex.Iungo.FormTorvolor4Iungo", "Esportazione Dati");
			AddRigaMenu(++id, padre2, "Gamma", 32, 32, "", "", "Esportazione Dati");

			// padre3 holds 259 and parents ids 260 and 261; the parent name "Gamma" must match the
			// caption above.
			int padre3 = id; //Gamma

			AddRigaMenu(++id, padre3, "Export to Gamma", 32, 32, "Bralarex.Applicazioni.FormExportToGamma.dll", 
				"Bralarex.Applicazioni.FormExportToGamma", "Gamma");
			AddRigaMenu(++id, padre3, "Allinea Gamma", 32, 32, "Bralarex.Applicazioni.FormExportToGamma.dll",
				"Bralarex.Applicazioni.FormAllineaGamma", "Gamma");

			// Goes back to padre (250) for a new second-level group, whose id 262 then becomes
			// padre4.
			AddRigaMenu(++id, padre, "Importazione Dati", 22, 22, "", "", "Database");

			int padre4 = id; //Importazione Dati
			AddRigaMenu(++id, padre4, "Crea Fatture da Movimenti", 24, 24, "Bralarex.Applicazioni.FormMovimenti.dll", 
				"Bralarex.Applicazioni.FormDaMovimetiAFatture", "Importazione Dati");
			#endregion
		}

		/// <summary>
		/// Ids 270 to 284. Most of these rows are targeted by the p20 rules in FiltraMenu.
		/// </summary>
		private void RiempiePDM()
		{
			int id = 270;
			int padre = id; //primo elemento
			int padre2;

			AddRigaMenu(id, 0, "PDM", 40, 40, "", "");

			AddRigaMenu(++id, padre, "Classificatore", 40, 40, "FormArticoli.dll", 
				"MeKpdm.Applicazioni.FormArticoliP20MEK", "PDM");
			AddRigaMenu(++id, padre, "Classificatore RICERCA", 51, 51, "MeKpdm.Applicazioni.FormRicherchePDM.dll", 
				"MeKpdm.Applicazioni.FormRicercaArticoliPDM", "PDM");
			AddRigaMenu(++id, padre, "Classificatore Fornitori", 40, 40, "MeKpdm.Applicazioni.FormRicercaFornClasse.dll", 
				"MeKpdm.Applicazioni.FormRicercaFornitoriClasse", "PDM");
			AddRigaMenu(++id, padre, "Tabelle di Classificazione", 40, 40, "Bralarex.UserControls.Cs.ControlliTabellone.dll", 
				"Bralarex.UserControls.Cs.FormGestioneTabellone", "PDM");
			AddRigaMenu(++id, padre, "Famiglie di Classificazione", 40, 40, "Bralarex.UserControls.Cs.ControlliFamiglieQueryComlessi.dll", 
				"Bralarex.Applicazioni.FormQueryFamilies", "PDM");
			AddRigaMenu(++id, padre, "Features", 40, 40, "MeKpdm.Applicazioni.FormGestioneFeatures.dll", 
				"MeKpdm.Applicazioni.FormGestioneFeatures", "PDM");
			AddRigaMenu(++id, padre, "XML", 54, 54, "MeKpdm.Applicazioni.FormGestioneXMLP20.dll", 
				"MeKpdm.Applicazioni.FormGestioneXMLP20", "PDM");
			AddRigaMenu(++id, padre, "Config PDM", 40, 40, "MeKpdm.Applicazioni.FormAmbientePDM.dll", 
				"MeKpdm.Applicazioni.FormConfigPDM", "PDM");
			AddRigaMenu(++id, padre, "Formule", 57, 57, "Bralarex.UserControls.Cs.ControlliForumleMatDB.dll", 
				"Bralarex.Applicazioni.FormGestioneFormule", "PDM");
			// Group row at id 280. The P22 rule in FiltraMenu matches it by parent "PDM" and
			// caption "P22", and its four items take 281 to 284.
			AddRigaMenu(++id, padre, "P22", 40, 40, "", "", "PDM");

			padre2 = id; //P22
			AddRigaMenu(++id, padre2, "Parametric Process", 45, 45, "Bralarex.UserControls.Cs.ControlliP22.dll", 
				"Bralarex.Applicazioni.FormLavorazioniP22", "P22");
			AddRigaMenu(++id, padre2, "Morphological Process", 45, 45, "Bralarex.UserControls.Cs.ControlliP22.dll", 
				"Bralarex.Applicazioni.FormLavorazioniP22Morfo", "P22");
			AddRigaMenu(++id, padre2, "Machinery", 45, 45, "Bralarex.UserControls.Cs.ControlliP22.dll", 
				"Bralarex.Applicazioni.FormCDL_P22", "P22");
			AddRigaMenu(++id, padre2, "Import/Export P22", 45, 45, "Bralarex.UserControls.Cs.ControlliP22.dll", 
				"Bralarex.Applicazioni.FormImportExportP22", "P22");
		}

		/// <summary>
		/// Ids 290 to 293.
		/// </summary>
		private void RiempieStrumenti()
		{
			int id = 290;
			int padre = id; //primo elemento

			#region Strumenti
			AddRigaMenu(id, 0, "Strumenti", 65, 65, "", "");

			// The only entry whose assembly is an executable file name and whose class is empty.
			AddRigaMenu(++id, padre, "Calcolatrice", 4, 4, "calc.exe", "", "Strumenti");
			AddRigaMenu(++id, padre, "DataBase Windows", 65, 65, "FormDataBase.dll", 
				"Bralarex.Applicazioni.FormDataBaseWindows", "Strumenti");
			AddRigaMenu(++id, padre, "DataBase DBF", 65, 65, "FormDataBaseAccess.dll", 
				"Bralarex.Applicazioni.FormDBF", "Strumenti");
			#endregion
		}

		/// <summary>
		/// Ids 310 to 331 under the top-level caption "Verticali", split into four groups, each
		/// reusing padre2.
		/// </summary>
		private void RiempiePersonali()
		{
			int id = 310;
			int padre = id; //primo elemento
			int padre2;

			#region Personali
			AddRigaMenu(id, 0, "Verticali", 65, 65, "", "");

			// Group at id 311. The "Verticali" rule in FiltraMenu sets this row to 0 without
			// touching its items.
			AddRigaMenu(++id, padre, "Commercio", 65, 65, "", "", "Verticali");

			padre2 = id; //Commercio
			AddRigaMenu(++id, padre2, "Analisi ABC Articoli", 65, 65, "Bralarex.Applicazioni.FormAnalisiABC.dll", 
				"Bralarex.Applicazioni.FormAnalisiABCArticoli", "Commercio");
			AddRigaMenu(++id, padre2, "Gestione Agenti", 65, 65, "Bralarex.Applicazioni.FormAgentiGestione.dll", 
				"Bralarex.Applicazioni.FormAgentiGestione", "Commercio");
			AddRigaMenu(++id, padre2, "Imponibile/Imposta/Importo", 65, 65, "Bralarex.UserControls.Cs.ControlliIva.dll", 
				"Bralarex.Applicazioni.FormImponibileImpostaImporto", "Commercio", 1);
			AddRigaMenu(++id, padre2, "Agenda", 5, 5, "Bralarex.UserControls.Cs.Calendar.dll", 
				"Bralarex.Applicazioni.AgendaTorvolor", "Commercio");
			AddRigaMenu(++id, padre2, "Stampa Etichette", 23, 23, "Bralarex.UserControls.Cs.ControlliEtichette.dll", 
				"Bralarex.UserControls.Cs.FormTestPrintLabel", "Commercio");
			AddRigaMenu(++id, padre2, "Etichetta Azienda", 65, 65, "Bralarex.UserControls.Cs.ControlliEtichette.dll", 
				"Bralarex.UserControls.Cs.FormLabelTorvolor", "Marketing");
			AddRigaMenu(++id, padre2, "QR Code", 65, 65, "Bralarex.Applicazioni.QRCodeSample.dll", 
				"Bralarex.Applicazioni.QrCodeSampleApp", "Marketing");
			AddRigaMenu(++id, padre2, "Calcolo Codice Fiscale", 3, 3, "ControlliAnagrafici.dll", 
				"Bralarex.Applicazioni.FClsMainCF_PIVA", "Marketing");

			// padre2 is reassigned to 320 on the next line, so the following four rows attach to
			// "Meccanica" rather than "Commercio".
			AddRigaMenu(++id, padre, "Meccanica", 29, 29, "", "", "Verticali");

			padre2 = id; //Meccanica
			AddRigaMenu(++id, padre2, "Costo Materiali", 29, 29, "Bralarex.UserControls.Cs.ControlliMateriali.dll", 
				"Bralarex.Applicazioni.FormPrezzoMateriali2", "Meccanica");
			AddRigaMenu(++id, padre2, "Scalarita IMA", 29, 29, "Bralarex.Applicazioni.FormScalaritaCosti.dll", 
				"Bralarex.Applicazioni.FormScalaritaIMA", "Meccanica");
			AddRigaMenu(++id, padre2, "Gestione Sfridi", 29, 29, "Bralarex.UserControls.Cs.ControlliSfridiComplessi.dll", 
				"Bralarex.Applicazioni.FormSfridi", "Meccanica");
			AddRigaMenu(++id, padre2, "Movimenti", 29, 29, "Bralarex.Applicazioni.FormMovimenti.dll", 
				"Bralarex.Applicazioni.FormMovimentiOld", "Meccanica");

			// Group at id 325, the other row named by the "Verticali" rule.
			AddRigaMenu(++id, padre, "Servizi", 65, 65, "", "", "Verticali");

			padre2 = id; //Servizi
			AddRigaMenu(++id, padre2, "Legami Incassi/Pagamenti", 65, 65, "Bralarex.Applicazioni.FormLegameIncassiPagamenti.dll", 
				"Bralarex.Applicazioni.FormLegameIncassiPagamenti", "Servizi");
			AddRigaMenu(++id, padre2, "Calcolo BBAN E IBAN", 65, 65, "FormBancheItalia.dll", 
				"Bralarex.Applicazioni.FrmBBAN", "Servizi");

			// Group at id 328; its three items take 329 to 331.
			AddRigaMenu(++id, padre, "Marketing", 65, 65, "", "", "Verticali");

			padre2 = id; //Marketing
			AddRigaMenu(++id, padre2, "Etichetta Azienda", 65, 65, "Bralarex.UserControls.Cs.ControlliEtichette.dll", 
				"Bralarex.UserControls.Cs.FormLabelTorvolor", "Marketing");
			AddRigaMenu(++id, padre2, "QR Code", 65, 65, "Bralarex.Applicazioni.QRCodeSample.dll", 
				"Bralarex.Applicazioni.QRCodeSample", "Marketing");
			AddRigaMenu(++id, padre2, "Anagrafici", 65, 65, "Bralarex.Applicazioni.FormAnagrafici.dll", 
				"Bralarex.Applicazioni.FormMKAnagrafici", "Marketing");
			#endregion
		}

		/// <summary>
		/// Ids 340 to 346. The crm rule sets only the header to 0.
		/// </summary>
		private void RiempieCRM()
		{
			int id = 340;
			int padre = id; //primo elemento

			#region CRM
			AddRigaMenu(id, 0, "CRM", 56, 56, "", "");
			AddRigaMenu(++id, padre, "Anagrafici CRM", 56, 56, "Bralarex.Applicazioni.FormAnagrafici.dll", 
				"Bralarex.Applicazioni.FormMKAnagrafici", "CRM");
			AddRigaMenu(++id, padre, "Ricerca Contatti", 56, 56, "Bralarex.Mekerting.RicercaContatti.dll", 
				"Bralarex.Mekerting.FormRicercaContatti", "CRM");
			// Shares its caption with a PDM item but has parent name "CRM", so the p20 rules,
			// which test for "PDM", do not reach it.
			AddRigaMenu(++id, padre, "Classificatore Fornitori", 56, 56, "MeKpdm.Applicazioni.FormRicercaFornClasse.dll", 
				"MeKpdm.Applicazioni.FormRicercaFornitoreClasse2", "CRM");
			AddRigaMenu(++id, padre, "Newsletter", 12, 12, "Bralarex.Mekerting.GestioneEmail.dll", 
				"Bralarex.Mekerting.FormGestioneEmailMarketing", "CRM");		
			AddRigaMenu(++id, padre, "Tabelle di Classificazione", 7, 7, "Bralarex.UserControls.Cs.ControlliTabellone.dll", 
				"Bralarex.UserControls.Cs.FormGestioneTabellone", "CRM");
			AddRigaMenu(++id, padre, "Voti", 63, 63, "Bralarex.UserControls.Cs.ControlliVoti.dll", 
				"Bralarex.Applicazioni.FormTabellaVoti", "CRM");

			#endregion
		}
		/// <summary>
		/// Ids 350 to 358, header plus eight items.
		/// </summary>
		private void RiempieQuality()
		{
			int id = 350;
			int padre = id; //primo elemento

			#region QUALITA
			AddRigaMenu(id, 0, "QUALITA", 55, 55, "", "");
			AddRigaMenu(++id, padre, "Non Conformità", 55, 55, "Bralarex.Applicazioni.FormQualita.dll", 
				"Bralarex.Applicazioni.FormNonConformita", "QUALITA");	
			AddRigaMenu(++id, padre, "Difetti", 55, 55, "Bralarex.UserControls.Cs.ControlliQualita.dll", 
				"Bralarex.Applicazioni.FormDiifettiNC", "QUALITA");	
			AddRigaMenu(++id, padre, "Risoluzioni", 55, 55, "Bralarex.UserControls.Cs.ControlliQualita.dll", 
				"Bralarex.Applicazioni.FormRisoluzioniNC", "QUALITA");	
			AddRigaMenu(++id, padre, "Esiti NC", 55, 55, "Bralarex.UserControls.Cs.ControlliQualita.dll", 
				"Bralarex.Applicazioni.FormEsitiNC", "QUALITA");	
			AddRigaMenu(++id, padre, "Cause NC", 55, 55, "Bralarex.UserControls.Cs.ControlliQualita.dll", 
				"Bralarex.Applicazioni.FormCauseNC", "QUALITA");	
			AddRigaMenu(++id, padre, "Statistiche NC", 55, 55, "Bralarex.Applicazioni.FormQualita.dll", 
				"Bralarex.Applicazioni.FormStatisticheNC", "QUALITA");	
			AddRigaMenu(++id, padre, "Vendor Rating", 55, 55, "Bralarex.Applicazioni.FormQualita.dll", 
				"Bralarex.Applicazioni.FormVendorRating", "QUALITA");	
			AddRigaMenu(++id, padre, "Azioni Correttive", 55, 55, "Bralarex.UserControls.Cs.ControlliQualita.dll", 
				"Bralarex.Applicazioni.FormAzioniCorrettive", "QUALITA");	
			#endregion
		}

		/// <summary>
		/// Ids 370 and 371; no rule in FiltraMenu names this block.
		/// </summary>
		private void RiempiePresenze()
		{
			int id = 370;
			int padre = id; //primo elemento

			#region PRESENZE
			AddRigaMenu(id, 0, "PRESENZE", 5, 5, "", "");
			AddRigaMenu(++id, padre, "Libro Giornale", 21, 21, "Bralarex.Applicazioni.FormPresenze.dll", 
				"Bralarex.Applicazioni.FormTempiPresenze2", "PRESENZE");
			#endregion
		}

		/// <summary>
		/// Ids 390 to 393, the last block. A new block would need a base of 410 or higher to keep
		/// ids unique.
		/// </summary>
		private void RiempieAutodemolizione()
		{
			int id = 390;
			int padre = id; //primo elemento
			#region AUTODEMOLIZIONI
			AddRigaMenu(id, 0, "AUTODEMOLIZIONI", 64, 64, "", "");
			AddRigaMenu(++id, padre, "Cert. di Rottamazione", 42, 42, "Bralarex.Applicazioni.Autedemolizione.dll", 
				"Bralarex.Applicazioni.FormCertRottamazione", "AUTODEMOLIZIONI");
			AddRigaMenu(++id, padre, "Marche", 64, 64, "Bralarex.Applicazioni.Autedemolizione.dll", 
				"Bralarex.Applicazioni.FormMarcaAutoMotoCamion", "AUTODEMOLIZIONI");
			AddRigaMenu(++id, padre, "Configurazione", 13, 13, "Bralarex.Applicazioni.Autedemolizione.dll", 
				"Bralarex.Applicazioni.FormConfigAutodemolizione", "AUTODEMOLIZIONI");
			#endregion
		}
	}
}
