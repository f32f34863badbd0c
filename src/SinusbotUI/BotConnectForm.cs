/*
 * Exposes the connect dialog's fields as read-write properties, so a caller can preset them before
 * showing the dialog and read them back after OK. Each property reads or writes its control
 * directly and caches nothing.
 */
using System.Windows.Forms;

namespace SinusbotUI
{
    /// <summary>
    /// Asks for the server and the login; OK confirms, anything else cancels.
    /// </summary>
    public partial class BotConnectForm : Form
    {
        public BotConnectForm()
        {
            InitializeComponent();
        }

        public string server
        {
            get { return txtServer.Text; }
            set { txtServer.Text = value; }
        }

        public int port
        {
            get { return (int)numPort.Value; }
            // The designer limits numPort to 1 through 65535, and NumericUpDown throws
            // ArgumentOutOfRangeException for values outside that range, so the getter's cast
            // always fits an int.
            set { numPort.Value = value; }
        }

        public string username
        {
            get { return txtUsername.Text; }
            set { txtUsername.Text = value; }
        }

        public string password
        {
            get { return txtPassword.Text; }
            set { txtPassword.Text = value; }
        }

        public bool useDefaultInstance
        {
            get { return chkDefaultInstance.Checked; }
            set { chkDefaultInstance.Checked = value; }
        }

        public string botId
        {
            get { return txtBotId.Text; }
            set { txtBotId.Text = value; }
        }
    }
}
