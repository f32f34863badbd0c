/*
 * Asks for connection details when the form is first shown, closing the form if the dialog is
 * cancelled, and keeps a Bot plus login parameters for the Login button. The button logs in, shows
 * the token in the log box, then appends the codecs from the bot info request, one per line.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using SinusbotUI.Extensions;
using System.Net;

using Sinusbot;
using Sinusbot.JsonClasses;
using Sinusbot.JsonClasses.General;
namespace SinusbotUI
{
    public partial class MainForm : Form
    {
        Bot _bot;
        Login.Params _botLoginParams;
        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            using (BotConnectForm diag = new BotConnectForm())
            {
                // Dialog defaults: local loopback address, port 8087, user "admin", default
                // instance selected.
                diag.server = IPAddress.Loopback.ToString();
                diag.port = 8087;
                diag.username = "admin";
                diag.useDefaultInstance = true;
                if (diag.ShowDialog() != DialogResult.OK)
                {
                    Close();
                    return;
                }

                _bot = new Bot(diag.server, diag.port);
                _botLoginParams = new Login.Params();

                _botLoginParams.username = diag.username;
                _botLoginParams.password = diag.password;
                // An empty botId marks that the default instance was chosen; btnLogin_Click looks
                // its id up at login time.
                if (diag.useDefaultInstance)
                    _botLoginParams.botId = string.Empty;
                else
                    _botLoginParams.botId = diag.botId;


            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            if(_botLoginParams != null && _botLoginParams.botId.IsNullOrEmpty())
            {
                // DefaultInstanceId sends its own request before login, so it goes out without a
                // token.
                _bot.Login(_botLoginParams.username, _botLoginParams.password, _bot.DefaultInstanceId);
                txtLog.Text = _bot.Token;
            }
            else if (_botLoginParams != null)
            {
                _bot.Login(_botLoginParams);
                txtLog.Text = _bot.Token;
            }
            txtLog.AppendText(Environment.NewLine + string.Join(Environment.NewLine, _bot.botinfo.system.codecs));
        }
    }
}
