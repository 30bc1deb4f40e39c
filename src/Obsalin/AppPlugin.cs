/*
 * Wraps one account as a plugin. The constructor builds the worker form and a host form that holds
 * it, both sharing the account and menu object, and the other methods forward start, stop and
 * counter reset to the worker.
 */
using System.Threading.Tasks;
using Obsalin;
using System.Windows.Forms;
using obsalin;
using WinAuth;

namespace Obsalin
{
    public class AppPlugin : IPlugin2
    {
        public readonly Account Account;
        public readonly FrmBezaatComEgypt FrmPlugin;
        public readonly FrmTemplate FrmTemplate;
        public AppPlugin(Account account, dynamic frmMenu)
        {
            this.Account = account;
            this.FrmPlugin = new FrmBezaatComEgypt(account, frmMenu);
            // Built after the worker form because the host form receives it.
            this.FrmTemplate = new FrmTemplate(account, frmMenu, FrmPlugin);
        }

        public string Name()
        {
            // Puts a separator produced by SERT between the account code and id.
            return this.Account.Code + Module1.SERT("⤣", 515909898) + this.Account.Id;
        }

        public FrmTemplate PluginForm()
        {
            return FrmTemplate;
        }

        /// <summary>
        /// Nothing is awaited, so the worker starts synchronously and a completed task is returned.
        /// </summary>
        public async Task Start()
        {
            FrmPlugin.Start();
        }

        public void Stop()
        {
            // Stopping closes the worker form.
            FrmPlugin.Close();
        }

        public void ResetCount()
        {
            FrmPlugin.ResetCount();
        }
    }

}
