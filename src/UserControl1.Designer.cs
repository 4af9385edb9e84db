namespace LorsaVio
{
    partial class UserControl1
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbSlice = new System.Windows.Forms.TextBox();
            this.cbEnableCP = new System.Windows.Forms.CheckBox();
            this.lbZ = new System.Windows.Forms.Label();
            this.lbY = new System.Windows.Forms.Label();
            this.lbX = new System.Windows.Forms.Label();
            this.cbDown = new System.Windows.Forms.CheckBox();
            this.cbUp = new System.Windows.Forms.CheckBox();
            this.cbStb = new System.Windows.Forms.CheckBox();
            this.cbPs = new System.Windows.Forms.CheckBox();
            this.cbFwd = new System.Windows.Forms.CheckBox();
            this.cbAft = new System.Windows.Forms.CheckBox();
            this.trbCP = new System.Windows.Forms.TrackBar();
            this.tbCPPosition = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnSubtract = new System.Windows.Forms.Button();
            this.btnResizeCP = new System.Windows.Forms.Button();
            this.gbCPSelection = new System.Windows.Forms.GroupBox();
            this.btnMaxDown = new System.Windows.Forms.Button();
            this.btnMaxUp = new System.Windows.Forms.Button();
            this.btnMaxStb = new System.Windows.Forms.Button();
            this.btnMaxPs = new System.Windows.Forms.Button();
            this.btnMaxFwd = new System.Windows.Forms.Button();
            this.btnMaxAft = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.gbAdjustCPPosition = new System.Windows.Forms.GroupBox();
            this.btnSetWtPt = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnNewProject = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.lblProjectName = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.lvScenes = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colCord = new System.Windows.Forms.ColumnHeader();
            this.colID = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnDeflateBox = new System.Windows.Forms.Button();
            this.btnInflateBox = new System.Windows.Forms.Button();
            this.btnResizeToObjs = new System.Windows.Forms.Button();
            this.btnSettings = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.trbCP)).BeginInit();
            this.gbCPSelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.gbAdjustCPPosition.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbSlice
            // 
            this.tbSlice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSlice.Location = new System.Drawing.Point(81, 44);
            this.tbSlice.Margin = new System.Windows.Forms.Padding(2);
            this.tbSlice.Name = "tbSlice";
            this.tbSlice.ReadOnly = true;
            this.tbSlice.Size = new System.Drawing.Size(262, 20);
            this.tbSlice.TabIndex = 26;
            this.tbSlice.Text = "200";
            this.tbSlice.TextChanged += new System.EventHandler(this.tbSlice_TextChanged);
            // 
            // cbEnableCP
            // 
            this.cbEnableCP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbEnableCP.AutoSize = true;
            this.cbEnableCP.Checked = true;
            this.cbEnableCP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbEnableCP.Location = new System.Drawing.Point(80, 77);
            this.cbEnableCP.Margin = new System.Windows.Forms.Padding(2);
            this.cbEnableCP.Name = "cbEnableCP";
            this.cbEnableCP.Size = new System.Drawing.Size(15, 14);
            this.cbEnableCP.TabIndex = 24;
            this.cbEnableCP.UseVisualStyleBackColor = true;
            this.cbEnableCP.CheckedChanged += new System.EventHandler(this.cbEnableCP_CheckedChanged);
            // 
            // lbZ
            // 
            this.lbZ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbZ.AutoSize = true;
            this.lbZ.Location = new System.Drawing.Point(203, 21);
            this.lbZ.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbZ.Name = "lbZ";
            this.lbZ.Size = new System.Drawing.Size(14, 13);
            this.lbZ.TabIndex = 23;
            this.lbZ.Text = "Z";
            // 
            // lbY
            // 
            this.lbY.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbY.AutoSize = true;
            this.lbY.Location = new System.Drawing.Point(121, 21);
            this.lbY.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbY.Name = "lbY";
            this.lbY.Size = new System.Drawing.Size(14, 13);
            this.lbY.TabIndex = 22;
            this.lbY.Text = "Y";
            // 
            // lbX
            // 
            this.lbX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbX.AutoSize = true;
            this.lbX.Location = new System.Drawing.Point(38, 21);
            this.lbX.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbX.Name = "lbX";
            this.lbX.Size = new System.Drawing.Size(14, 13);
            this.lbX.TabIndex = 21;
            this.lbX.Text = "X";
            // 
            // cbDown
            // 
            this.cbDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDown.AutoSize = true;
            this.cbDown.Location = new System.Drawing.Point(205, 62);
            this.cbDown.Margin = new System.Windows.Forms.Padding(2);
            this.cbDown.Name = "cbDown";
            this.cbDown.Size = new System.Drawing.Size(54, 17);
            this.cbDown.TabIndex = 20;
            this.cbDown.Text = "Down";
            this.cbDown.UseVisualStyleBackColor = true;
            this.cbDown.CheckedChanged += new System.EventHandler(this.checkboxCheckedChanged);
            // 
            // cbUp
            // 
            this.cbUp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbUp.AutoSize = true;
            this.cbUp.Location = new System.Drawing.Point(205, 40);
            this.cbUp.Margin = new System.Windows.Forms.Padding(2);
            this.cbUp.Name = "cbUp";
            this.cbUp.Size = new System.Drawing.Size(40, 17);
            this.cbUp.TabIndex = 19;
            this.cbUp.Text = "Up";
            this.cbUp.UseVisualStyleBackColor = true;
            this.cbUp.CheckedChanged += new System.EventHandler(this.checkboxCheckedChanged);
            // 
            // cbStb
            // 
            this.cbStb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbStb.AutoSize = true;
            this.cbStb.Location = new System.Drawing.Point(123, 62);
            this.cbStb.Margin = new System.Windows.Forms.Padding(2);
            this.cbStb.Name = "cbStb";
            this.cbStb.Size = new System.Drawing.Size(42, 17);
            this.cbStb.TabIndex = 18;
            this.cbStb.Text = "Stb";
            this.cbStb.UseVisualStyleBackColor = true;
            this.cbStb.CheckedChanged += new System.EventHandler(this.checkboxCheckedChanged);
            // 
            // cbPs
            // 
            this.cbPs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbPs.AutoSize = true;
            this.cbPs.Location = new System.Drawing.Point(123, 40);
            this.cbPs.Margin = new System.Windows.Forms.Padding(2);
            this.cbPs.Name = "cbPs";
            this.cbPs.Size = new System.Drawing.Size(38, 17);
            this.cbPs.TabIndex = 17;
            this.cbPs.Text = "Ps";
            this.cbPs.UseVisualStyleBackColor = true;
            this.cbPs.CheckedChanged += new System.EventHandler(this.checkboxCheckedChanged);
            // 
            // cbFwd
            // 
            this.cbFwd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbFwd.AutoSize = true;
            this.cbFwd.Location = new System.Drawing.Point(38, 62);
            this.cbFwd.Margin = new System.Windows.Forms.Padding(2);
            this.cbFwd.Name = "cbFwd";
            this.cbFwd.Size = new System.Drawing.Size(46, 17);
            this.cbFwd.TabIndex = 16;
            this.cbFwd.Text = "Fwd";
            this.cbFwd.UseVisualStyleBackColor = true;
            this.cbFwd.CheckedChanged += new System.EventHandler(this.checkboxCheckedChanged);
            // 
            // cbAft
            // 
            this.cbAft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbAft.AutoSize = true;
            this.cbAft.Location = new System.Drawing.Point(38, 40);
            this.cbAft.Margin = new System.Windows.Forms.Padding(2);
            this.cbAft.Name = "cbAft";
            this.cbAft.Size = new System.Drawing.Size(39, 17);
            this.cbAft.TabIndex = 15;
            this.cbAft.Text = "Aft";
            this.cbAft.UseVisualStyleBackColor = true;
            this.cbAft.CheckedChanged += new System.EventHandler(this.checkboxCheckedChanged);
            // 
            // trbCP
            // 
            this.trbCP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.trbCP.Location = new System.Drawing.Point(35, 18);
            this.trbCP.Margin = new System.Windows.Forms.Padding(2);
            this.trbCP.Name = "trbCP";
            this.trbCP.Size = new System.Drawing.Size(280, 45);
            this.trbCP.TabIndex = 14;
            this.trbCP.ValueChanged += new System.EventHandler(this.trbCP_Scroll);
            // 
            // tbCPPosition
            // 
            this.tbCPPosition.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbCPPosition.Location = new System.Drawing.Point(81, 20);
            this.tbCPPosition.Margin = new System.Windows.Forms.Padding(2);
            this.tbCPPosition.Name = "tbCPPosition";
            this.tbCPPosition.ReadOnly = true;
            this.tbCPPosition.Size = new System.Drawing.Size(86, 20);
            this.tbCPPosition.TabIndex = 28;
            this.tbCPPosition.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbCPPosition_KeyDown);
            this.tbCPPosition.Leave += new System.EventHandler(this.tbCPPosition_Leave);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Location = new System.Drawing.Point(320, 18);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(2);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(24, 24);
            this.btnAdd.TabIndex = 30;
            this.btnAdd.Text = "+";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAddSubtract_Click);
            // 
            // btnSubtract
            // 
            this.btnSubtract.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSubtract.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubtract.Location = new System.Drawing.Point(5, 18);
            this.btnSubtract.Margin = new System.Windows.Forms.Padding(2);
            this.btnSubtract.Name = "btnSubtract";
            this.btnSubtract.Size = new System.Drawing.Size(24, 24);
            this.btnSubtract.TabIndex = 31;
            this.btnSubtract.Text = "-";
            this.btnSubtract.UseVisualStyleBackColor = true;
            this.btnSubtract.Click += new System.EventHandler(this.btnAddSubtract_Click);
            // 
            // btnResizeCP
            // 
            this.btnResizeCP.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResizeCP.Location = new System.Drawing.Point(9, 99);
            this.btnResizeCP.Margin = new System.Windows.Forms.Padding(2);
            this.btnResizeCP.Name = "btnResizeCP";
            this.btnResizeCP.Size = new System.Drawing.Size(334, 21);
            this.btnResizeCP.TabIndex = 25;
            this.btnResizeCP.Text = "Maximize Boundaries";
            this.btnResizeCP.UseVisualStyleBackColor = true;
            this.btnResizeCP.Click += new System.EventHandler(this.btnResizeCP_Click);
            // 
            // gbCPSelection
            // 
            this.gbCPSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbCPSelection.Controls.Add(this.btnMaxDown);
            this.gbCPSelection.Controls.Add(this.btnMaxUp);
            this.gbCPSelection.Controls.Add(this.btnMaxStb);
            this.gbCPSelection.Controls.Add(this.btnMaxPs);
            this.gbCPSelection.Controls.Add(this.btnMaxFwd);
            this.gbCPSelection.Controls.Add(this.btnMaxAft);
            this.gbCPSelection.Controls.Add(this.pictureBox1);
            this.gbCPSelection.Controls.Add(this.cbDown);
            this.gbCPSelection.Controls.Add(this.cbAft);
            this.gbCPSelection.Controls.Add(this.cbFwd);
            this.gbCPSelection.Controls.Add(this.cbPs);
            this.gbCPSelection.Controls.Add(this.cbStb);
            this.gbCPSelection.Controls.Add(this.cbUp);
            this.gbCPSelection.Controls.Add(this.lbX);
            this.gbCPSelection.Controls.Add(this.lbY);
            this.gbCPSelection.Controls.Add(this.lbZ);
            this.gbCPSelection.Location = new System.Drawing.Point(11, 14);
            this.gbCPSelection.Margin = new System.Windows.Forms.Padding(2);
            this.gbCPSelection.Name = "gbCPSelection";
            this.gbCPSelection.Padding = new System.Windows.Forms.Padding(2);
            this.gbCPSelection.Size = new System.Drawing.Size(349, 91);
            this.gbCPSelection.TabIndex = 33;
            this.gbCPSelection.TabStop = false;
            this.gbCPSelection.Text = "Clipping Plane Selection";
            this.gbCPSelection.Paint += new System.Windows.Forms.PaintEventHandler(this.gbCPSelection_Paint);
            // 
            // btnMaxDown
            // 
            this.btnMaxDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMaxDown.Location = new System.Drawing.Point(165, 58);
            this.btnMaxDown.Name = "btnMaxDown";
            this.btnMaxDown.Size = new System.Drawing.Size(35, 23);
            this.btnMaxDown.TabIndex = 30;
            this.btnMaxDown.Text = "Max";
            this.btnMaxDown.UseVisualStyleBackColor = true;
            this.btnMaxDown.Click += new System.EventHandler(this.btnMax_Click);
            // 
            // btnMaxUp
            // 
            this.btnMaxUp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMaxUp.Location = new System.Drawing.Point(165, 36);
            this.btnMaxUp.Name = "btnMaxUp";
            this.btnMaxUp.Size = new System.Drawing.Size(35, 23);
            this.btnMaxUp.TabIndex = 29;
            this.btnMaxUp.Text = "Max";
            this.btnMaxUp.UseVisualStyleBackColor = true;
            this.btnMaxUp.Click += new System.EventHandler(this.btnMax_Click);
            // 
            // btnMaxStb
            // 
            this.btnMaxStb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMaxStb.Location = new System.Drawing.Point(83, 58);
            this.btnMaxStb.Name = "btnMaxStb";
            this.btnMaxStb.Size = new System.Drawing.Size(35, 23);
            this.btnMaxStb.TabIndex = 28;
            this.btnMaxStb.Text = "Max";
            this.btnMaxStb.UseVisualStyleBackColor = true;
            this.btnMaxStb.Click += new System.EventHandler(this.btnMax_Click);
            // 
            // btnMaxPs
            // 
            this.btnMaxPs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMaxPs.Location = new System.Drawing.Point(83, 36);
            this.btnMaxPs.Name = "btnMaxPs";
            this.btnMaxPs.Size = new System.Drawing.Size(35, 23);
            this.btnMaxPs.TabIndex = 27;
            this.btnMaxPs.Text = "Max";
            this.btnMaxPs.UseVisualStyleBackColor = true;
            this.btnMaxPs.Click += new System.EventHandler(this.btnMax_Click);
            // 
            // btnMaxFwd
            // 
            this.btnMaxFwd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMaxFwd.Location = new System.Drawing.Point(0, 58);
            this.btnMaxFwd.Name = "btnMaxFwd";
            this.btnMaxFwd.Size = new System.Drawing.Size(35, 23);
            this.btnMaxFwd.TabIndex = 26;
            this.btnMaxFwd.Text = "Max";
            this.btnMaxFwd.UseVisualStyleBackColor = true;
            this.btnMaxFwd.Click += new System.EventHandler(this.btnMax_Click);
            // 
            // btnMaxAft
            // 
            this.btnMaxAft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMaxAft.Location = new System.Drawing.Point(0, 36);
            this.btnMaxAft.Name = "btnMaxAft";
            this.btnMaxAft.Size = new System.Drawing.Size(35, 23);
            this.btnMaxAft.TabIndex = 25;
            this.btnMaxAft.Text = "Max";
            this.btnMaxAft.UseVisualStyleBackColor = true;
            this.btnMaxAft.Click += new System.EventHandler(this.btnMax_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = global::LorsaVio.Properties.Resources.lorsavio_02;
            this.pictureBox1.Location = new System.Drawing.Point(268, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(80, 76);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 24;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // gbAdjustCPPosition
            // 
            this.gbAdjustCPPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbAdjustCPPosition.Controls.Add(this.trbCP);
            this.gbAdjustCPPosition.Controls.Add(this.btnAdd);
            this.gbAdjustCPPosition.Controls.Add(this.btnSubtract);
            this.gbAdjustCPPosition.Location = new System.Drawing.Point(11, 110);
            this.gbAdjustCPPosition.Margin = new System.Windows.Forms.Padding(2);
            this.gbAdjustCPPosition.Name = "gbAdjustCPPosition";
            this.gbAdjustCPPosition.Padding = new System.Windows.Forms.Padding(2);
            this.gbAdjustCPPosition.Size = new System.Drawing.Size(349, 67);
            this.gbAdjustCPPosition.TabIndex = 34;
            this.gbAdjustCPPosition.TabStop = false;
            this.gbAdjustCPPosition.Text = "Adjust Clipping Plane Position";
            this.gbAdjustCPPosition.Paint += new System.Windows.Forms.PaintEventHandler(this.gbCPSelection_Paint);
            // 
            // btnSetWtPt
            // 
            this.btnSetWtPt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetWtPt.Location = new System.Drawing.Point(172, 20);
            this.btnSetWtPt.Name = "btnSetWtPt";
            this.btnSetWtPt.Size = new System.Drawing.Size(171, 20);
            this.btnSetWtPt.TabIndex = 35;
            this.btnSetWtPt.Text = "Set Point";
            this.btnSetWtPt.UseVisualStyleBackColor = true;
            this.btnSetWtPt.Click += new System.EventHandler(this.btnSetWtPt_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnNewProject);
            this.groupBox1.Controls.Add(this.btnUpdate);
            this.groupBox1.Controls.Add(this.lblProjectName);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.btnApply);
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.btnLoad);
            this.groupBox1.Controls.Add(this.lvScenes);
            this.groupBox1.Location = new System.Drawing.Point(11, 338);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(349, 241);
            this.groupBox1.TabIndex = 35;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Scenes";
            this.groupBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.gbCPSelection_Paint);
            // 
            // btnNewProject
            // 
            this.btnNewProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNewProject.Location = new System.Drawing.Point(268, 183);
            this.btnNewProject.Name = "btnNewProject";
            this.btnNewProject.Size = new System.Drawing.Size(75, 21);
            this.btnNewProject.TabIndex = 8;
            this.btnNewProject.Text = "New Project";
            this.btnNewProject.UseVisualStyleBackColor = true;
            this.btnNewProject.Click += new System.EventHandler(this.btnNewProject_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.Location = new System.Drawing.Point(268, 129);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 21);
            this.btnUpdate.TabIndex = 7;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // lblProjectName
            // 
            this.lblProjectName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblProjectName.AutoSize = true;
            this.lblProjectName.Location = new System.Drawing.Point(72, 25);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.Size = new System.Drawing.Size(10, 13);
            this.lblProjectName.TabIndex = 6;
            this.lblProjectName.Text = "-";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Project : ";
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Location = new System.Drawing.Point(268, 102);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 21);
            this.btnApply.TabIndex = 4;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(268, 156);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 21);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(269, 75);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 21);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoad.Location = new System.Drawing.Point(268, 48);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(75, 21);
            this.btnLoad.TabIndex = 1;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // lvScenes
            // 
            this.lvScenes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvScenes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colCord,
            this.colID});
            this.lvScenes.ContextMenuStrip = this.contextMenuStrip;
            this.lvScenes.FullRowSelect = true;
            this.lvScenes.HideSelection = false;
            this.lvScenes.Location = new System.Drawing.Point(12, 47);
            this.lvScenes.MultiSelect = false;
            this.lvScenes.Name = "lvScenes";
            this.lvScenes.Size = new System.Drawing.Size(251, 189);
            this.lvScenes.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvScenes.TabIndex = 0;
            this.lvScenes.UseCompatibleStateImageBehavior = false;
            this.lvScenes.View = System.Windows.Forms.View.Details;
            this.lvScenes.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvScenes_MouseClick);
            this.lvScenes.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvScenes_MouseDoubleClick);
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 175;
            // 
            // colCord
            // 
            this.colCord.Width = 0;
            // 
            // colID
            // 
            this.colID.Width = 0;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.btnDeflateBox);
            this.groupBox2.Controls.Add(this.btnInflateBox);
            this.groupBox2.Controls.Add(this.btnResizeToObjs);
            this.groupBox2.Controls.Add(this.btnSettings);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.tbSlice);
            this.groupBox2.Controls.Add(this.cbEnableCP);
            this.groupBox2.Controls.Add(this.btnSetWtPt);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.btnResizeCP);
            this.groupBox2.Controls.Add(this.tbCPPosition);
            this.groupBox2.Location = new System.Drawing.Point(11, 185);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(349, 148);
            this.groupBox2.TabIndex = 36;
            this.groupBox2.TabStop = false;
            this.groupBox2.Paint += new System.Windows.Forms.PaintEventHandler(this.gbCPSelection_Paint);
            this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
            // 
            // btnDeflateBox
            // 
            this.btnDeflateBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeflateBox.Location = new System.Drawing.Point(270, 122);
            this.btnDeflateBox.Margin = new System.Windows.Forms.Padding(2);
            this.btnDeflateBox.Name = "btnDeflateBox";
            this.btnDeflateBox.Size = new System.Drawing.Size(73, 21);
            this.btnDeflateBox.TabIndex = 41;
            this.btnDeflateBox.Text = "Deflate Box";
            this.btnDeflateBox.UseVisualStyleBackColor = true;
            this.btnDeflateBox.Click += new System.EventHandler(this.btnDeflateBox_Click);
            // 
            // btnInflateBox
            // 
            this.btnInflateBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInflateBox.Location = new System.Drawing.Point(201, 122);
            this.btnInflateBox.Margin = new System.Windows.Forms.Padding(2);
            this.btnInflateBox.Name = "btnInflateBox";
            this.btnInflateBox.Size = new System.Drawing.Size(65, 21);
            this.btnInflateBox.TabIndex = 40;
            this.btnInflateBox.Text = "Inflate Box";
            this.btnInflateBox.UseVisualStyleBackColor = true;
            this.btnInflateBox.Click += new System.EventHandler(this.btnInflateBox_Click);
            // 
            // btnResizeToObjs
            // 
            this.btnResizeToObjs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResizeToObjs.Location = new System.Drawing.Point(9, 122);
            this.btnResizeToObjs.Margin = new System.Windows.Forms.Padding(2);
            this.btnResizeToObjs.Name = "btnResizeToObjs";
            this.btnResizeToObjs.Size = new System.Drawing.Size(188, 21);
            this.btnResizeToObjs.TabIndex = 39;
            this.btnResizeToObjs.Text = "Resize To Objects";
            this.btnResizeToObjs.UseVisualStyleBackColor = true;
            this.btnResizeToObjs.Click += new System.EventHandler(this.btnResizeToObjs_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSettings.Location = new System.Drawing.Point(108, 71);
            this.btnSettings.Margin = new System.Windows.Forms.Padding(2);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(235, 24);
            this.btnSettings.TabIndex = 38;
            this.btnSettings.Text = "Settings";
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 37;
            this.label3.Text = "Enable CP : ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 36;
            this.label2.Text = "Min Slice : ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 29;
            this.label1.Text = "CP Position : ";
            // 
            // UserControl1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbAdjustCPPosition);
            this.Controls.Add(this.gbCPSelection);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(307, 581);
            this.Name = "UserControl1";
            this.Size = new System.Drawing.Size(377, 581);
            this.Load += new System.EventHandler(this.UserControl1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trbCP)).EndInit();
            this.gbCPSelection.ResumeLayout(false);
            this.gbCPSelection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.gbAdjustCPPosition.ResumeLayout(false);
            this.gbAdjustCPPosition.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TextBox tbSlice;
        private System.Windows.Forms.CheckBox cbEnableCP;
        private System.Windows.Forms.Label lbZ;
        private System.Windows.Forms.Label lbY;
        private System.Windows.Forms.Label lbX;
        private System.Windows.Forms.CheckBox cbDown;
        private System.Windows.Forms.CheckBox cbUp;
        private System.Windows.Forms.CheckBox cbStb;
        private System.Windows.Forms.CheckBox cbPs;
        private System.Windows.Forms.CheckBox cbFwd;
        private System.Windows.Forms.CheckBox cbAft;
        private System.Windows.Forms.TrackBar trbCP;
        private System.Windows.Forms.TextBox tbCPPosition;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnSubtract;
        private System.Windows.Forms.GroupBox gbCPSelection;
        private System.Windows.Forms.Button btnResizeCP;
        private System.Windows.Forms.GroupBox gbAdjustCPPosition;
        private System.Windows.Forms.Button btnSetWtPt;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.ListView lvScenes;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colCord;
        private System.Windows.Forms.ColumnHeader colID;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Label lblProjectName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnResizeToObjs;
        private System.Windows.Forms.Button btnNewProject;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.Button btnInflateBox;
        private System.Windows.Forms.Button btnDeflateBox;
        private System.Windows.Forms.Button btnMaxAft;
        private System.Windows.Forms.Button btnMaxFwd;
        private System.Windows.Forms.Button btnMaxStb;
        private System.Windows.Forms.Button btnMaxPs;
        private System.Windows.Forms.Button btnMaxDown;
        private System.Windows.Forms.Button btnMaxUp;
    }
}
