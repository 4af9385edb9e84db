namespace LorsaVio
{
    partial class FormSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.lblAftName = new System.Windows.Forms.Label();
            this.tbAftName = new System.Windows.Forms.TextBox();
            this.lblFwdName = new System.Windows.Forms.Label();
            this.tbFwdName = new System.Windows.Forms.TextBox();
            this.lblStbName = new System.Windows.Forms.Label();
            this.tbStbName = new System.Windows.Forms.TextBox();
            this.lblPsName = new System.Windows.Forms.Label();
            this.tbPsName = new System.Windows.Forms.TextBox();
            this.lblDownName = new System.Windows.Forms.Label();
            this.tbDownName = new System.Windows.Forms.TextBox();
            this.lblUpName = new System.Windows.Forms.Label();
            this.tbUpName = new System.Windows.Forms.TextBox();
            this.lblSliceValue = new System.Windows.Forms.Label();
            this.tbSliceValue = new System.Windows.Forms.TextBox();
            this.lblIncDecAmount = new System.Windows.Forms.Label();
            this.tbIncDecAmount = new System.Windows.Forms.TextBox();
            this.lblResizeOffset = new System.Windows.Forms.Label();
            this.tbResizeOffset = new System.Windows.Forms.TextBox();
            this.cbApplyToAllViews = new System.Windows.Forms.CheckBox();
            this.lblProject = new System.Windows.Forms.Label();
            this.cbProjects = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblAftName
            // 
            this.lblAftName.AutoSize = true;
            this.lblAftName.Location = new System.Drawing.Point(12, 15);
            this.lblAftName.Name = "lblAftName";
            this.lblAftName.TabIndex = 0;
            this.lblAftName.Text = "Aft (-X) : ";
            // 
            // tbAftName
            // 
            this.tbAftName.Location = new System.Drawing.Point(110, 12);
            this.tbAftName.Name = "tbAftName";
            this.tbAftName.Size = new System.Drawing.Size(183, 20);
            this.tbAftName.TabIndex = 1;
            // 
            // lblFwdName
            // 
            this.lblFwdName.AutoSize = true;
            this.lblFwdName.Location = new System.Drawing.Point(12, 41);
            this.lblFwdName.Name = "lblFwdName";
            this.lblFwdName.TabIndex = 2;
            this.lblFwdName.Text = "Fwd (+X) : ";
            // 
            // tbFwdName
            // 
            this.tbFwdName.Location = new System.Drawing.Point(110, 38);
            this.tbFwdName.Name = "tbFwdName";
            this.tbFwdName.Size = new System.Drawing.Size(183, 20);
            this.tbFwdName.TabIndex = 3;
            // 
            // lblStbName
            // 
            this.lblStbName.AutoSize = true;
            this.lblStbName.Location = new System.Drawing.Point(12, 67);
            this.lblStbName.Name = "lblStbName";
            this.lblStbName.TabIndex = 4;
            this.lblStbName.Text = "Stb (-Y) : ";
            // 
            // tbStbName
            // 
            this.tbStbName.Location = new System.Drawing.Point(110, 64);
            this.tbStbName.Name = "tbStbName";
            this.tbStbName.Size = new System.Drawing.Size(183, 20);
            this.tbStbName.TabIndex = 5;
            // 
            // lblPsName
            // 
            this.lblPsName.AutoSize = true;
            this.lblPsName.Location = new System.Drawing.Point(12, 93);
            this.lblPsName.Name = "lblPsName";
            this.lblPsName.TabIndex = 6;
            this.lblPsName.Text = "Ps (+Y) : ";
            // 
            // tbPsName
            // 
            this.tbPsName.Location = new System.Drawing.Point(110, 90);
            this.tbPsName.Name = "tbPsName";
            this.tbPsName.Size = new System.Drawing.Size(183, 20);
            this.tbPsName.TabIndex = 7;
            // 
            // lblDownName
            // 
            this.lblDownName.AutoSize = true;
            this.lblDownName.Location = new System.Drawing.Point(12, 119);
            this.lblDownName.Name = "lblDownName";
            this.lblDownName.TabIndex = 8;
            this.lblDownName.Text = "Down (-Z) : ";
            // 
            // tbDownName
            // 
            this.tbDownName.Location = new System.Drawing.Point(110, 116);
            this.tbDownName.Name = "tbDownName";
            this.tbDownName.Size = new System.Drawing.Size(183, 20);
            this.tbDownName.TabIndex = 9;
            // 
            // lblUpName
            // 
            this.lblUpName.AutoSize = true;
            this.lblUpName.Location = new System.Drawing.Point(12, 145);
            this.lblUpName.Name = "lblUpName";
            this.lblUpName.TabIndex = 10;
            this.lblUpName.Text = "Up (+Z) : ";
            // 
            // tbUpName
            // 
            this.tbUpName.Location = new System.Drawing.Point(110, 142);
            this.tbUpName.Name = "tbUpName";
            this.tbUpName.Size = new System.Drawing.Size(183, 20);
            this.tbUpName.TabIndex = 11;
            // 
            // lblSliceValue
            // 
            this.lblSliceValue.AutoSize = true;
            this.lblSliceValue.Location = new System.Drawing.Point(12, 171);
            this.lblSliceValue.Name = "lblSliceValue";
            this.lblSliceValue.TabIndex = 12;
            this.lblSliceValue.Text = "Min Slice : ";
            // 
            // tbSliceValue
            // 
            this.tbSliceValue.Location = new System.Drawing.Point(110, 168);
            this.tbSliceValue.Name = "tbSliceValue";
            this.tbSliceValue.Size = new System.Drawing.Size(183, 20);
            this.tbSliceValue.TabIndex = 13;
            // 
            // lblIncDecAmount
            // 
            this.lblIncDecAmount.AutoSize = true;
            this.lblIncDecAmount.Location = new System.Drawing.Point(12, 197);
            this.lblIncDecAmount.Name = "lblIncDecAmount";
            this.lblIncDecAmount.TabIndex = 14;
            this.lblIncDecAmount.Text = "Step amount : ";
            // 
            // tbIncDecAmount
            // 
            this.tbIncDecAmount.Location = new System.Drawing.Point(110, 194);
            this.tbIncDecAmount.Name = "tbIncDecAmount";
            this.tbIncDecAmount.Size = new System.Drawing.Size(183, 20);
            this.tbIncDecAmount.TabIndex = 15;
            // 
            // lblResizeOffset
            // 
            this.lblResizeOffset.AutoSize = true;
            this.lblResizeOffset.Location = new System.Drawing.Point(12, 223);
            this.lblResizeOffset.Name = "lblResizeOffset";
            this.lblResizeOffset.TabIndex = 16;
            this.lblResizeOffset.Text = "Resize offset : ";
            // 
            // tbResizeOffset
            // 
            this.tbResizeOffset.Location = new System.Drawing.Point(110, 220);
            this.tbResizeOffset.Name = "tbResizeOffset";
            this.tbResizeOffset.Size = new System.Drawing.Size(183, 20);
            this.tbResizeOffset.TabIndex = 17;
            // 
            // cbApplyToAllViews
            // 
            this.cbApplyToAllViews.AutoSize = true;
            this.cbApplyToAllViews.Location = new System.Drawing.Point(110, 247);
            this.cbApplyToAllViews.Name = "cbApplyToAllViews";
            this.cbApplyToAllViews.TabIndex = 18;
            this.cbApplyToAllViews.Text = "Apply to all views";
            this.cbApplyToAllViews.UseVisualStyleBackColor = true;
            // 
            // lblProject
            // 
            this.lblProject.AutoSize = true;
            this.lblProject.Location = new System.Drawing.Point(12, 275);
            this.lblProject.Name = "lblProject";
            this.lblProject.TabIndex = 19;
            this.lblProject.Text = "Project : ";
            // 
            // cbProjects
            // 
            this.cbProjects.DisplayMember = "Name";
            this.cbProjects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProjects.Location = new System.Drawing.Point(110, 272);
            this.cbProjects.Name = "cbProjects";
            this.cbProjects.Size = new System.Drawing.Size(183, 21);
            this.cbProjects.TabIndex = 20;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(137, 305);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 21;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(218, 305);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormSettings
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(305, 340);
            this.Controls.Add(this.lblAftName);
            this.Controls.Add(this.tbAftName);
            this.Controls.Add(this.lblFwdName);
            this.Controls.Add(this.tbFwdName);
            this.Controls.Add(this.lblStbName);
            this.Controls.Add(this.tbStbName);
            this.Controls.Add(this.lblPsName);
            this.Controls.Add(this.tbPsName);
            this.Controls.Add(this.lblDownName);
            this.Controls.Add(this.tbDownName);
            this.Controls.Add(this.lblUpName);
            this.Controls.Add(this.tbUpName);
            this.Controls.Add(this.lblSliceValue);
            this.Controls.Add(this.tbSliceValue);
            this.Controls.Add(this.lblIncDecAmount);
            this.Controls.Add(this.tbIncDecAmount);
            this.Controls.Add(this.lblResizeOffset);
            this.Controls.Add(this.tbResizeOffset);
            this.Controls.Add(this.cbApplyToAllViews);
            this.Controls.Add(this.lblProject);
            this.Controls.Add(this.cbProjects);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblAftName;
        private System.Windows.Forms.TextBox tbAftName;
        private System.Windows.Forms.Label lblFwdName;
        private System.Windows.Forms.TextBox tbFwdName;
        private System.Windows.Forms.Label lblStbName;
        private System.Windows.Forms.TextBox tbStbName;
        private System.Windows.Forms.Label lblPsName;
        private System.Windows.Forms.TextBox tbPsName;
        private System.Windows.Forms.Label lblDownName;
        private System.Windows.Forms.TextBox tbDownName;
        private System.Windows.Forms.Label lblUpName;
        private System.Windows.Forms.TextBox tbUpName;
        private System.Windows.Forms.Label lblSliceValue;
        private System.Windows.Forms.TextBox tbSliceValue;
        private System.Windows.Forms.Label lblIncDecAmount;
        private System.Windows.Forms.TextBox tbIncDecAmount;
        private System.Windows.Forms.Label lblResizeOffset;
        private System.Windows.Forms.TextBox tbResizeOffset;
        private System.Windows.Forms.CheckBox cbApplyToAllViews;
        private System.Windows.Forms.Label lblProject;
        private System.Windows.Forms.ComboBox cbProjects;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
