using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace ModelAvg
{
    partial class restrictionCtrl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label captionLbl;
        public System.Windows.Forms.ComboBox cbo;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.cbo = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // captionLbl
            // 
            this.captionLbl.AutoSize = true;
            this.captionLbl.Location = new System.Drawing.Point(0, 5);
            this.captionLbl.Margin = new System.Windows.Forms.Padding(0);
            this.captionLbl.Name = "captionLbl";
            this.captionLbl.Size = new System.Drawing.Size(65, 15);
            this.captionLbl.TabIndex = 0;
            this.captionLbl.Text = "Restriction";
            this.captionLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbo
            // 
            this.cbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo.FormattingEnabled = true;
            this.cbo.Items.AddRange(new object[] {
            "None",
            "Non-positive",
            "Non-negative"});
            this.cbo.Location = new System.Drawing.Point(68, 0);
            this.cbo.Margin = new System.Windows.Forms.Padding(0);
            this.cbo.Name = "cbo";
            this.cbo.Size = new System.Drawing.Size(111, 23);
            this.cbo.TabIndex = 1;
            // 
            // restrictionCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Controls.Add(this.cbo);
            this.Controls.Add(this.captionLbl);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "restrictionCtrl";
            this.Size = new System.Drawing.Size(179, 23);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
