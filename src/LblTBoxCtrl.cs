/*
 * Builds a small user control that pairs a caption label with a text box, laid out by
 * InitializeComponent. Dispose releases the components container only when disposing.
 */
using System.Windows.Forms;

namespace ModelAvg
{
    public class LblTBoxCtrl : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Label captionLbl;
        /// <summary>
        /// Public, so the owning form can read and set its Text directly.
        /// </summary>
        public System.Windows.Forms.TextBox textBox;
        private System.ComponentModel.IContainer components = null;

        public LblTBoxCtrl()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
{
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
            this.captionLbl = new System.Windows.Forms.Label();
            this.textBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // captionLbl
            // 
            this.captionLbl.AutoSize = true;
            this.captionLbl.Location = new System.Drawing.Point(-1, 4);
            this.captionLbl.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.captionLbl.Name = "captionLbl";
            this.captionLbl.Size = new System.Drawing.Size(110, 15);
            this.captionLbl.TabIndex = 0;
            this.captionLbl.Text = "Deg. of Polynomial";
            // 
            // textBox
            // 
            this.textBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox.Location = new System.Drawing.Point(109, 1);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(27, 21);
            this.textBox.TabIndex = 1;
            // 
            // LblTBoxCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.captionLbl);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "LblTBoxCtrl";
            this.Size = new System.Drawing.Size(137, 23);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
