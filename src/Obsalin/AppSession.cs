/*
 * Holds the mutable state of one scraping run and groups it in a single object that the rest of
 * the tool reads and writes through public properties. The constructor fills every property with a
 * starting value, so a new session is idle, on page and scroll 1, with empty lists and zero
 * counters. SetData later swaps in whole result and log lists and stamps the refresh time. Cfg and
 * the lists are shared by reference with whoever supplies or reads them. The constructor and
 * SetData are the only places that set LastUpdate.
 */
using AngleSharp;
using AngleSharp.Dom;
using AngleSharp.Html.Parser;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Z.ExtensionMethods;

namespace Obsalin
{
    /// <summary>
    /// App Helpers
    /// </summary>
    /// <remarks>
    /// Di sini developer dapat membuat helpers untuk mempermudah
    /// penulisan kode.
    /// 
    /// Silahkan modifikasi sesuai kebutuhan.
    /// </remarks>
    public class AppSession
    {
        /// <summary>
        /// Kode unik proses. Unique process code.
        /// </summary>
        /// <value></value>
        public string Code { get; set; }
        /// <summary>
        /// Nama unik proses. Unique process name.
        /// </summary>
        /// <value></value>
        public string Name { get; set; }
        /// <summary>
        /// Proses yang dijalankan. Running process.
        /// </summary>
        /// <value></value>
        public string LastProcess { get; set; }
        /// <summary>
        /// Kata kunci pencarian.
        /// </summary>
        /// <value></value>
        public string SearchKeyword { get; set; }
        /// <summary>
        /// Kategori Target.
        /// </summary>
        /// <value></value>
        public string Category { get; set; }
        /// <summary>
        /// Batas jumlah target.
        /// </summary>
        /// <value></value>
        public int TargetLimit { get; set; }
        /// <summary>
        /// Mode uji coba.
        /// </summary>
        /// <value></value>
        public bool IsDebug { get; set; }
        /// <summary>
        /// Memasukan gambar produk atau tidak.
        /// </summary>
        /// <value></value>
        public bool IsLoadImage { get; set; }
        /// <summary>
        /// Pagination.
        /// </summary>
        /// <value></value>
        public int Page { get; set; }
        /// <summary>
        /// Scroll ke-x.
        /// </summary>
        /// <value></value>
        public int ScrollKe { get; set; }
        /// <summary>
        /// Aplikasi berjalan atau tidak.
        /// </summary>
        /// <value></value>
        public bool IsProcessing { get; set; }
        /// <summary>
        /// Proses scroll dihentikan.
        /// </summary>
        /// <value></value>
        public bool IsStopScroll { get; set; }

        /// <summary>
        /// Pengaturan. Settings.
        /// </summary>
        /// <value></value>
        public AppSettings Cfg { get; set; }
        /// <summary>
        /// Data dari situs. Scraped from target page.
        /// </summary>
        /// <value></value>
        public List<LeadTarget> Targets { get; set; }
        /// <summary>
        /// Data dari situs. Scraped from target page.
        /// </summary>
        /// <value></value>
        public List<Lead> Results { get; set; }
        /// <summary>
        /// Catatan proses. Process logs.
        /// </summary>
        /// <value></value>
        public List<Log> Logs { get; set; }
        /// <summary>
        /// Data dari database - id (sudah ada dalam database). Stored in local database.
        /// </summary>
        /// <value></value>
        public List<string> ListIds { get; set; }
        /// <summary>
        /// Data dari database - kode (sudah ada dalam database). Stored in local database.
        /// </summary>
        /// <value></value>
        public List<string> ListIdsStr { get; set; }
        /// <summary>
        /// Jumlah data yang ditambahkan. Total newly added records.
        /// </summary>
        /// <value></value>
        public int JmlInsert { get; set; }
        /// <summary>
        /// Jumlah data yang diupdate. Total updated records.
        /// </summary>
        /// <value></value>
        public int JmlUpdate { get; set; }
        /// <summary>
        /// Jumlah data yang diabaikan. Total records to be ignored.
        /// </summary>
        /// <value></value>
        public int JmlIgnored { get; set; }

        /// <summary>
        /// Data terakhir diambil.
        /// </summary>
        /// <value></value>
        public DateTime LastUpdate { get; set; }

        /// <summary>
        /// App Session Constructor
        /// </summary>
        /// <param name="code">Unique process code</param>
        /// <param name="name">Unique process name</param>
        /// <param name="cfg">Confiugration</param>
        public AppSession(string code, string name, AppSettings cfg)
        {
            // Code and name are stored exactly as given, with no check for null or empty values.
            Code = code; Name = name;
            // The text fields start as empty strings rather than null. A new session defaults to a
            // limit of 10 targets until a caller changes it.
            LastProcess = ""; SearchKeyword = ""; Category = ""; TargetLimit = 10;
            IsDebug = false; IsLoadImage = false;
            // The chained assignment sets both Page and ScrollKe to 1, so paging and scrolling
            // start counting from one, not zero.
            Page = ScrollKe = 1;
            // Both flags start false, so a fresh session counts as neither running nor asked to
            // stop scrolling.
            IsProcessing = IsStopScroll = false;
            // The same settings object passed in is kept, not a copy, so changes made through Cfg
            // are seen by every holder of that object.
            Cfg = cfg;
            // Every list is created empty here, so callers can add to Targets, Results, Logs,
            // ListIds and ListIdsStr without first checking for null.
            Targets = new List<LeadTarget>();
            Results = new List<Lead>(); Logs = new List<Log>();
            ListIds = new List<string>(); ListIdsStr = new List<string>();
            // The insert, update and ignore tallies all start at zero for each new session.
            JmlInsert = JmlUpdate = JmlIgnored = 0;
            // UTC is used here and in SetData, so values of LastUpdate can be compared with each
            // other on the same clock.
            LastUpdate = DateTime.UtcNow;
        }

        /// <summary>
        /// Ambil data terbaru.
        /// </summary>
        /// <param name="results"></param>
        /// <param name="logs"></param>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            // The caller's lists are assigned directly rather than copied, so later edits on
            // either side show in both. A null argument would be stored as is.
            Results = results;
            Logs = logs;
            // Only this method and the constructor refresh LastUpdate. Edits made straight to
            // Results or Logs leave the timestamp unchanged.
            LastUpdate = DateTime.UtcNow;
        }
    }
}
