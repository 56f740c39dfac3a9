using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using Bralarex.UserControls;
using Bralarex.UserControls.Cs;

namespace Bralarex.UserControls
{
    /// <summary>
    /// Has no child controls or members of its own, so it shows and behaves as UCBaseDB.
    /// </summary>
    public class TextBoxHashKeyDecimal : Bralarex.UserControls.Cs.UCBaseDB
    {


        private System.ComponentModel.IContainer components = null;

        public TextBoxHashKeyDecimal()
        {
            InitializeComponent();
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is always created in InitializeComponent here, so it is disposed with the
            // control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            // 
            // TextBoxHashKeyDecimal
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
