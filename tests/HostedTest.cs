using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PrileVex.Finance.Statement.PlugInterface.StatementClient;

namespace StatementClient.Tests
{
    /// <summary>Shows the container in a window as the host does, and closes it after the test.</summary>
    public abstract class HostedTest : IDisposable
    {
        private readonly Form m_Window = new Form();

        protected TOCXContainerForm Show(string sTitle)
        {
            TOCXContainerForm container = new TOCXContainerForm();
            container.ShowControlWindows(m_Window, sTitle, DateTime.Now);
            m_Window.Show();
            Application.DoEvents();
            return container;
        }

        /// <summary>Title fields carry formulas as Base64 of the machine's default encoding.</summary>
        protected static string B64(string s)
        {
            return Convert.ToBase64String(Encoding.Default.GetBytes(s));
        }

        /// <summary>Types into the hosted form's i-th text box, as a user would.</summary>
        protected static void Type(TOCXContainerForm container, int i, string sText)
        {
            All<TextBox>(container)[i].Text = sText;
        }

        protected static void Tick(TOCXContainerForm container)
        {
            All<CheckBox>(container)[0].Checked = true;
        }

        protected static T[] All<T>(Control c) where T : Control
        {
            return c.Controls.Cast<Control>().SelectMany(x => (x is T ? new[] { (T)x } : new T[0]).Concat(All<T>(x))).ToArray();
        }

        public void Dispose()
        {
            m_Window.Dispose();
        }
    }
}
