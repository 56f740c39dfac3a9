/*
 * Lets the user type one or more email addresses separated by semicolons and open a mail message
 * to them. While the user types, TextChanged restyles the box and may enable the send button. On
 * leaving the box, Validating checks each address against a user@host pattern and can cancel the
 * focus change with an error. KeyPress and Enter disable the button and clear the error, so only
 * TextChanged or a successful Validating re-enables it, and only when EnabledInvioEmail is true.
 * Clicking the button opens the default mail client when there are no attachments, and otherwise
 * builds a MAPI message with every attachment and recipient.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Bralarex.Applicazioni.Cs;

namespace Bralarex.UserControls.Cs
{
	/// <summary>
	/// Descrizione di riepilogo per TextBoxMecMultiEmailAddress.
	/// </summary>
	public class TextBoxMecMultiEmailAddress : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textboxEmail;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.Windows.Forms.Button btnSendEmail;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

		#region proprieta' ALLEGATI
		/// <summary>
		/// Paths of files to attach, each turned into a string with ToString before being handed to
		/// MAPI; when the list is non-empty, sending goes through MAPI instead of the default
		/// client.
		/// </summary>
		public ArrayList listaAllegati 
		{
			get {return _listaAllegati;}
			set {_listaAllegati=value;}
		}
		#endregion

		#region PROPERTIES
		// proprieta Text
		//
		public string Text
		{
			// Reads and writes the inner textbox, so validation and sending work on what was
			// typed.
			get {return textboxEmail.Text;}
			set {textboxEmail.Text=value;}
		}

		// proprietà Enabled
		public bool Enabled 
		{
			// Only the textbox is switched; the send button keeps its own enabled state.
			get {return textboxEmail.Enabled;}
			set {textboxEmail.Enabled=value;}
		}

		#endregion

		#region propieta'
		/// <summary>
		/// When true, empty or invalid text cancels Validating and keeps focus in the box.
		/// </summary>
		private bool bObbligatorio=false;

		/// <summary>
		/// When false, none of the handlers enables the send button, and Load disables it.
		/// </summary>
		private bool bEnabledInvioEmail=true;

		private ArrayList _listaAllegati=null;

		// proprieta Obbligatorio
		//
		public bool Obbligatorio
		{
			get { return bObbligatorio; }
			set { bObbligatorio = value; }
		}

		// proprieta EnabledInvioEmail
		//
		public bool EnabledInvioEmail
		{
			get { return bEnabledInvioEmail; }
			set { bEnabledInvioEmail = value; }
		}

		#endregion

		#region DICHIARAZIONI

		private System.ComponentModel.IContainer components = null;

		#endregion

		#region COSTRUTTOR
		public TextBoxMecMultiEmailAddress()
		{
			// Chiamata richiesta da Progettazione Window Form
			InitializeComponent();
		}
		#endregion

		/// <summary>
		/// Pulire le risorse in uso.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Codice generato da Progettazione componenti
		private void TextBoxMecMultiEmailAddress_Load(object sender, System.EventArgs e)
		{
			if (bEnabledInvioEmail==false)
			{
				btnSendEmail.Enabled=false;
			}
			// A list assigned to listaAllegati before Load is kept; otherwise an empty one is created.
			if (_listaAllegati==null)
			{
				_listaAllegati=new ArrayList();
			}
		}
		#endregion


		// controllo textbox EMAIL durante la digitazione
		private void textboxEmail_TextChanged(object sender, System.EventArgs e)
		{
			// caloclo stringhe inserite
			string[] stringaEmail=null;
			// Split always returns at least one element, so an empty box gives one empty segment,
			// which fails the check.
			stringaEmail=textboxEmail.Text.Split(';');

			// controllo
			bool bEmailNonIncompleto=false;
			if ((stringaEmail!=null)&&(stringaEmail.Length!=0))
			{
				foreach (String Indirizzo in stringaEmail)
				{
					if ((Indirizzo.IndexOf("@")!=-1) && (Indirizzo.IndexOf(".")!=-1))
					{
						bEmailNonIncompleto=true;
					}
					else
					{
						bEmailNonIncompleto=false;
					}
				}
			}

			// inversio colori
			//
			if (bEmailNonIncompleto==true)
			{
				textboxEmail.BackColor=Color.Yellow;
				textboxEmail.ForeColor=Color.Blue;
				textboxEmail.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Underline))); 
				if (bEnabledInvioEmail==true)
				{
					btnSendEmail.Enabled=true;
				}
			}
			else
			{
				textboxEmail.BackColor=Color.Beige;
				textboxEmail.ForeColor=Color.Black;
				textboxEmail.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular))); 
				btnSendEmail.Enabled=false;
			}
		}

		// disattiva pulsante SEND EMAIL
		private void textboxEmail_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Disables sending until TextChanged or Validating checks the text again, and clears
			// any error left by a previous Validating.
			btnSendEmail.Enabled=false;
			errorProvider1.SetError(textboxEmail,"");
		}

		// controllo finale indirizzo EMAIL
		private void textboxEmail_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// caloclo stringhe inserite
			System.Text.RegularExpressions.Regex regEx = new
				System.Text.RegularExpressions.Regex
				("(?<user>[^@]+)@(?<host>.+)");

			// caloclo stringhe inserite
			string[] stringaEmail=null;
			stringaEmail=textboxEmail.Text.Split(';');

			// controllo
			System.Text.RegularExpressions.Match match = null;
			if ((stringaEmail!=null)&&(stringaEmail.Length!=0))
			{
				foreach (String Indirizzo in stringaEmail)
				{
					// The loop stops at the first failing segment, so match holds that failure, or
					// the last success when all segments pass; the pattern is not anchored and
					// needs no dot, so "a@b" passes here even though TextChanged would not
					// highlight it.
					match= regEx.Match(Indirizzo);
					if (!match.Success)
					{
						break;
					}
				}
			}

			// Split never yields an empty array, so at least one iteration has set match.
			if (match.Success)
			{
				if (bEnabledInvioEmail==true)
				{
					btnSendEmail.Enabled=true;
				}
			}
			else
			{
				// Empty text with Obbligatorio false sets no error and lets focus leave; empty
				// text with Obbligatorio true, or non-empty invalid text, cancels.
				if (bObbligatorio==true)
				{
					e.Cancel=true;
					errorProvider1.SetError(textboxEmail,"Indirizzo Email non valido .... L'indirizzo email è obbligatorio");
				}
				if ((Text.Length>0)&&(bObbligatorio==false))
				{
					e.Cancel=true;
					errorProvider1.SetError(textboxEmail,"Indirizzo Email non valido ....Cancellalo, non è obbligatorio");
				}
				btnSendEmail.Enabled=false;
			}

		}

		private void textboxEmail_Enter(object sender, System.EventArgs e)
		{
			btnSendEmail.Enabled=false;
			errorProvider1.SetError(textboxEmail,"");
		}

		private void ControllaEmailAddress()
		{


		}

		private void btnSendEmail_Click(object sender, System.EventArgs e)
		{
			try
			{
				// With no attachments the raw text goes to the default client unsplit; with
				// attachments each segment, including an empty one after a trailing ';', is passed
				// to AddRecipientTo.
				if (_listaAllegati.Count==0)
				{
					LancioDefaultMailClient cDian=new LancioDefaultMailClient();
					cDian.StartDefaultClient(Text,"","");
				}
				else
				{
					MAPI cMAPI=new MAPI();
					for (Int32 i=0; i<_listaAllegati.Count;i++)
					{
						cMAPI.AddAttachment(_listaAllegati[i].ToString());
					}

					string[] stryDestinatari=null;
					stryDestinatari=textboxEmail.Text.Split(';');
					foreach (string destinatato in stryDestinatari)
					{
						cMAPI.AddRecipientTo(destinatato);						
					}
					cMAPI.SendMailPopup("", "");					
				}
			}
			catch
			{
				// Any exception from either path ends here with the same message, so its cause is
				// not shown.
				MessageBox.Show("Impossibile inviare una email attraverso il client email predefinito");
			}

		}

		/// <summary>
		/// Wires the textbox's TextChanged, KeyPress, Enter and Validating events and the control's
		/// Load, and starts the send button disabled; the third column is a fixed 35 pixels for the
		/// button, and the other two share the remaining width by percentage.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.textboxEmail = new System.Windows.Forms.TextBox();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.btnSendEmail = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Location = new System.Drawing.Point(3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(38, 51);
			this.label1.TabIndex = 0;
			this.label1.Text = "Email";
			// 
			// textboxEmail
			// 
			this.textboxEmail.BackColor = System.Drawing.Color.Beige;
			this.textboxEmail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textboxEmail.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textboxEmail.Location = new System.Drawing.Point(47, 3);
			this.textboxEmail.Multiline = true;
			this.textboxEmail.Name = "textboxEmail";
			this.textboxEmail.Size = new System.Drawing.Size(689, 45);
			this.textboxEmail.TabIndex = 1;
			this.toolTip1.SetToolTip(this.textboxEmail, "Non appena avrai inserito l\'indirizzo email il colore del testo e dello sfondo cam" +
						"bieranno");
			this.textboxEmail.TextChanged += new System.EventHandler(this.textboxEmail_TextChanged);
			this.textboxEmail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textboxEmail_KeyPress);
			this.textboxEmail.Enter += new System.EventHandler(this.textboxEmail_Enter);
			this.textboxEmail.Validating += new System.ComponentModel.CancelEventHandler(this.textboxEmail_Validating);
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// btnSendEmail
			// 
			this.btnSendEmail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnSendEmail.Enabled = false;
			this.btnSendEmail.Image = global::Bralarex.UserControls.Properties.Resources.email;
			this.btnSendEmail.Location = new System.Drawing.Point(742, 3);
			this.btnSendEmail.Name = "btnSendEmail";
			this.btnSendEmail.Size = new System.Drawing.Size(30, 45);
			this.btnSendEmail.TabIndex = 2;
			this.btnSendEmail.UseVisualStyleBackColor = true;
			this.btnSendEmail.Click += new System.EventHandler(this.btnSendEmail_Click);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.953992F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 94.04601F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.btnSendEmail, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.textboxEmail, 1, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(775, 51);
			this.tableLayoutPanel1.TabIndex = 3;
			// 
			// TextBoxMecMultiEmailAddress
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "TextBoxMecMultiEmailAddress";
			this.Size = new System.Drawing.Size(775, 51);
			this.Load += new System.EventHandler(this.TextBoxMecMultiEmailAddress_Load);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);

		}

	}
}
