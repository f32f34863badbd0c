/*
 * Drives the desktop program end to end. Each test starts a BotServer on a free loopback port,
 * runs MainForm on its own STA thread, answers the connect dialog through its properties and
 * clicks Login. It then checks the log text box and queries the server with the token shown there.
 * xUnit builds a new instance per test, so every test gets its own server with empty token and log
 * tables. The last test calls the Bot client directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using BotServer;
using Newtonsoft.Json.Linq;
using Sinusbot;
using Xunit;

namespace SinusbotUI.Tests
{
    /// <summary>
    /// Runs the program's forms under the X server that xvfb-run gives, against the stand-in in stubs/.
    /// </summary>
    public class ProgramTests : IDisposable
    {
        private readonly int _port;
        private readonly Server _server;

        public ProgramTests()
        {
            // Binding to port 0 lets the OS choose a free port, which is read and then released so
            // the server can listen on it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            _port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server = new Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings.json"), _port);
            _server.Start();
        }

        public void Dispose()
        {
            _server.Stop();
        }

        /// <summary>
        /// Opens MainForm as Program.Main does; answer fills the connect dialog and picks its button.
        /// After OK, Login is clicked; returns the text box and what the click threw.
        /// </summary>
        private (string text, Exception error, bool closed) Run(Func<BotConnectForm, IButtonControl> answer)
        {
            string text = null;
            Exception error = null;
            MainForm form = null;
            // WinForms needs a single-threaded apartment thread with its own message loop, so the
            // program runs on this thread, set to STA below.
            var thread = new Thread(() =>
            {
                form = new MainForm();
                // A Forms timer ticks on this thread's message loop, including the nested loop of
                // the modal dialog, so it can act while the dialog blocks.
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                BotConnectForm dialog = null;
                timer.Tick += (sender, e) =>
                {
                    // The dialog is answered while it is shown, and Login is clicked once
                    // MainForm_Shown has disposed it.
                    if (dialog == null)
                    {
                        dialog = Application.OpenForms.OfType<BotConnectForm>().FirstOrDefault();
                        // If the answer is Cancel, the OK branch below never runs, and the test
                        // relies on the program closing by itself.
                        if (dialog != null)
                            answer(dialog).PerformClick();
                    }
                    else if (dialog.IsDisposed && dialog.DialogResult == DialogResult.OK)
                    {
                        timer.Stop();
                        // Errors from Login are kept rather than thrown, so the log text is still
                        // read and the form closed; a refused login returns its exception together
                        // with the text.
                        try { ((Button)form.Controls["btnLogin"]).PerformClick(); }
                        catch (Exception ex) { error = ex; }
                        text = form.Controls["txtLog"].Text;
                        form.Close();
                    }
                };
                timer.Start();
                Application.Run(form);
                timer.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Sixty seconds bounds a hung dialog or form; closed is true only if MainForm was
            // disposed when Application.Run returned.
            Assert.True(thread.Join(60000), "the program did not end");
            return (text, error, form.IsDisposed);
        }

        private IButtonControl LogIn(BotConnectForm dialog, string password, string botId = null)
        {
            dialog.port = _port;
            dialog.password = password;
            // Default instance is ticked only when no id is given, so botId "" unticks it and
            // leaves an empty id; server and username keep the dialog's preset values.
            dialog.useDefaultInstance = botId == null;
            dialog.botId = botId;
            return dialog.AcceptButton;
        }

        /// <summary>
        /// Sends the token as a bearer header, which the server requires on every call except botId
        /// and login; a 401 or 404 surfaces as a WebException from DownloadString.
        /// </summary>
        private JToken Get(string path, string token)
        {
            using (var client = new WebClient())
            {
                client.Headers.Add("Authorization", "bearer " + token);
                return JToken.Parse(client.DownloadString("http://127.0.0.1:" + _port + "/" + path));
            }
        }

        /// <summary>
        /// Checks that the text box holds a token issued for instanceId, then the codecs.
        /// </summary>
        private void AssertLoggedIn(string text, string instanceId)
        {
            // The text must hold the token on its first line and one codec per following line:
            // "token\ncodec1\ncodec2" gives the token, then [codec1, codec2], compared in order
            // with settings.
            var lines = text.Split('\n');
            Assert.Equal(_server.Settings.codecs, lines.Skip(1));
            // The server maps each token to the instance it was issued for, so bot/info shows
            // which instance the login used.
            Assert.Equal(instanceId, (string)Get("api/v1/bot/info", lines[0])["bot"]["id"]);
            var log = Get("api/v1/bot/i/" + instanceId + "/log", lines[0]);
            // The newest entry in that instance's log must be the accepted login.
            Assert.Equal("login of admin accepted", (string)log.Last["message"]);
        }

        [Fact]
        public void StartShowsConnectDialogAndCancelEndsProgram()
        {
            string server = null, username = null;
            int port = 0;
            bool useDefaultInstance = false;
            var result = Run(dialog =>
            {
                server = dialog.server;
                port = dialog.port;
                username = dialog.username;
                useDefaultInstance = dialog.useDefaultInstance;
                return dialog.CancelButton;
            });
            // These are the dialog's values before any change; Cancel must end the program with
            // Login never clicked, so text stays null.
            Assert.Equal(("127.0.0.1", 8087, "admin", true), (server, port, username, useDefaultInstance));
            Assert.True(result.closed);
            Assert.Null(result.text);
        }

        [Fact]
        public void LoginWithDefaultInstanceShowsTokenAndCodecs()
        {
            var result = Run(dialog => LogIn(dialog, "secret"));
            Assert.Null(result.error);
            AssertLoggedIn(result.text, _server.Settings.defaultInstance);
        }

        [Fact]
        public void WrongPasswordIsRefusedAndKeepsNoToken()
        {
            var result = Run(dialog => LogIn(dialog, "wrong"));
            var refused = Assert.IsType<WebException>(result.error);
            Assert.Equal(HttpStatusCode.Unauthorized, ((HttpWebResponse)refused.Response).StatusCode);
            // Empty text shows that no token reached the log box.
            Assert.Equal("", result.text);
        }

        [Fact]
        public void LoginWithChosenBotIdUsesThatInstance()
        {
            // First throws if settings.json lists only the default instance, so at least two
            // instances are needed.
            var chosen = _server.Settings.instances.Keys.First(id => id != _server.Settings.defaultInstance);
            var result = Run(dialog => LogIn(dialog, "secret", chosen));
            Assert.Null(result.error);
            AssertLoggedIn(result.text, chosen);
        }

        [Fact]
        public void EmptyBotIdWithoutDefaultInstanceFallsBackToDefault()
        {
            // "" unticks the default instance but gives no id, and the default instance is still
            // expected.
            var result = Run(dialog => LogIn(dialog, "secret", ""));
            Assert.Null(result.error);
            AssertLoggedIn(result.text, _server.Settings.defaultInstance);
        }

        [Fact]
        public void InstanceLogListsTheLoginAttemptsInOrder()
        {
            var bot = new Bot("127.0.0.1", _port);
            // Refused logins are still logged under an existing bot id, so the log gets one
            // refused and one accepted entry; the server is fresh for this test, so these are its
            // only two.
            Assert.Throws<WebException>(() => bot.Login("admin", "wrong", bot.DefaultInstanceId));
            bot.Login("admin", "secret", bot.DefaultInstanceId);
            var entries = bot.InstanceLog;
            Assert.Equal(new[] { "login of admin refused", "login of admin accepted" }, entries.Select(entry => entry.message));
            // Only a difference is checked: the server gives refused and accepted logins different
            // severities.
            Assert.NotEqual(entries[0].severity, entries[1].severity);
            // Each entry's Unix time must be at most 60 seconds old and not in the future.
            Assert.All(entries, entry => Assert.InRange(DateTimeOffset.UtcNow.ToUnixTimeSeconds() - entry.time, 0, 60));
        }
    }
}
