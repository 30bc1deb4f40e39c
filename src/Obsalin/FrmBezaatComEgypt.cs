/*
 * The worker form of one account. It holds the account's session, takes the search fields into it
 * and runs the collection of leads: the site's ad list pages, each ad and its seller's profile,
 * kept or ignored after the session's settings.
 */
using AngleSharp.Html.Parser;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using WinAuth;
using Z.ExtensionMethods;

namespace Obsalin
{
    public partial class FrmBezaatComEgypt : Form
    {
        /// <summary>
        /// State of this account's runs: search fields, counters, known lead ids and the
        /// IsProcessing flag, which Start sets and which Run, Dispose and the tests read or clear.
        /// </summary>
        public AppSession Session;
        /// <summary>
        /// One generator shared by every form of this class, used only to pick random wait lengths
        /// in Wait.
        /// </summary>
        private static readonly Random Rnd = new Random();

        public FrmBezaatComEgypt(Account account, dynamic frmMenu)
        {
            InitializeComponent();
            Session = new AppSession(account.Code, account.Id, new AppSettings());
            // Filling the box from the session means Start reparses the same limit when the user
            // leaves it unchanged.
            TargetLimit.Text = Session.TargetLimit.ToString();
            RefreshCount();
        }

        private void BtnSetting_Click(object sender, EventArgs e)
        {
            // The using block disposes the settings dialog once ShowDialog returns.
            using (var frm = new FrmBezaatComEgyptSetting(Session))
                frm.ShowDialog();
        }

        public void ResetCount()
        {
            // Without RefreshCount the label would keep showing the old numbers until the next
            // lead.
            Session.JmlInsert = Session.JmlUpdate = Session.JmlIgnored = 0;
            RefreshCount();
        }

        private void RefreshCount()
        {
            LblCount.Text = $"Insert: {Session.JmlInsert}   Update: {Session.JmlUpdate}   Ignored: {Session.JmlIgnored}";
        }

        /// <summary>
        /// Starts one collection run with the search fields, unless one is going; the run goes on
        /// without blocking the window.
        /// </summary>
        public void Start()
        {
            // A second Start during a run returns at once, so the search fields of a running
            // collection never change.
            if (Session.IsProcessing)
                return;
            Session.SearchKeyword = SearchKeyword.Text;
            Session.Category = Category.Text;
            // Text that is not a number, such as "abc", leaves the previous limit in place.
            if (int.TryParse(TargetLimit.Text, out int limit))
                Session.TargetLimit = limit;
            // Every run begins again at the first list page.
            Session.Page = 1;
            Session.IsProcessing = true;
            // Run is not awaited: Start returns at Run's first await, and when Start is called on
            // the UI thread Run resumes there, which its updates of Grid, LstLog and LblCount
            // need.
            _ = Run();
        }

