/*
 * Stand-in for the host desktop program that loads plugins: the types a plugin builds on
 * (IPlugin2, FrmTemplate, Account) and a small program that loads one plugin's DLL and drives it
 * with Start, Stop and Reset count.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WinAuth
{
    public class Account
    {
        public string Code { get; set; }
        public string Id { get; set; }
    }
}

namespace obsalin
{
    using WinAuth;

    public interface IPlugin2
    {
        string Name();
        FrmTemplate PluginForm();
        Task Start();
        void Stop();
        void ResetCount();
    }

    /// <summary>The host's frame of one plugin: it holds the plugin's worker form over its client area.</summary>
    public class FrmTemplate : Form
    {
        public FrmTemplate(Account account, dynamic frmMenu, Form frmPlugin)
        {
            Text = account.Code;
            frmPlugin.TopLevel = false;
            frmPlugin.FormBorderStyle = FormBorderStyle.None;
            frmPlugin.Dock = DockStyle.Fill;
            Controls.Add(frmPlugin);
            frmPlugin.Show();
        }
    }

    public static class Program
    {
        /// <summary>Loads the plugin DLL named by the first argument and shows it in the main form.</summary>
        [STAThread]
        public static void Main(string[] args)
        {
            var type = Assembly.LoadFrom(args[0]).GetTypes().First(t => typeof(IPlugin2).IsAssignableFrom(t));
            var frmMenu = new Form { Width = 1000, Height = 700 };
            var plugin = (IPlugin2)Activator.CreateInstance(type, new Account { Code = "DEMO", Id = "1" }, frmMenu);
            frmMenu.Text = plugin.Name();
            var form = plugin.PluginForm();
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            frmMenu.Controls.Add(form);
            form.Show();
            var bar = new ToolStrip();
            bar.Items.Add("Start", null, (s, e) => plugin.Start());
            bar.Items.Add("Stop", null, (s, e) =>
            {
                plugin.Stop();
                foreach (ToolStripItem item in bar.Items)
                    item.Enabled = false;
            });
            bar.Items.Add("Reset count", null, (s, e) => plugin.ResetCount());
            frmMenu.Controls.Add(bar);
            Application.Run(frmMenu);
        }
    }
}
