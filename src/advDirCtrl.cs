/*
 * Builds a user control with a caption and a drop-down list holding Automatic, Up and Down in that
 * order. The DropDownList style limits the choice to those items.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ModelAvg
{
    /// <summary>
    /// user control with a caption and a combo box for choosing the adverse direction
    /// </summary>
    public class advDirCtrl : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Label captionLbl;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Public, so owners can read the selection: index 0 is Automatic, 1 is Up, 2 is Down.
        /// </summary>
        public System.Windows.Forms.ComboBox cbo;

        public advDirCtrl()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
           
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
            
        }

        private void InitializeComponent()
        {
            this.captionLbl = new System.Windows.Forms.Label();
            this.cbo = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // captionLbl
            // 
            this.captionLbl.AutoSize = true;
            this.captionLbl.BackColor = System.Drawing.SystemColors.ControlLight;
            this.captionLbl.Location = new System.Drawing.Point(0, 5);
            this.captionLbl.Margin = new System.Windows.Forms.Padding(0);
            this.captionLbl.Name = "captionLbl";
            this.captionLbl.Size = new System.Drawing.Size(102, 15);
            this.captionLbl.TabIndex = 0;
            this.captionLbl.Text = "Adverse Direction";
            this.captionLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbo
            // 
            this.cbo.BackColor = System.Drawing.SystemColors.Window;
            this.cbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo.FormattingEnabled = true;
            this.cbo.Items.AddRange(new object[] {
            "Automatic",
            "Up",
            "Down"});
            this.cbo.Location = new System.Drawing.Point(103, 0);
            this.cbo.Margin = new System.Windows.Forms.Padding(0);
            this.cbo.Name = "cbo";
            this.cbo.Size = new System.Drawing.Size(88, 23);
            this.cbo.TabIndex = 1;
            // 
            // advDirCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Controls.Add(this.cbo);
            this.Controls.Add(this.captionLbl);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "advDirCtrl";
            this.Size = new System.Drawing.Size(191, 23);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
   
    } // end class
}
