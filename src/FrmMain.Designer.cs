namespace EvdaNor
{
    partial class FrmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.pnlInstallPath = new System.Windows.Forms.Panel();
            this.txtInstallPath = new EvdaNor.UserControls.BorderTextBox();
            this.btnChangeInstallPath = new EvdaNor.UserControls.ImageButton();
            this.label1 = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.bgWorkerUnZip = new System.ComponentModel.BackgroundWorker();
            this.lblStatus = new System.Windows.Forms.Label();
            this.customProgressBar1 = new EvdaNor.UserControls.CustomProgressBar();
            this.systemButtons1 = new EvdaNor.UserControls.SystemButtons();
            this.btnInstall = new EvdaNor.UserControls.ImageButton();
            this.pnlInstallPath.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlInstallPath
            // 
            this.pnlInstallPath.BackColor = System.Drawing.Color.Transparent;
            this.pnlInstallPath.Controls.Add(this.txtInstallPath);
            this.pnlInstallPath.Controls.Add(this.btnChangeInstallPath);
            this.pnlInstallPath.Location = new System.Drawing.Point(1, 10);
            this.pnlInstallPath.Name = "pnlInstallPath";
            this.pnlInstallPath.Size = new System.Drawing.Size(602, 28);
            this.pnlInstallPath.TabIndex = 4;
            this.pnlInstallPath.Visible = false;
            // 
            // txtInstallPath
            // 
            this.txtInstallPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(187)))), ((int)(((byte)(254)))));
            this.txtInstallPath.Location = new System.Drawing.Point(0, 0);
            this.txtInstallPath.Name = "txtInstallPath";
            this.txtInstallPath.Size = new System.Drawing.Size(497, 28);
            this.txtInstallPath.TabIndex = 2;
            // 
            // btnChangeInstallPath
            // 
            this.btnChangeInstallPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(160)))), ((int)(((byte)(244)))));
            this.btnChangeInstallPath.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChangeInstallPath.ForeColor = System.Drawing.Color.White;
            this.btnChangeInstallPath.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(167)))), ((int)(((byte)(255)))));
            this.btnChangeInstallPath.HoverImage = null;
            this.btnChangeInstallPath.IsPureColor = true;
            this.btnChangeInstallPath.Location = new System.Drawing.Point(497, 0);
            this.btnChangeInstallPath.Name = "btnChangeInstallPath";
            this.btnChangeInstallPath.PressedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(152)))), ((int)(((byte)(232)))));
            this.btnChangeInstallPath.PressedImage = null;
            this.btnChangeInstallPath.Size = new System.Drawing.Size(105, 28);
            this.btnChangeInstallPath.TabIndex = 3;
            this.btnChangeInstallPath.Text = "更改安装路径";
            this.btnChangeInstallPath.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnChangeInstallPath.Click += new System.EventHandler(this.btnChangeInstallPath_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(247)))));
            this.label1.Location = new System.Drawing.Point(518, 388);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 20);
            this.label1.TabIndex = 5;
            this.label1.Text = "自定义安装";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // bgWorkerUnZip
            // 
            this.bgWorkerUnZip.WorkerReportsProgress = true;
            this.bgWorkerUnZip.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerUnZip_DoWork);
            this.bgWorkerUnZip.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgWorkerUnZip_ProgressChanged);
            this.bgWorkerUnZip.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerUnZip_RunWorkerCompleted);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblStatus.AutoSize = true;
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(247)))));
            this.lblStatus.Location = new System.Drawing.Point(233, 361);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(141, 20);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "正在安装，请稍候...";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblStatus.Visible = false;
            // 
            // customProgressBar1
            // 
            this.customProgressBar1.BackColor = System.Drawing.Color.White;
            this.customProgressBar1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(187)))), ((int)(((byte)(254)))));
            this.customProgressBar1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(167)))), ((int)(((byte)(255)))));
            this.customProgressBar1.Location = new System.Drawing.Point(1, 50);
            this.customProgressBar1.Name = "customProgressBar1";
            this.customProgressBar1.Size = new System.Drawing.Size(602, 23);
            this.customProgressBar1.TabIndex = 0;
            this.customProgressBar1.Visible = false;
            // 
            // systemButtons1
            // 
            this.systemButtons1.BackColor = System.Drawing.Color.Transparent;
            this.systemButtons1.Location = new System.Drawing.Point(533, 1);
            this.systemButtons1.Margin = new System.Windows.Forms.Padding(0);
            this.systemButtons1.Name = "systemButtons1";
            this.systemButtons1.Size = new System.Drawing.Size(70, 30);
            this.systemButtons1.TabIndex = 0;
            this.systemButtons1.TabStop = false;
            // 
            // btnInstall
            // 
            this.btnInstall.BackColor = System.Drawing.Color.Transparent;
            this.btnInstall.HoverBackColor = System.Drawing.Color.Empty;
            this.btnInstall.HoverImage = global::EvdaNor.Properties.Resources.btn_install_hover;
            this.btnInstall.Image = global::EvdaNor.Properties.Resources.btn_install_normal;
            this.btnInstall.IsPureColor = false;
            this.btnInstall.Location = new System.Drawing.Point(208, 305);
            this.btnInstall.Name = "btnInstall";
            this.btnInstall.PressedBackColor = System.Drawing.Color.Empty;
            this.btnInstall.PressedImage = global::EvdaNor.Properties.Resources.btn_install_pressed;
            this.btnInstall.Size = new System.Drawing.Size(190, 50);
            this.btnInstall.TabIndex = 0;
            this.btnInstall.Tag = "1";
            this.btnInstall.Click += new System.EventHandler(this.btnInstall_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(143)))), ((int)(((byte)(143)))));
            this.BackgroundImage = global::EvdaNor.Properties.Resources.bg_setup;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(604, 413);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.customProgressBar1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pnlInstallPath);
            this.Controls.Add(this.systemButtons1);
            this.Controls.Add(this.btnInstall);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(143)))), ((int)(((byte)(143)))));
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseMove);
            this.pnlInstallPath.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UserControls.ImageButton btnInstall;
        private UserControls.SystemButtons systemButtons1;
        private UserControls.BorderTextBox txtInstallPath;
        private UserControls.ImageButton btnChangeInstallPath;
        private System.Windows.Forms.Panel pnlInstallPath;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.ComponentModel.BackgroundWorker bgWorkerUnZip;
        private UserControls.CustomProgressBar customProgressBar1;
        private System.Windows.Forms.Label lblStatus;



    }
}
