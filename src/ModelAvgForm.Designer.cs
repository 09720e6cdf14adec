namespace ModelAvg
{
    partial class ModelAvgForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button openDataBtn;
        private System.Windows.Forms.Button addModelsBtn;
        private System.Windows.Forms.Button runBtn;
        private System.Windows.Forms.Button optionsBtn;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ListView sessionLst;
        private System.Windows.Forms.Label dFilesLbl;
        private System.Windows.Forms.ListBox dFilesLst;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.openDataBtn = new System.Windows.Forms.Button();
            this.addModelsBtn = new System.Windows.Forms.Button();
            this.runBtn = new System.Windows.Forms.Button();
            this.optionsBtn = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.sessionLst = new System.Windows.Forms.ListView();
            this.dFilesLbl = new System.Windows.Forms.Label();
            this.dFilesLst = new System.Windows.Forms.ListBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // openDataBtn
            // 
            this.openDataBtn.Location = new System.Drawing.Point(12, 12);
            this.openDataBtn.Name = "openDataBtn";
            this.openDataBtn.Size = new System.Drawing.Size(100, 25);
            this.openDataBtn.TabIndex = 0;
            this.openDataBtn.Text = "Open Data...";
            this.openDataBtn.Click += new System.EventHandler(this.openDataBtn_Click);
            // 
            // addModelsBtn
            // 
            this.addModelsBtn.Enabled = false;
            this.addModelsBtn.Location = new System.Drawing.Point(118, 12);
            this.addModelsBtn.Name = "addModelsBtn";
            this.addModelsBtn.Size = new System.Drawing.Size(100, 25);
            this.addModelsBtn.TabIndex = 1;
            this.addModelsBtn.Text = "Add Models...";
            this.addModelsBtn.Click += new System.EventHandler(this.addModelsBtn_Click);
            // 
            // runBtn
            // 
            this.runBtn.Location = new System.Drawing.Point(224, 12);
            this.runBtn.Name = "runBtn";
            this.runBtn.Size = new System.Drawing.Size(100, 25);
            this.runBtn.TabIndex = 2;
            this.runBtn.Text = "Run";
            this.runBtn.Click += new System.EventHandler(this.runBtn_Click);
            // 
            // optionsBtn
            // 
            this.optionsBtn.Location = new System.Drawing.Point(330, 12);
            this.optionsBtn.Name = "optionsBtn";
            this.optionsBtn.Size = new System.Drawing.Size(100, 25);
            this.optionsBtn.TabIndex = 7;
            this.optionsBtn.Text = "Options...";
            this.optionsBtn.Click += new System.EventHandler(this.optionsBtn_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Location = new System.Drawing.Point(12, 45);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(736, 190);
            this.dataGridView1.TabIndex = 3;
            // 
            // sessionLst
            // 
            this.sessionLst.Columns.Add("Group", 90);
            this.sessionLst.Columns.Add("Model", 90);
            this.sessionLst.Columns.Add("Data Set", 280);
            this.sessionLst.Columns.Add("Option File", 270);
            this.sessionLst.FullRowSelect = true;
            this.sessionLst.HideSelection = false;
            this.sessionLst.Location = new System.Drawing.Point(12, 243);
            this.sessionLst.MultiSelect = false;
            this.sessionLst.Name = "sessionLst";
            this.sessionLst.Size = new System.Drawing.Size(736, 140);
            this.sessionLst.TabIndex = 4;
            this.sessionLst.View = System.Windows.Forms.View.Details;
            // 
            // dFilesLbl
            // 
            this.dFilesLbl.AutoSize = true;
            this.dFilesLbl.Location = new System.Drawing.Point(12, 391);
            this.dFilesLbl.Name = "dFilesLbl";
            this.dFilesLbl.Size = new System.Drawing.Size(120, 15);
            this.dFilesLbl.TabIndex = 5;
            this.dFilesLbl.Text = "Model files written:";
            // 
            // dFilesLst
            // 
            this.dFilesLst.Location = new System.Drawing.Point(12, 411);
            this.dFilesLst.Name = "dFilesLst";
            this.dFilesLst.Size = new System.Drawing.Size(736, 95);
            this.dFilesLst.TabIndex = 6;
            // 
            // ModelAvgForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 518);
            this.Controls.Add(this.openDataBtn);
            this.Controls.Add(this.addModelsBtn);
            this.Controls.Add(this.runBtn);
            this.Controls.Add(this.optionsBtn);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.sessionLst);
            this.Controls.Add(this.dFilesLbl);
            this.Controls.Add(this.dFilesLst);
            this.Name = "ModelAvgForm";
            this.Text = "Model Averaging";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
