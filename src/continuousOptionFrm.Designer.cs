namespace ModelAvg
{
    partial class continuousOptionFrm
    {
        private System.Windows.Forms.Label doseLbl;
        private System.Windows.Forms.Label respLbl;
        private System.Windows.Forms.Label nsubLbl;
        private System.Windows.Forms.Label meanLbl;
        private System.Windows.Forms.Label sdevLbl;
        internal System.Windows.Forms.ComboBox doseCbo;
        internal System.Windows.Forms.ComboBox respCbo;
        internal System.Windows.Forms.ComboBox nsubCbo;
        internal System.Windows.Forms.ComboBox meanCbo;
        internal System.Windows.Forms.ComboBox sdevCbo;
        internal advDirCtrl advDirCtrl1;
        internal restrictionCtrl restrictionCtrl1;
        internal LblTBoxCtrl lblTBoxCtrl1;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button cancelBtn;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.doseLbl = new System.Windows.Forms.Label();
            this.respLbl = new System.Windows.Forms.Label();
            this.nsubLbl = new System.Windows.Forms.Label();
            this.meanLbl = new System.Windows.Forms.Label();
            this.sdevLbl = new System.Windows.Forms.Label();
            this.doseCbo = new System.Windows.Forms.ComboBox();
            this.respCbo = new System.Windows.Forms.ComboBox();
            this.nsubCbo = new System.Windows.Forms.ComboBox();
            this.meanCbo = new System.Windows.Forms.ComboBox();
            this.sdevCbo = new System.Windows.Forms.ComboBox();
            this.advDirCtrl1 = new advDirCtrl();
            this.restrictionCtrl1 = new restrictionCtrl();
            this.lblTBoxCtrl1 = new LblTBoxCtrl();
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // doseLbl
            // 
            this.doseLbl.AutoSize = true;
            this.doseLbl.ForeColor = System.Drawing.Color.White;
            this.doseLbl.Location = new System.Drawing.Point(12, 18);
            this.doseLbl.Name = "doseLbl";
            this.doseLbl.Text = "Dose";
            // 
            // respLbl
            // 
            this.respLbl.AutoSize = true;
            this.respLbl.ForeColor = System.Drawing.Color.White;
            this.respLbl.Location = new System.Drawing.Point(12, 48);
            this.respLbl.Name = "respLbl";
            this.respLbl.Text = "Response";
            // 
            // nsubLbl
            // 
            this.nsubLbl.AutoSize = true;
            this.nsubLbl.ForeColor = System.Drawing.Color.White;
            this.nsubLbl.Location = new System.Drawing.Point(12, 78);
            this.nsubLbl.Name = "nsubLbl";
            this.nsubLbl.Text = "No. of Subjects";
            // 
            // meanLbl
            // 
            this.meanLbl.AutoSize = true;
            this.meanLbl.ForeColor = System.Drawing.Color.White;
            this.meanLbl.Location = new System.Drawing.Point(12, 108);
            this.meanLbl.Name = "meanLbl";
            this.meanLbl.Text = "Mean";
            // 
            // sdevLbl
            // 
            this.sdevLbl.AutoSize = true;
            this.sdevLbl.ForeColor = System.Drawing.Color.White;
            this.sdevLbl.Location = new System.Drawing.Point(12, 138);
            this.sdevLbl.Name = "sdevLbl";
            this.sdevLbl.Text = "Std. Dev.";
            // 
            // doseCbo
            // 
            this.doseCbo.Location = new System.Drawing.Point(120, 15);
            this.doseCbo.Name = "doseCbo";
            this.doseCbo.Size = new System.Drawing.Size(150, 23);
            this.doseCbo.TabIndex = 0;
            // 
            // respCbo
            // 
            this.respCbo.Location = new System.Drawing.Point(120, 45);
            this.respCbo.Name = "respCbo";
            this.respCbo.Size = new System.Drawing.Size(150, 23);
            this.respCbo.TabIndex = 1;
            // 
            // nsubCbo
            // 
            this.nsubCbo.Location = new System.Drawing.Point(120, 75);
            this.nsubCbo.Name = "nsubCbo";
            this.nsubCbo.Size = new System.Drawing.Size(150, 23);
            this.nsubCbo.TabIndex = 2;
            // 
            // meanCbo
            // 
            this.meanCbo.Location = new System.Drawing.Point(120, 105);
            this.meanCbo.Name = "meanCbo";
            this.meanCbo.Size = new System.Drawing.Size(150, 23);
            this.meanCbo.TabIndex = 3;
            // 
            // sdevCbo
            // 
            this.sdevCbo.Location = new System.Drawing.Point(120, 135);
            this.sdevCbo.Name = "sdevCbo";
            this.sdevCbo.Size = new System.Drawing.Size(150, 23);
            this.sdevCbo.TabIndex = 4;
            // 
            // advDirCtrl1
            // 
            this.advDirCtrl1.Location = new System.Drawing.Point(320, 15);
            this.advDirCtrl1.Name = "advDirCtrl1";
            this.advDirCtrl1.TabIndex = 5;
            // 
            // restrictionCtrl1
            // 
            this.restrictionCtrl1.Location = new System.Drawing.Point(320, 45);
            this.restrictionCtrl1.Name = "restrictionCtrl1";
            this.restrictionCtrl1.TabIndex = 6;
            // 
            // lblTBoxCtrl1
            // 
            this.lblTBoxCtrl1.Location = new System.Drawing.Point(320, 75);
            this.lblTBoxCtrl1.Name = "lblTBoxCtrl1";
            this.lblTBoxCtrl1.TabIndex = 7;
            // 
            // okBtn
            // 
            this.okBtn.BackColor = System.Drawing.SystemColors.Control;
            this.okBtn.Location = new System.Drawing.Point(500, 220);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(80, 25);
            this.okBtn.TabIndex = 8;
            this.okBtn.Text = "OK";
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.BackColor = System.Drawing.SystemColors.Control;
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(590, 220);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(80, 25);
            this.cancelBtn.TabIndex = 9;
            this.cancelBtn.Text = "Cancel";
            // 
            // continuousOptionFrm
            // 
            this.AcceptButton = this.okBtn;
            this.CancelButton = this.cancelBtn;
            this.Controls.Add(this.doseLbl);
            this.Controls.Add(this.respLbl);
            this.Controls.Add(this.nsubLbl);
            this.Controls.Add(this.meanLbl);
            this.Controls.Add(this.sdevLbl);
            this.Controls.Add(this.doseCbo);
            this.Controls.Add(this.respCbo);
            this.Controls.Add(this.nsubCbo);
            this.Controls.Add(this.meanCbo);
            this.Controls.Add(this.sdevCbo);
            this.Controls.Add(this.advDirCtrl1);
            this.Controls.Add(this.restrictionCtrl1);
            this.Controls.Add(this.lblTBoxCtrl1);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.cancelBtn);
            this.Name = "continuousOptionFrm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
