using System;
using System.Threading;
using System.Windows.Forms;
using Obsalin;
using WinAuth;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BezaatComEgypt.Tests
{
    /// <summary>Builds the plugin as the host does and finds the forms' controls by name.</summary>
    static class Ui
    {
        public static AppPlugin Plugin()
        {
            return new AppPlugin(new Account { Code = "ACC", Id = "7" }, new Form());
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>Pumps the window messages until the worker's run ends.</summary>
        public static void WaitRun(AppPlugin plugin)
        {
            var end = DateTime.Now.AddSeconds(30);
            while (plugin.FrmPlugin.Session.IsProcessing && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            Assert.False(plugin.FrmPlugin.Session.IsProcessing);
        }
    }
}
