// Stand-in for the COM interop of Windows Script Host (Interop.IWshRuntimeLibrary), which needs
// COM and Windows. It holds only what FrmMain.CreateShortcut calls; Save writes the shortcut as a
// plain text file of the values set, one "Name=Value" a line.
using System.IO;

namespace IWshRuntimeLibrary
{
    /// <summary>
    /// Windows Script Host 的 Shell 对象
    /// </summary>
    public interface WshShell
    {
        object CreateShortcut(string PathLink);
    }

    /// <summary>
    /// 快捷方式
    /// </summary>
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string Arguments { get; set; }
        string Description { get; set; }
        string WorkingDirectory { get; set; }
        string IconLocation { get; set; }
        int WindowStyle { get; set; }
        void Save();
    }

    public class WshShellClass : WshShell
    {
        /// <summary>
        /// 创建快捷方式对象，调用 Save 之前不写文件
        /// </summary>
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcutClass(PathLink);
        }
    }

    public class WshShortcutClass : IWshShortcut
    {
        private string fullName;

        public WshShortcutClass(string pathLink)
        {
            // Windows accepts "\" as a separator; here it is turned into this system's one.
            fullName = pathLink.Replace('\\', Path.DirectorySeparatorChar);
        }

        public string TargetPath { get; set; }
        public string Arguments { get; set; }
        public string Description { get; set; }
        public string WorkingDirectory { get; set; }
        public string IconLocation { get; set; }
        public int WindowStyle { get; set; }

        /// <summary>
        /// 写入快捷方式文件，所在文件夹（如新机器上的桌面）不存在时先创建
        /// </summary>
        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(fullName));
            File.WriteAllLines(fullName, new string[]
            {
                "TargetPath=" + TargetPath,
                "Arguments=" + Arguments,
                "Description=" + Description,
                "WorkingDirectory=" + WorkingDirectory,
                "IconLocation=" + IconLocation,
                "WindowStyle=" + WindowStyle
            });
        }
    }
}
