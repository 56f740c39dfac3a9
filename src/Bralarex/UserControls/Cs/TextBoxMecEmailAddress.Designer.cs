namespace Bralarex.UserControls.Cs
{
    partial class TextBoxMecEmailAddress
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
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.textboxEmail = new System.Windows.Forms.TextBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnSendEmail = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Email";
            // 
            // textboxEmail
            // 
            this.textboxEmail.BackColor = System.Drawing.Color.Beige;
            this.textboxEmail.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textboxEmail.Location = new System.Drawing.Point(38, 0);
            this.textboxEmail.Name = "textboxEmail";
            this.textboxEmail.Size = new System.Drawing.Size(259, 20);
            this.textboxEmail.TabIndex = 1;
            this.toolTip1.SetToolTip(this.textboxEmail, "Non appena avrai inserito l'indirizzo email il colore del testo e dello sfondo cambieranno");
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
            this.btnSendEmail.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSendEmail.Enabled = false;
            this.btnSendEmail.Image = global::Bralarex.UserControls.Properties.Resources.email;
            this.btnSendEmail.Location = new System.Drawing.Point(331, 0);
            this.btnSendEmail.Name = "btnSendEmail";
            this.btnSendEmail.Size = new System.Drawing.Size(35, 23);
            this.btnSendEmail.TabIndex = 2;
            this.btnSendEmail.UseVisualStyleBackColor = true;
            this.btnSendEmail.Click += new System.EventHandler(this.btnSendEmail_Click);
            // 
            // TextBoxMecEmailAddress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.Controls.Add(this.btnSendEmail);
            this.Controls.Add(this.textboxEmail);
            this.Controls.Add(this.label1);
            this.Name = "TextBoxMecEmailAddress";
            this.Size = new System.Drawing.Size(366, 23);
            this.Load += new System.EventHandler(this.TextBoxMecEmailAddress_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textboxEmail;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Button btnSendEmail;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
