/*
 * Drives FrmMain's install flow through its private fields and handlers with the reflection
 * helpers Get and Call, and through its public zip methods with archives built in memory by Zip.
 * Each test gets a fresh form and a unique temp folder that Dispose removes, and the desktop is
 * redirected into that folder so shortcuts can be read back. The install test pumps messages while
 * polling btnInstall, whose Tag reads 1 after a failed install and 2 after success, and a timer
 * closes any other open form to capture the error box's caption. Tests run one at a time because
 * they share process-wide state such as environment variables.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using EvdaNor.UserControls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EvdaNor.Tests
{
    /// <summary>
    /// The installer's jobs, through FrmMain as Program starts it. Runs under Mono with
    /// MONO_IOMAP=all, as the README's test command does.
    /// </summary>
    public class FrmMainTests : IDisposable
    {
        /// <summary>
        /// The GUID keeps each test instance's folder distinct, so files left by one test cannot
        /// affect another.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "EvdaNor.Tests." + Guid.NewGuid().ToString("N"));
        private readonly FrmMain form = new FrmMain();

        public FrmMainTests()
        {
            // Mono reads the desktop folder from XDG_DESKTOP_DIR, so the shortcut lands in the test's folder.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Path.Combine(folder, "Desktop"));
            // Showing the form puts it in Application.OpenForms, where the install test's timer
            // skips it by reference.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            // Some tests never create the folder, so the delete is guarded.
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        internal static T Get<T>(object target, string name)
        {
            // Reads a private instance field by name. A wrong name makes GetField return null, so
            // the call throws instead of returning a default.
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        internal static void Call(object target, string name, params object[] args)
        {
            target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        [Fact]
        public void StartShowsTheDefaultPathOnCustomInstall()
        {
            // The expected value keeps its literal backslashes, so it matches only a path built
            // the same way.
            Assert.Equal(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), @"MireZa\BRADARAToolkit"), Get<BorderTextBox>(form, "txtInstallPath").Text);
            Assert.False(Get<Panel>(form, "pnlInstallPath").Visible);

            Call(form, "label1_Click", this, EventArgs.Empty);

            Assert.True(Get<Panel>(form, "pnlInstallPath").Visible);
            Assert.False(Get<Label>(form, "label1").Visible);
        }

        [Fact]
        public void UnZipDirExtractsTheTreeAndEndsTheProgressAt100()
        {
            // The directory entry bin/ counts toward the 3 along with the two files.
            byte[] zip = Zip("bin/", "bin/app.dll", "app.exe");

            Assert.Equal(3, form.GetZipFileCount(zip));
            form.UnZipDir(zip, folder, true);

            // Each file holds its own entry name as text, so reading it back checks both where it
            // landed and what it contains.
            Assert.Equal("bin/app.dll", File.ReadAllText(Path.Combine(folder, "bin", "app.dll")));
            Assert.Equal("app.exe", File.ReadAllText(Path.Combine(folder, "app.exe")));
            Assert.Equal(100, Get<CustomProgressBar>(form, "customProgressBar1").Value);
        }

        [Fact]
        public void UnZipDirOverwritesOnlyWhenAsked()
        {
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "app.exe");
            File.WriteAllText(file, "old");

            form.UnZipDir(Zip("app.exe"), folder, false);
            Assert.Equal("old", File.ReadAllText(file));

            form.UnZipDir(Zip("app.exe"), folder, true);
            Assert.Equal("app.exe", File.ReadAllText(file));
        }

        [Fact]
        public void CreateShortcutWritesTheValuesAndFallsBackToTheTargetsIcon()
        {
            // A null icon argument makes IconLocation the target path with index 0.
            FrmMain.CreateShortcut("app.lnk", "/opt/app/app.exe", "/opt/app", "app", null);

            string[] lines = File.ReadAllLines(Path.Combine(folder, "Desktop", "app.lnk"));
            Assert.Contains("TargetPath=/opt/app/app.exe", lines);
            Assert.Contains("WorkingDirectory=/opt/app", lines);
            Assert.Contains("Description=app", lines);
            Assert.Contains("IconLocation=/opt/app/app.exe,0", lines);
        }

        [Fact]
        public void InstallUnpacksThePackageAndTurnsIntoTheRunButton()
        {
            string installPath = Path.Combine(folder, "inst");
            Get<BorderTextBox>(form, "txtInstallPath").Text = installPath;
            ImageButton btnInstall = Get<ImageButton>(form, "btnInstall");
            // Installs a WinForms context on the test thread, so callbacks posted to it run during
            // the Application.DoEvents calls below.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

            // A folder in the executable's place makes the extraction fail: the error box is closed,
            // no shortcut is made and the install button comes back.
            Directory.CreateDirectory(Path.Combine(installPath, "BRADARA.ToolBox.exe"));
            string error = null;
            // A WinForms timer ticks through the message loop, so it fires only while the waits
            // below call DoEvents.
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100, Enabled = true };
            closer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms)
                {
                    if (box != form)
                    {
                        error = box.Text;
                        box.Close();
                        break;
                    }
                }
            };
            Call(form, "btnInstall_Click", btnInstall, EventArgs.Empty);
            // Waits up to 600 × 50 ms, about 30 s, for the button to reappear after the failure.
            for (int i = 0; i < 600 && !btnInstall.Visible; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            closer.Dispose();

            Assert.Equal("错误消息", error);
            Assert.Equal(1, Convert.ToInt32(btnInstall.Tag));
            Assert.False(File.Exists(Path.Combine(folder, "Desktop", "知舟优店通.lnk")));

            // Removing the blocking folder lets the second click extract the executable.
            Directory.Delete(Path.Combine(installPath, "BRADARA.ToolBox.exe"));
            Call(form, "btnInstall_Click", btnInstall, EventArgs.Empty);
            // Convert reads the boxed Tag whatever its numeric type, and a null Tag becomes 0.
            for (int i = 0; i < 600 && Convert.ToInt32(btnInstall.Tag) != 2; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }

            Assert.Equal(2, btnInstall.Tag);
            Assert.True(btnInstall.Visible);
            Assert.Equal("恭喜您，安装成功！", Get<Label>(form, "lblStatus").Text);
            Assert.True(File.Exists(Path.Combine(installPath, "BRADARA.ToolBox.exe")));
            Assert.Contains("TargetPath=" + Path.Combine(installPath, "BRADARA.ToolBox.exe"), File.ReadAllLines(Path.Combine(folder, "Desktop", "知舟优店通.lnk")));
        }

        [Fact]
        public void RunStartsTheInstalledProgramAndCloses()
        {
            // A script under the executable's name leaves a file beside it when started.
            Directory.CreateDirectory(folder);
            string executable = Path.Combine(folder, "BRADARA.ToolBox.exe");
            // The script touches a file named after its own path plus .ran, which gives the test
            // an effect it can observe from the separate process.
            File.WriteAllText(executable, "#!/bin/sh\ntouch \"$0.ran\"\n");
            // Without the execute bit the script could not be started as a program.
            Process.Start("chmod", "+x \"" + executable + "\"").WaitForExit();
            Get<BorderTextBox>(form, "txtInstallPath").Text = folder;
            ImageButton btnInstall = Get<ImageButton>(form, "btnInstall");
            // Tag 2 puts the button in its run mode without installing first.
            btnInstall.Tag = 2;

            Call(form, "btnInstall_Click", btnInstall, EventArgs.Empty);
            // Polls for up to 100 × 50 ms, about 5 s, for the started process to create the marker
            // file.
            for (int i = 0; i < 100 && !File.Exists(executable + ".ran"); i++)
            {
                Thread.Sleep(50);
            }

            Assert.True(File.Exists(executable + ".ran"));
            Assert.True(form.IsDisposed);
        }

        private static byte[] Zip(params string[] names)
        {
            // The bytes are read after the ZipOutputStream is disposed, which finishes the
            // archive. ToArray still works on the closed MemoryStream.
            MemoryStream ms = new MemoryStream();
            using (ZipOutputStream zip = new ZipOutputStream(ms))
            {
                foreach (string name in names)
                {
                    zip.PutNextEntry(new ZipEntry(name));
                    // Names ending in / become directory entries and get no data.
                    if (!name.EndsWith("/"))
                    {
                        byte[] data = System.Text.Encoding.UTF8.GetBytes(name);
                        zip.Write(data, 0, data.Length);
                    }
                }
            }
            return ms.ToArray();
        }
    }
}
