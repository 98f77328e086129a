/*
 * Runs a borderless installer window that unpacks a zip archive embedded in the resources into a
 * chosen folder, then puts a desktop shortcut to the unpacked executable. The install button's Tag
 * holds the window's mode: 1 starts installation and 2 launches the installed program and closes
 * the window. Installing checks or creates the folder, swaps the path controls for a progress bar
 * and hands the path to a BackgroundWorker. The worker's DoWork calls UnZipDir, which counts the
 * entries first and then reports progress once per entry. RunWorkerCompleted either restores the
 * path controls after an error, or creates the shortcut and switches the button into run mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using System.Diagnostics;
using IWshRuntimeLibrary;
using System.Reflection;

namespace EvdaNor
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Joined to the install path both for the shortcut target and for the program that run
        /// mode starts.
        /// </summary>
        private string executableName = "BRADARA.ToolBox.exe";
        /// <summary>
        /// Used both as the shortcut's .lnk file name and as its description.
        /// </summary>
        private string shortcutName = "知舟优店通";
        #region construction functions
        public FrmMain()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            // The handler returns the embedded interop assembly whatever assembly is asked for, so
            // the shell shortcut types in CreateShortcut can be found without a separate DLL
            // beside the installer.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
        }

        private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            return Assembly.Load(Properties.Resources.Interop_IWshRuntimeLibrary);
        }
        #endregion

        #region form events

        #region MouseDown/MouseMove
        /// <summary>
        /// 按下鼠标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        Point mPoint = new Point();
        /// <summary>
        /// Stores where the left button went down, in form coordinates, so dragging keeps that
        /// point under the cursor.
        /// </summary>
        private void FrmMain_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.mPoint.X = e.X;
                this.mPoint.Y = e.Y;
            }
        }

        /// <summary>
        /// 移动鼠标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            Point mouseSet = Control.MousePosition;
            // The screen position minus the stored offset is the new top-left corner. For example,
            // a press at (40,10) with the cursor now at screen (500,300) moves the form to
            // (460,290).
            mouseSet.Offset(-mPoint.X, -mPoint.Y);
            Location = mouseSet;
        }
        #endregion

        #endregion

        #region controls click
        /// <summary>
        /// Tag starts as the string "1" from the designer and becomes the int 2 after success, and
        /// Convert.ToInt32 reads both forms.
        /// </summary>
        private void btnInstall_Click(object sender, EventArgs e)
        {
            //开始安装
            if (Convert.ToInt32(btnInstall.Tag) == 1)
            {
                string installPath = txtInstallPath.Text.Trim();

                try
                {
                    // CreateDirectory also makes any missing parent folders, and an invalid or
                    // inaccessible path lands in the catch below.
                    if (!Directory.Exists(installPath))
                    {
                        Directory.CreateDirectory(installPath);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("安装路径无效，或没有权限访问此安装路径！", "错误消息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The 23-pixel bar sits against the bottom edge of the window.
                customProgressBar1.Top = this.Height - 24;

                btnInstall.Visible = false;
                pnlInstallPath.Visible = false;
                customProgressBar1.Visible = true;
                lblStatus.Visible = true;
                label1.Visible = false;

                // The path goes in as the worker argument, so the background thread never reads
                // the text box.
                bgWorkerUnZip.RunWorkerAsync(installPath);
            }
            //运行
            else if (Convert.ToInt32(btnInstall.Tag) == 2)
            {
                try
                {
                    string executablePath = Path.Combine(txtInstallPath.Text.Trim(), executableName);
                    Process.Start(executablePath);
                }
                catch (Exception ex)
                {
                }
                finally
                {
                    // The window closes whether or not the program started.
                    this.Close();
                }
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {
            // Shows the path panel along the bottom edge in place of the link. The error path of
            // RunWorkerCompleted also calls this to restore it.
            pnlInstallPath.Top = this.Height - 28;
            label1.Visible = false;
            pnlInstallPath.Visible = true;
        }

        private void btnChangeInstallPath_Click(object sender, EventArgs e)
        {
            // The text changes only when the dialog is confirmed.
            if (DialogResult.OK == folderBrowserDialog1.ShowDialog())
            {
                txtInstallPath.Text = folderBrowserDialog1.SelectedPath;
            }
        }
        #endregion


        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Default target is a fixed subfolder under Program Files (x86).
            txtInstallPath.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), @"MireZa\BRADARAToolkit");
        }

        #region 解压安装包
        /// <summary> 
        /// 获取压缩包里的文件个数
        /// </summary> 
        /// <param name="zipBytes">压缩包的字节数据</param> 
        /// <returns></returns> 
        public int GetZipFileCount(byte[] zipBytes)
        {
            // Walks the entry headers of a separate stream, because ZipInputStream reads forward
            // only. Folder entries are counted too, which matches the per-entry increments in
            // UnZipDir.
            MemoryStream ms = new MemoryStream(zipBytes);
            ZipInputStream zipInputStream = new ZipInputStream(ms);

            int count = 0;

            while (zipInputStream.GetNextEntry() != null)
            {
                count++;
            }

            zipInputStream.Close();
            ms.Close();

            return count;
        }

        /// <summary> 
        /// 解压缩
        /// </summary> 
        /// <param name="zipBytes">压缩包的字节数据</param>
        /// <param name="extractLocation">解压到路径，默认为可执行文件的当前路径</param>
        /// <param name="overWrite">是否覆盖已存在的同名文件</param> 
        public void UnZipDir(byte[] zipBytes, string extractLocation, bool overWrite)
        {
            string extractPath = extractLocation;

            if (string.IsNullOrEmpty(extractPath))
            {
                extractPath = Directory.GetCurrentDirectory();
            }
            // A trailing backslash lets the later string concatenations form valid paths.
            if (!extractPath.EndsWith("\\"))
            {
                extractPath += "\\";
            }

            // The total becomes the UserState of each progress report, and ProgressChanged divides
            // by it.
            int zipFileCount = GetZipFileCount(zipBytes);

            MemoryStream ms = new MemoryStream(zipBytes);
            ZipInputStream zipInputStream = new ZipInputStream(ms);

            int index = 0;

            ZipEntry zipEntry;
            while ((zipEntry = zipInputStream.GetNextEntry()) != null)
            {
                string directoryName = "";
                string pathToZip = zipEntry.Name;

                if (!string.IsNullOrEmpty(pathToZip))
                {
                    // For an entry named "bin/app.exe" this gives "bin\" and the file name below
                    // gives "app.exe".
                    directoryName = Path.GetDirectoryName(pathToZip) + "\\";
                }

                string fileName = Path.GetFileName(pathToZip);

                // Runs for folder entries too, and does nothing if the folder already exists.
                Directory.CreateDirectory(extractPath + directoryName);

                // Folder entries have an empty file name, so nothing is written for them, but they
                // still count toward progress.
                if (!string.IsNullOrEmpty(fileName))
                {
                    try
                    {
                        // DoWork passes true for overWrite, so every file entry is written.
                        if (File.Exists(extractPath + directoryName + fileName) && overWrite == true ||  //存在且允许覆盖
                            !File.Exists(extractPath + directoryName + fileName)  //不存在
                        )
                        {
                            using (FileStream fs = File.Create(extractPath + directoryName + fileName))
                            {
                                int size = 2048;
                                byte[] data = new byte[size];

                                while (true)
                                {
                                    // Read returns decompressed bytes of the current entry only
                                    // and returns 0 at that entry's end.
                                    size = zipInputStream.Read(data, 0, data.Length);

                                    if (size > 0)
                                    {
                                        fs.Write(data, 0, size);
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }

                                fs.Close();
                            }
                        }
                    }
                    catch (ZipException ex)
                    {
                        // A ZipException stops extraction here, and the entries after it are
                        // neither written nor reported.
                        break;
                    }
                }

                index++;

                // The percentProgress argument carries the raw entry index, while the total
                // travels as UserState.
                bgWorkerUnZip.ReportProgress(index, zipFileCount);
            }

            zipInputStream.Close();
            ms.Close();
        }
        #endregion

        #region 创建启动图标
        /// <summary>
        /// 创建快捷方式图标
        /// </summary>
        /// <param name="shortcutPath">图标的名称</param>
        /// <param name="targetPath">可执行文件的全名路径</param>
        /// <param name="workingDirectory">可执行文件所在的路径</param>
        /// <param name="description">描述</param>
        /// <param name="iconLocation">图标路径(可为空，以可执行文件的图标作为其图标)</param>
        public static void CreateShortcut(string shortcutPath,
            string targetPath, string workingDirectory, string description, string iconLocation = null)
        {
            //获取桌面路径
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

            //创建Shell对象
            WshShell shell = new WshShellClass();

            //初始化快捷方式
            IWshShortcut shortcut = (IWshShortcut)shell.CreateShortcut(desktop + "\\" + shortcutPath);
            shortcut.TargetPath = targetPath;  //目标文件的全名路径
            shortcut.Arguments = "";    //参数
            shortcut.Description = description; //描述
            shortcut.WorkingDirectory = workingDirectory; //目标文件所在的路径

            // ",0" selects the first icon inside the target executable.
            if (string.IsNullOrEmpty(iconLocation))
            {
                iconLocation = targetPath + ",0";
            }
            shortcut.IconLocation = iconLocation; //图标所在的路径

            shortcut.WindowStyle = 1; //窗口状态，1为默认，2为最小化，3为最大化
            // Writes the .lnk file to the desktop.
            shortcut.Save(); //固化。即在桌面创建快捷方式图标
        }
        #endregion

        #region background worker
        private void bgWorkerUnZip_DoWork(object sender, DoWorkEventArgs e)
        {
            // Any exception other than ZipException escapes DoWork and arrives as e.Error in
            // RunWorkerCompleted.
            UnZipDir(Properties.Resources.InstallPackage, (e.Argument as string), true);
        }

        private void bgWorkerUnZip_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            int zipFileCount = Convert.ToInt32(e.UserState);

            // Integer arithmetic: for example, entry 30 of 120 gives 3000 / 120 = 25.
            customProgressBar1.Value = (100 * e.ProgressPercentage) / zipFileCount;
        }

        private void bgWorkerUnZip_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An extraction error ends the install here: no shortcut, and the path and install button
            // come back for a retry.
            if (e.Error != null)
            {
                MessageBox.Show("安装失败：" + e.Error.Message, "错误消息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnInstall.Visible = true;
                customProgressBar1.Visible = false;
                lblStatus.Visible = false;
                label1_Click(sender, e);
                return;
            }

            //创建启动快捷方式
            string executableFullName = Path.Combine(txtInstallPath.Text.Trim(), executableName);
            string workingDirectory = txtInstallPath.Text.Trim();
            // The shortcut file is the shortcut name plus ".lnk", placed on the current user's
            // desktop.
            CreateShortcut(string.Format("{0}.lnk", shortcutName), //快捷方式文件名
                           executableFullName, //可执行文件的全名
                           workingDirectory, //可执行文件的工作路径
                           shortcutName,
                           null);

            lblStatus.Text = "恭喜您，安装成功！";
            btnInstall.Image = Properties.Resources.btn_run_normal;
            btnInstall.HoverImage = Properties.Resources.btn_run_hover;
            btnInstall.PressedImage = Properties.Resources.btn_run_pressed;
            // From here a click on the button runs the installed program instead of installing
            // again.
            btnInstall.Tag = 2;
            btnInstall.Visible = true;
            customProgressBar1.Visible = false;
        }
        #endregion

    }
}
