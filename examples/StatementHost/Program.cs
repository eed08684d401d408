/*
 * Runs a console host for the statement plug-in in one of two modes. With "--data-source" and two
 * more arguments, it asks the plug-in info object to test that connection string and account set,
 * prints the verdict and exits with 0 or 1. With exactly one argument, taken as a title, it hands
 * a window's fill panel, the title and the current time to the container's ShowControlWindows.
 * When the user clicks OK, it prints the formula and display formula read back through the client
 * interface, then closes the window. Any other argument count prints usage and exits with 2.
 */
using System;
using System.Windows.Forms;
using PrileVex.Finance.Statement.PlugInterface;
using PrileVex.Finance.Statement.PlugInterface.StatementClient;
using PrileVex.Finance.Statement.WinFormServer;

namespace StatementHost
{
    /// <summary>
    /// Does the statement program's part: loads the plug-in, shows its fetch-formula form for a
    /// title and prints the formula the user set, or checks a data source.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// ActiveX-style setting forms and Windows Forms need a single-threaded apartment on the UI
        /// thread.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            IIClientPlugInfo plugInfo = new TPlugClientInfo();
            string sError;
            // This is checked before the argument-count rule, so three arguments count only when
            // the first is the flag; any other three-argument call falls through to the usage
            // message.
            if (args.Length == 3 && args[0] == "--data-source")
            {
                bool bOK = plugInfo.TestDataSrc(args[1], args[2], out sError);
                Console.WriteLine(bOK ? "数据源可用" : "数据源不可用: " + sError);
                return bOK ? 0 : 1;
            }
            if (args.Length != 1)
            {
                Console.Error.WriteLine("StatementHost \"<title>\" | StatementHost --data-source \"<connection string>\" \"<account set name>\"");
                return 2;
            }

            TOCXContainerForm container = new TOCXContainerForm();
            // One container object is used through both interfaces: this one shows the form, and
            // the client interface reads the formula back.
            IIPlugInterface plug = container;
            IIPlugClientInterface client = container;
            Form window = new Form();
            Panel panel = new Panel();
            panel.Dock = DockStyle.Fill;
            Button btnOK = new Button();
            btnOK.Text = "确定";
            btnOK.Dock = DockStyle.Bottom;
            window.Controls.Add(panel);
            window.Controls.Add(btnOK);
            // The window is sized from the container's width and height before it is docked, plus
            // room for the bottom button.
            window.ClientSize = new System.Drawing.Size(container.Width, container.Height + btnOK.Height);
            container.Dock = DockStyle.Fill;
            // A title the container cannot parse leaves it without a form; the OK click then
            // prints error lines instead of formulas.
            plug.ShowControlWindows(panel, args[0], DateTime.Now);
            // This is read after ShowControlWindows because the client's name follows the
            // identifier inside the title.
            window.Text = plugInfo.GetPlugName() + " - " + client.GetPlugName();
            btnOK.Click += delegate
            {
                string sFormula, sDisp;
                // Each line prints either the value or the error the call gave, and a failed first
                // call does not skip the second.
                Console.WriteLine(client.GetFormulaString(out sFormula, out sError) ? "公式: " + sFormula : "错误: " + sError);
                Console.WriteLine(client.GetFormulaDispString(out sDisp, out sError) ? "显示公式: " + sDisp : "错误: " + sError);
                window.Close();
            };
            // This blocks until the window closes. Closing it without the button prints nothing
            // and still exits with 0.
            Application.Run(window);
            return 0;
        }
    }
}
