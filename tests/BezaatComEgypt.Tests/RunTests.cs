using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using BezaatSite;
using Obsalin;
using Xunit;
using Z.ExtensionMethods;

namespace BezaatComEgypt.Tests
{
    /// <summary>Collection runs through the plugin against the site stand-in with ads.json.</summary>
    public class RunTests
    {
        static RunTests()
        {
            // Port 0 makes the system pick a free port; the listener is stopped again so the site
            // can bind to it.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            new Site(port, "ads.json");
            // Run reads this variable at the start of every run, so setting it here covers every
            // test.
            Environment.SetEnvironmentVariable("BEZAAT_URL", $"http://127.0.0.1:{port}");
            // Under Mono the listener's first request must come before AngleSharp registers its code
            // page provider, which this process shares with the site and which Mono cannot serve.
            new WebClient().DownloadString($"http://127.0.0.1:{port}/ads");
        }

        private static AppPlugin Plugin(string password)
        {
            var plugin = Ui.Plugin();
            var cfg = plugin.FrmPlugin.Session.Cfg;
            // Zero intervals turn every Wait into an immediate Task.Delay(0).
            cfg.IntervalListMin = cfg.IntervalListMax = cfg.IntervalDetailMin = cfg.IntervalDetailMax = 0;
            cfg.IntervalNextPageMin = cfg.IntervalNextPageMax = 0;
            cfg.Username = "demo";
            // The password is encrypted with the same key argument that Run passes to DecryptRSA.
            cfg.Password = password.EncryptRSA("");
            cfg.IsSaveOnlyHasPhone = true;
            return plugin;
        }

        private static void Run(AppPlugin plugin)
        {
            plugin.Start();
            Ui.WaitRun(plugin);
        }

        [Fact]
        public void KeepsFilteredLeadsThenCountsThemAsUpdates()
        {
            var plugin = Plugin("secret");
            var session = plugin.FrmPlugin.Session;
            session.Cfg.PhoneFormat = "Egypt (+20)";
            session.Cfg.FilterPhoneInitial = "10;11";
            session.Cfg.FilterUrls = "ad/102";
            Run(plugin);
            // With ad/102 blocked and only initials 10 and 11 accepted, three leads are expected
            // to be kept and four ads ignored.
            Assert.Equal(new[] { "101 Ahmed Ali +201012345678", "105 Ahmed Ali +201012345678", "106 Mona Hassan +201123456789" },
                session.Results.Select(l => $"{l.Id} {l.Name} {l.Phone}"));
            Assert.Equal("Toyota Corolla 2018", session.Results[0].Title);
            Assert.Equal(new[] { 3, 0, 4 }, new[] { session.JmlInsert, session.JmlUpdate, session.JmlIgnored });

            // The second run keeps the same session: ids already in ListIds become updates, the
            // counters are not reset, so ignored goes from 4 to 8, and Results still holds one
            // entry per id.
            Run(plugin);
            Assert.Equal(3, session.Results.Count);
            Assert.Equal(new[] { 3, 3, 8 }, new[] { session.JmlInsert, session.JmlUpdate, session.JmlIgnored });
        }

        [Fact]
        public void RefusedLoginGivesNoPhones()
        {
            var plugin = Plugin("wrong");
            var session = plugin.FrmPlugin.Session;
            Run(plugin);
            Assert.Empty(session.Results);
            // Without a valid login the profiles give no phone, so every ad is ignored under
            // IsSaveOnlyHasPhone.
            Assert.Equal(7, session.JmlIgnored);
            Assert.Contains(session.Logs, log => log.Process == "Login" && log.Message.Contains("refused"));
        }

        [Fact]
        public void TargetLimitStopsBeforeTheLastPage()
        {
            var plugin = Plugin("secret");
            plugin.FrmPlugin.Session.Cfg.IsSaveOnlyHasPhone = false;
            // Start copies these boxes into the session, so the limit of 2 and the category reach
            // the run.
            Ui.Find<TextBox>(plugin.FrmPlugin, "TargetLimit").Text = "2";
            Ui.Find<TextBox>(plugin.FrmPlugin, "Category").Text = "cars";
            Run(plugin);
            var session = plugin.FrmPlugin.Session;
            Assert.Equal(new[] { "101", "102" }, session.Results.Select(l => l.Id));
            // Page 1 shows that the run ended on the limit check without loading a second list
            // page.
            Assert.Equal(1, session.Page);
        }
    }
}
