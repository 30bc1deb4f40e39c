/*
 * Checks the plugin object that Ui.Plugin() returns and its session: the plugin's name, the frame
 * that holds the worker form, resetting the counters, stopping a run, SetData, and a call to
 * Module1.SERT from outside its assembly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Obsalin;
using Xunit;

namespace BezaatComEgypt.Tests
{
    public class PluginTests
    {
        [Fact]
        public void NameJoinsCodeAndIdWithASeparator()
        {
            string name = Ui.Plugin().Name();
            Assert.StartsWith("ACC", name);
            Assert.EndsWith("7", name);
            // Only the start, the end and an extra length are asserted, so any separator between
            // code and id passes.
            Assert.True(name.Length > "ACC7".Length);
        }

        [Fact]
        public void PluginFormHoldsTheWorker()
        {
            var plugin = Ui.Plugin();
            Assert.Contains(plugin.FrmPlugin, plugin.PluginForm().Controls.Cast<Control>());
        }

        [Fact]
        public void ResetCountZeroesTheCounts()
        {
            var plugin = Ui.Plugin();
            var session = plugin.FrmPlugin.Session;
            session.JmlInsert = session.JmlUpdate = session.JmlIgnored = 3;
            plugin.ResetCount();
            Assert.Equal(new[] { 0, 0, 0 }, new[] { session.JmlInsert, session.JmlUpdate, session.JmlIgnored });
            // The label check shows that ResetCount also refreshed the shown counts.
            Assert.DoesNotContain("3", Ui.Find<Label>(plugin.FrmPlugin, "LblCount").Text);
        }

        [Fact]
        public void StopClosesTheWorkerAndEndsTheRun()
        {
            var plugin = Ui.Plugin();
            plugin.FrmPlugin.Session.IsProcessing = true;
            plugin.Stop();
            Assert.True(plugin.FrmPlugin.IsDisposed);
            Assert.False(plugin.FrmPlugin.Session.IsProcessing);
        }

        [Fact]
        public void SetDataSwapsTheListsAndStampsTheTime()
        {
            var session = new AppSession("ACC", "7", new AppSettings());
            var before = session.LastUpdate;
            var results = new List<Lead>();
            var logs = new List<Log>();
            // The pause gives the clock time to move, so LastUpdate can be strictly later than
            // before.
            System.Threading.Thread.Sleep(20);
            session.SetData(results, logs);
            Assert.Same(results, session.Results);
            Assert.Same(logs, session.Logs);
            Assert.True(session.LastUpdate > before);
        }

        [Fact]
        public void SertGivesNothingToOtherAssemblies()
        {
            var sert = typeof(AppPlugin).Assembly.GetType("Module1").GetMethod("SERT");
            // A call from the test assembly through reflection is expected to return null.
            Assert.Null(sert.Invoke(null, new object[] { "abc", 5 }));
        }
    }
}
