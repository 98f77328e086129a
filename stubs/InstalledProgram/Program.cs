// Stand-in for the program that the installer installs, which is another product: only its
// executable's name is known. It shows one small window that says so and where it runs from.
using System;
using System.Windows.Forms;

namespace InstalledProgram
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form form = new Form();
            form.Text = "Installed program";
            form.ClientSize = new System.Drawing.Size(420, 80);
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.Text = "Stand-in for the installed program, running from:\n" + AppDomain.CurrentDomain.BaseDirectory;
            form.Controls.Add(label);
            Application.Run(form);
        }
    }
}
