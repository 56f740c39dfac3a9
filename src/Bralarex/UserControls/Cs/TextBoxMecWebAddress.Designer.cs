namespace Bralarex.UserControls.Cs
{
    partial class TextBoxMecWebAddress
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
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnViewWeb = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.textboxWeb = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Web";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // btnViewWeb
            // 
            this.btnViewWeb.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnViewWeb.Enabled = false;
            this.btnViewWeb.Image = global::Bralarex.UserControls.Properties.Resources.Web_Small_Globe;
            this.btnViewWeb.Location = new System.Drawing.Point(331, 0);
            this.btnViewWeb.Name = "btnViewWeb";
            this.btnViewWeb.Size = new System.Drawing.Size(35, 22);
            this.btnViewWeb.TabIndex = 2;
            this.btnViewWeb.UseVisualStyleBackColor = true;
            this.btnViewWeb.Click += new System.EventHandler(this.btnSendEmail_Click);
            // 
            // textboxWeb
            // 
            this.textboxWeb.BackColor = System.Drawing.Color.Beige;
            this.textboxWeb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textboxWeb.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textboxWeb.Location = new System.Drawing.Point(30, 0);
            this.textboxWeb.Multiline = true;
            this.textboxWeb.Name = "textboxWeb";
            this.textboxWeb.Size = new System.Drawing.Size(301, 22);
            this.textboxWeb.TabIndex = 3;
            this.toolTip1.SetToolTip(this.textboxWeb, "Non appena avrai inserito l'indirizzo email il colore del testo e dello sfondo cambieranno");
            this.textboxWeb.TextChanged += new System.EventHandler(this.textboxEmail_TextChanged);
            // 
            // TextBoxMecWebAddress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.Controls.Add(this.textboxWeb);
            this.Controls.Add(this.btnViewWeb);
            this.Controls.Add(this.label1);
            this.Name = "TextBoxMecWebAddress";
            this.Size = new System.Drawing.Size(366, 22);
            this.Load += new System.EventHandler(this.TextBoxMecWebAddress_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Button btnViewWeb;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox textboxWeb;
    }
}