        private async Task Run()
        {
            var cfg = Session.Cfg;
            // The run works on copies of the session's lists and hands them back only through
            // SetData at the end, so Session.Results keeps the previous run's leads until then.
            var results = new List<Lead>(Session.Results);
            var logs = new List<Log>(Session.Logs);
            // BEZAAT_URL, when set, replaces the site address; RunTests points it at a local
            // server.
            string site = Environment.GetEnvironmentVariable("BEZAAT_URL") ?? "https://www.bezaat.com";
            var parser = new HtmlParser();
            int kept = 0;
            // The cookie container keeps the login cookie for every later request, so the seller
            // profile requests are sent as the logged-in user.
            using (var http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }))
            {
                try
                {
                    if (!string.IsNullOrEmpty(cfg.Username))
                    {
                        var login = new FormUrlEncodedContent(new Dictionary<string, string>
                        {
                            ["username"] = cfg.Username,
                            ["password"] = string.IsNullOrEmpty(cfg.Password) ? "" : cfg.Password.DecryptRSA("")
                        });
                        var response = await http.PostAsync(site + "/login", login);
                        // A refused login is only logged and the run goes on; RunTests expects
                        // every lead to be ignored for lack of a phone in that case.
                        AddLog(logs, "Login", response.IsSuccessStatusCode ? "Logged in as " + cfg.Username : "Login refused: phones stay hidden");
                    }
                    // Dispose clears IsProcessing, which ends this loop and the inner loop at
                    // their next check.
                    while (Session.IsProcessing)
                    {
                        var list = parser.ParseDocument(await http.GetStringAsync(
                            $"{site}/ads?q={Uri.EscapeDataString(Session.SearchKeyword)}&category={Uri.EscapeDataString(Session.Category)}&page={Session.Page}"));
                        // The id is the last path segment of the link: an href of "/ad/101" gives
                        // the id "101" and the URL site + "/ad/101".
                        Session.Targets = list.QuerySelectorAll("a.ad").Select(a => new LeadTarget
                        {
                            Id = a.GetAttribute("href").Split('/').Last(),
                            Url = site + a.GetAttribute("href")
                        }).ToList();
                        AddLog(logs, "List", $"Page {Session.Page}: {Session.Targets.Count} ads");
                        // An empty list page is the only end of paging besides the target limit, a
                        // stop or an error.
                        if (Session.Targets.Count == 0)
                            break;
                        await Wait(cfg.IntervalListMin, cfg.IntervalListMax);
                        foreach (var target in Session.Targets)
                        {
                            // Both conditions are checked before each ad, so a stop or a reached
                            // limit skips the rest of the page.
                            if (!Session.IsProcessing || kept >= Session.TargetLimit)
                                break;
                            string ignored = null;
                            Lead lead = null;
                            // Empty parts are skipped because every URL contains the empty string,
                            // so a trailing ';' would otherwise block all ads; a blocked ad is
                            // never fetched and leaves lead null.
                            if (cfg.FilterUrls.Split(';').Any(url => url != "" && target.Url.Contains(url)))
                                ignored = "blocked URL";
                            else
                            {
                                await Wait(cfg.IntervalDetailMin, cfg.IntervalDetailMax);
                                var ad = parser.ParseDocument(await http.GetStringAsync(target.Url));
                                string sellerId = ad.QuerySelector("a.seller").GetAttribute("data-id");
                                var user = JsonConvert.DeserializeObject<OlxUser>(await http.GetStringAsync($"{site}/api/users/{sellerId}")).data;
                                string phone = user.phone;
                                // FilterPhone may rewrite phone, and the lead stores the rewritten
                                // value.
                                bool passes = FilterPhone(ref phone);
                                lead = new Lead { Id = target.Id, Url = target.Url, Title = ad.QuerySelector("h1").TextContent, Name = user.name, Phone = phone };
                                // The phone check uses the profile's own phone, not the rewritten
                                // one, and a missing phone is reported before a failing initial.
                                if (cfg.IsSaveOnlyHasPhone && string.IsNullOrEmpty(user.phone))
                                    ignored = "no phone";
                                else if (!passes)
                                    ignored = "phone initial not in the filter";
                            }
                            if (ignored != null)
                            {
                                Session.JmlIgnored++;
                                AddLog(logs, "Ignored", $"{target.Url}: {ignored}");
                            }
                            else
                            {
                                // ListIds lasts across runs, so an id kept in an earlier run
                                // counts as an update; RemoveAll then Add keeps one entry per id,
                                // moved to the end with fresh data.
                                bool update = Session.ListIds.Contains(lead.Id);
                                results.RemoveAll(r => r.Id == lead.Id);
                                results.Add(lead);
                                if (update)
                                    Session.JmlUpdate++;
                                else
                                {
                                    Session.ListIds.Add(lead.Id);
                                    Session.JmlInsert++;
                                }
                                // Only kept leads count towards TargetLimit, and kept starts at
                                // zero each run.
                                kept++;
                                AddLog(logs, update ? "Update" : "Insert", $"{lead.Name} {lead.Phone}");
                                // The grid is cleared first because assigning the same list object
                                // again would not make it reread the list.
                                Grid.DataSource = null;
                                Grid.DataSource = results;
                            }
                            RefreshCount();
                        }
                        // A limit reached on this page ends the run without loading the next page,
                        // so Session.Page stays at the last page read.
                        if (kept >= Session.TargetLimit)
                            break;
                        await Wait(cfg.IntervalNextPageMin, cfg.IntervalNextPageMax);
                        Session.Page++;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, such as a refused request or an ad page without a seller link,
                    // ends the run here; the leads and logs gathered so far are still saved below.
                    AddLog(logs, "Error", ex.Message);
                    App.Debug(ex.Message, "FrmBezaatComEgypt");
                }
            }
            // Clearing the flag lets a later Start begin a new run.
            Session.IsProcessing = false;
            Session.SetData(results, logs);
        }

        /// <summary>
        /// With a phone format and phone initials in the settings, writes the phone as the format's
        /// country code and its digits, and tells whether it begins with one of the initials.
        /// </summary>
        private bool FilterPhone(ref string phone)
        {
            var cfg = Session.Cfg;
            // Without both settings the phone is left as it came and always passes.
            if (string.IsNullOrEmpty(cfg.PhoneFormat) || string.IsNullOrEmpty(cfg.FilterPhoneInitial))
                return true;
            string countryCode = cfg.PhoneFormat.GetBetween(Module1.SERT("믤", 306297804), Module1.SERT("싵", 1333052124));
            string code = countryCode.TrimStart('+');
            string digits = new string((phone ?? "").Where(char.IsDigit).ToArray());
            // Example: with a country code of "+20" and a phone of "0101 234 5678", the digits are
            // "01012345678", which do not start with "20", so the leading zero goes and the phone
            // becomes "+201012345678"; the code != "" test is needed because every string starts
            // with "".
            digits = code != "" && digits.StartsWith(code) ? digits.Substring(code.Length) : digits.TrimStart('0');
            string number = phone = countryCode + digits;
            // No digits means no pass; otherwise the number must start with the country code
            // followed by one of the listed initials.
            return digits != "" && cfg.FilterPhoneInitial.Split(new[] { Module1.SERT("꾯", 486387604) }, StringSplitOptions.None)
                .Any(initial => number.StartsWith(countryCode + initial));
        }

        private static Task Wait(int min, int max)
        {
            // The upper bound of Random.Next is exclusive, so max + 1 makes max reachable: min 2
            // and max 5 give 2 to 5 seconds; 0 and 0 give no wait, and min above max makes
            // Random.Next throw.
            return Task.Delay(Rnd.Next(min, max + 1) * 1000);
        }

        private void AddLog(List<Log> logs, string process, string message)
        {
            // Each log goes both to the run's list, saved by SetData, and to the on-screen list,
            // which shows it through Log.ToString.
            var log = new Log { Process = process, Message = message };
            logs.Add(log);
            LstLog.Items.Add(log);
        }

        /// <summary>
        /// Closing the form ends a run in progress.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Clearing the flag before disposing ends a run at its next check, which PluginTests
            // checks after Stop.
            Session.IsProcessing = false;
            base.Dispose(disposing);
        }
    }
}
