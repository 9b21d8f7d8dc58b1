namespace PerspectiveImageCorrection
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private delegate void DelegateOpenFile(string s);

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.button1 = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.BtnRotateSource = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.CVimageBoxLeft = new Emgu.CV.UI.ImageBox();
            this.BtnLoad = new System.Windows.Forms.Button();
            this.MousePosSrc = new System.Windows.Forms.Label();
            this.SizeSrc = new System.Windows.Forms.Label();
            this.GPRealRectSize = new System.Windows.Forms.GroupBox();
            this.YChange = new System.Windows.Forms.Button();
            this.edSizeY = new System.Windows.Forms.TextBox();
            this.edSizeX = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.XChange = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.MousePosDst = new System.Windows.Forms.Label();
            this.BtnProcess = new System.Windows.Forms.Button();
            this.BtnSave = new System.Windows.Forms.Button();
            this.SizeDst = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.CVimageBoxRight = new Emgu.CV.UI.ImageBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.userManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prozessToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.leftViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panZoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rightClickMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rightViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panZoomToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.rightClickMenuToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ProcessSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoProcessImage = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CVimageBoxLeft)).BeginInit();
            this.GPRealRectSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CVimageBoxRight)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(211, 72);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 27);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.BtnRotateSource);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.CVimageBoxLeft);
            this.splitContainer1.Panel1.Controls.Add(this.BtnLoad);
            this.splitContainer1.Panel1.Controls.Add(this.MousePosSrc);
            this.splitContainer1.Panel1.Controls.Add(this.SizeSrc);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.GPRealRectSize);
            this.splitContainer1.Panel2.Controls.Add(this.MousePosDst);
            this.splitContainer1.Panel2.Controls.Add(this.BtnProcess);
            this.splitContainer1.Panel2.Controls.Add(this.BtnSave);
            this.splitContainer1.Panel2.Controls.Add(this.SizeDst);
            this.splitContainer1.Panel2.Controls.Add(this.label4);
            this.splitContainer1.Panel2.Controls.Add(this.CVimageBoxRight);
            this.splitContainer1.Panel2.Controls.Add(this.button1);
            this.splitContainer1.Size = new System.Drawing.Size(1008, 701);
            this.splitContainer1.SplitterDistance = 492;
            this.splitContainer1.TabIndex = 5;
            // 
            // BtnRotateSource
            // 
            this.BtnRotateSource.BackgroundImage = global::PerspectiveImageCorrection.Properties.Resources.ArrowReturnRight_Blue;
            this.BtnRotateSource.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BtnRotateSource.Location = new System.Drawing.Point(54, 12);
            this.BtnRotateSource.Name = "BtnRotateSource";
            this.BtnRotateSource.Size = new System.Drawing.Size(30, 30);
            this.BtnRotateSource.TabIndex = 300;
            this.BtnRotateSource.UseVisualStyleBackColor = true;
            this.BtnRotateSource.Click += new System.EventHandler(this.BtnRotateSource_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(3, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Source image";
            // 
            // CVimageBoxLeft
            // 
            this.CVimageBoxLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CVimageBoxLeft.FunctionalMode = Emgu.CV.UI.ImageBox.FunctionalModeOption.PanAndZoom;
            this.CVimageBoxLeft.Location = new System.Drawing.Point(3, 62);
            this.CVimageBoxLeft.Name = "CVimageBoxLeft";
            this.CVimageBoxLeft.Size = new System.Drawing.Size(486, 601);
            this.CVimageBoxLeft.TabIndex = 2;
            this.CVimageBoxLeft.TabStop = false;
            this.CVimageBoxLeft.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CVimageBox1_MouseClick);
            this.CVimageBoxLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CVimageBoxLeft_MouseMove);
            // 
            // BtnLoad
            // 
            this.BtnLoad.BackgroundImage = global::PerspectiveImageCorrection.Properties.Resources.OpenFile;
            this.BtnLoad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BtnLoad.Location = new System.Drawing.Point(15, 12);
            this.BtnLoad.Name = "BtnLoad";
            this.BtnLoad.Size = new System.Drawing.Size(30, 30);
            this.BtnLoad.TabIndex = 100;
            this.BtnLoad.UseVisualStyleBackColor = true;
            this.BtnLoad.Click += new System.EventHandler(this.BtnLoad_Click);
            // 
            // MousePosSrc
            // 
            this.MousePosSrc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.MousePosSrc.AutoSize = true;
            this.MousePosSrc.Location = new System.Drawing.Point(12, 681);
            this.MousePosSrc.Name = "MousePosSrc";
            this.MousePosSrc.Size = new System.Drawing.Size(22, 13);
            this.MousePosSrc.TabIndex = 8;
            this.MousePosSrc.Text = "0,0";
            // 
            // SizeSrc
            // 
            this.SizeSrc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SizeSrc.AutoSize = true;
            this.SizeSrc.Location = new System.Drawing.Point(12, 666);
            this.SizeSrc.Name = "SizeSrc";
            this.SizeSrc.Size = new System.Drawing.Size(22, 13);
            this.SizeSrc.TabIndex = 7;
            this.SizeSrc.Text = "0,0";
            // 
            // GPRealRectSize
            // 
            this.GPRealRectSize.Controls.Add(this.YChange);
            this.GPRealRectSize.Controls.Add(this.edSizeY);
            this.GPRealRectSize.Controls.Add(this.edSizeX);
            this.GPRealRectSize.Controls.Add(this.label2);
            this.GPRealRectSize.Controls.Add(this.XChange);
            this.GPRealRectSize.Controls.Add(this.label1);
            this.GPRealRectSize.Location = new System.Drawing.Point(102, 7);
            this.GPRealRectSize.Name = "GPRealRectSize";
            this.GPRealRectSize.Size = new System.Drawing.Size(259, 49);
            this.GPRealRectSize.TabIndex = 402;
            this.GPRealRectSize.TabStop = false;
            this.GPRealRectSize.Text = "Real Rect Size";
            // 
            // YChange
            // 
            this.YChange.BackgroundImage = global::PerspectiveImageCorrection.Properties.Resources.OK;
            this.YChange.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.YChange.Location = new System.Drawing.Point(221, 13);
            this.YChange.Name = "YChange";
            this.YChange.Size = new System.Drawing.Size(30, 30);
            this.YChange.TabIndex = 800;
            this.YChange.UseVisualStyleBackColor = true;
            this.YChange.Click += new System.EventHandler(this.YChange_Click);
            // 
            // edSizeY
            // 
            this.edSizeY.Location = new System.Drawing.Point(141, 19);
            this.edSizeY.Name = "edSizeY";
            this.edSizeY.Size = new System.Drawing.Size(54, 20);
            this.edSizeY.TabIndex = 700;
            this.edSizeY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edSizeY_KeyDown);
            // 
            // edSizeX
            // 
            this.edSizeX.Location = new System.Drawing.Point(11, 19);
            this.edSizeX.Name = "edSizeX";
            this.edSizeX.Size = new System.Drawing.Size(54, 20);
            this.edSizeX.TabIndex = 500;
            this.edSizeX.TextChanged += new System.EventHandler(this.edSizeX_TextChanged);
            this.edSizeX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edSizeX_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(71, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "X";
            // 
            // XChange
            // 
            this.XChange.BackgroundImage = global::PerspectiveImageCorrection.Properties.Resources.OK;
            this.XChange.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.XChange.Location = new System.Drawing.Point(91, 14);
            this.XChange.Name = "XChange";
            this.XChange.Size = new System.Drawing.Size(30, 30);
            this.XChange.TabIndex = 600;
            this.XChange.UseVisualStyleBackColor = true;
            this.XChange.Click += new System.EventHandler(this.XChange_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(201, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Y";
            // 
            // MousePosDst
            // 
            this.MousePosDst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.MousePosDst.AutoSize = true;
            this.MousePosDst.Location = new System.Drawing.Point(12, 681);
            this.MousePosDst.Name = "MousePosDst";
            this.MousePosDst.Size = new System.Drawing.Size(22, 13);
            this.MousePosDst.TabIndex = 10;
            this.MousePosDst.Text = "0,0";
            // 
            // BtnProcess
            // 
            this.BtnProcess.BackgroundImage = global::PerspectiveImageCorrection.Properties.Resources.FormRunHS;
            this.BtnProcess.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BtnProcess.Location = new System.Drawing.Point(15, 12);
            this.BtnProcess.Name = "BtnProcess";
            this.BtnProcess.Size = new System.Drawing.Size(30, 30);
            this.BtnProcess.TabIndex = 400;
            this.BtnProcess.UseVisualStyleBackColor = true;
            this.BtnProcess.Click += new System.EventHandler(this.BtnProcess_Click);
            // 
            // BtnSave
            // 
            this.BtnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnSave.BackgroundImage = global::PerspectiveImageCorrection.Properties.Resources.saveHS;
            this.BtnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BtnSave.Location = new System.Drawing.Point(470, 12);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(30, 30);
            this.BtnSave.TabIndex = 200;
            this.BtnSave.UseVisualStyleBackColor = true;
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // SizeDst
            // 
            this.SizeDst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SizeDst.AutoSize = true;
            this.SizeDst.Location = new System.Drawing.Point(12, 666);
            this.SizeDst.Name = "SizeDst";
            this.SizeDst.Size = new System.Drawing.Size(22, 13);
            this.SizeDst.TabIndex = 9;
            this.SizeDst.Text = "0,0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(12, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Corrected image";
            // 
            // CVimageBoxRight
            // 
            this.CVimageBoxRight.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CVimageBoxRight.FunctionalMode = Emgu.CV.UI.ImageBox.FunctionalModeOption.PanAndZoom;
            this.CVimageBoxRight.Location = new System.Drawing.Point(3, 62);
            this.CVimageBoxRight.Name = "CVimageBoxRight";
            this.CVimageBoxRight.Size = new System.Drawing.Size(506, 601);
            this.CVimageBoxRight.TabIndex = 4;
            this.CVimageBoxRight.TabStop = false;
            this.CVimageBoxRight.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CVimageBoxRight_MouseClick);
            this.CVimageBoxRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CVimageBoxRight_MouseMove);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolStripMenuItem1,
            this.prozessToolStripMenuItem,
            this.optionsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1008, 24);
            this.menuStrip1.TabIndex = 52;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveImageToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.openToolStripMenuItem.Text = "&Load source image";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveImageToolStripMenuItem
            // 
            this.saveImageToolStripMenuItem.Name = "saveImageToolStripMenuItem";
            this.saveImageToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.saveImageToolStripMenuItem.Text = "&Save corrected image";
            this.saveImageToolStripMenuItem.Click += new System.EventHandler(this.saveImageToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.exitToolStripMenuItem.Text = "&Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userManualToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(24, 20);
            this.toolStripMenuItem1.Text = "?";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // userManualToolStripMenuItem
            // 
            this.userManualToolStripMenuItem.Name = "userManualToolStripMenuItem";
            this.userManualToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.userManualToolStripMenuItem.Text = "&User manual";
            this.userManualToolStripMenuItem.Click += new System.EventHandler(this.userManualToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // prozessToolStripMenuItem
            // 
            this.prozessToolStripMenuItem.Name = "prozessToolStripMenuItem";
            this.prozessToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.prozessToolStripMenuItem.Text = "&Process";
            this.prozessToolStripMenuItem.Visible = false;
            this.prozessToolStripMenuItem.Click += new System.EventHandler(this.prozessToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.leftViewToolStripMenuItem,
            this.rightViewToolStripMenuItem,
            this.autoProcessImage});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.optionsToolStripMenuItem.Text = "&Options";
            // 
            // leftViewToolStripMenuItem
            // 
            this.leftViewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.panZoomToolStripMenuItem,
            this.rightClickMenuToolStripMenuItem});
            this.leftViewToolStripMenuItem.Name = "leftViewToolStripMenuItem";
            this.leftViewToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.leftViewToolStripMenuItem.Text = "&Left View";
            // 
            // panZoomToolStripMenuItem
            // 
            this.panZoomToolStripMenuItem.Checked = true;
            this.panZoomToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.panZoomToolStripMenuItem.Name = "panZoomToolStripMenuItem";
            this.panZoomToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.panZoomToolStripMenuItem.Text = "Pan && & Zoom";
            this.panZoomToolStripMenuItem.Click += new System.EventHandler(this.panZoomToolStripMenuItem_Click);
            // 
            // rightClickMenuToolStripMenuItem
            // 
            this.rightClickMenuToolStripMenuItem.Name = "rightClickMenuToolStripMenuItem";
            this.rightClickMenuToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.rightClickMenuToolStripMenuItem.Text = "&Right Click Menu";
            this.rightClickMenuToolStripMenuItem.Click += new System.EventHandler(this.rightClickMenuToolStripMenuItem_Click);
            // 
            // rightViewToolStripMenuItem
            // 
            this.rightViewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.panZoomToolStripMenuItem1,
            this.rightClickMenuToolStripMenuItem1,
            this.ProcessSelectedToolStripMenuItem});
            this.rightViewToolStripMenuItem.Name = "rightViewToolStripMenuItem";
            this.rightViewToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.rightViewToolStripMenuItem.Text = "&Right View";
            // 
            // panZoomToolStripMenuItem1
            // 
            this.panZoomToolStripMenuItem1.Checked = true;
            this.panZoomToolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.panZoomToolStripMenuItem1.Name = "panZoomToolStripMenuItem1";
            this.panZoomToolStripMenuItem1.Size = new System.Drawing.Size(165, 22);
            this.panZoomToolStripMenuItem1.Text = "Pan && &Zoom";
            this.panZoomToolStripMenuItem1.Click += new System.EventHandler(this.panZoomToolStripMenuItem1_Click);
            // 
            // rightClickMenuToolStripMenuItem1
            // 
            this.rightClickMenuToolStripMenuItem1.Name = "rightClickMenuToolStripMenuItem1";
            this.rightClickMenuToolStripMenuItem1.Size = new System.Drawing.Size(165, 22);
            this.rightClickMenuToolStripMenuItem1.Text = "&Right Click Menu";
            this.rightClickMenuToolStripMenuItem1.Click += new System.EventHandler(this.rightClickMenuToolStripMenuItem1_Click);
            // 
            // ProcessSelectedToolStripMenuItem
            // 
            this.ProcessSelectedToolStripMenuItem.Name = "ProcessSelectedToolStripMenuItem";
            this.ProcessSelectedToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.ProcessSelectedToolStripMenuItem.Text = "Process &Selected";
            this.ProcessSelectedToolStripMenuItem.Click += new System.EventHandler(this.showSelectedToolStripMenuItem_Click);
            // 
            // autoProcessImage
            // 
            this.autoProcessImage.Checked = true;
            this.autoProcessImage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoProcessImage.Name = "autoProcessImage";
            this.autoProcessImage.Size = new System.Drawing.Size(179, 22);
            this.autoProcessImage.Text = "&Auto Process Image";
            this.autoProcessImage.Click += new System.EventHandler(this.autoProcessImage_Click);
            // 
            // Form1
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Perspective Image Correction";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form1_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form1_DragEnter);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CVimageBoxLeft)).EndInit();
            this.GPRealRectSize.ResumeLayout(false);
            this.GPRealRectSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CVimageBoxRight)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private Emgu.CV.UI.ImageBox CVimageBoxRight;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label SizeSrc;
        private System.Windows.Forms.Label MousePosSrc;
        private Emgu.CV.UI.ImageBox CVimageBoxLeft;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem leftViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rightViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem panZoomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rightClickMenuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem panZoomToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem rightClickMenuToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem autoProcessImage;
        private System.Windows.Forms.ToolStripMenuItem prozessToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ProcessSelectedToolStripMenuItem;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox edSizeY;
        private System.Windows.Forms.TextBox edSizeX;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label MousePosDst;
        private System.Windows.Forms.Label SizeDst;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button YChange;
        private System.Windows.Forms.Button XChange;
        private System.Windows.Forms.Button BtnProcess;
        private System.Windows.Forms.Button BtnSave;
        private System.Windows.Forms.Button BtnLoad;
        private System.Windows.Forms.Button BtnRotateSource;
        private System.Windows.Forms.GroupBox GPRealRectSize;
        private System.Windows.Forms.ToolStripMenuItem userManualToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;

    }
}
