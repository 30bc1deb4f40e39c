using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>
    /// Shared helpers of the plugin.
    /// </summary>
    public static class App
    {
        /// <summary>
        /// Forms whose texts are translated by their TranslateForm().
        /// </summary>
        public static List<Form> TranslateForms = new List<Form>();

        public static void Debug(string message, string category)
        {
            Trace.WriteLine(message, category);
        }
    }
}
