// Stand-in for the FMIS formula component (AxF_QusuClt.AxQusuActiveX, F_QusuClt), an ActiveX
// control of another product, not rebuilt. It keeps the properties the editor sets, and
// SetupQUSU() opens a small modal dialog with the formula, its display text and the formula ID.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace F_QusuClt
{
    public enum TActionType
    {
        aAdd,
        aModify
    }
}

namespace AxF_QusuClt
{
    public class AxQusuActiveX : Control, ISupportInitialize
    {
        /// <summary>
        /// Here OcxState is only stored. On an AxHost-based ActiveX wrapper, it holds the persisted
        /// state the control is created with.
        /// </summary>
        public AxHost.State OcxState { get; set; }
        public string Host { get; set; }
        public string Address { get; set; }
        public string ConnectString { get; set; }
        public string SysConnectString { get; set; }
        public string RepConnectString { get; set; }
        public string UserChar { get; set; }
        public int UserCode { get; set; }
        public string UserName { get; set; }
        public string CtlCompanyName { get; set; }
        public bool CtlVisible { get; set; }
        public string CompanyCode { get; set; }
        public int InputDH { get; set; }
        public bool IsUseSYDW { get; set; }
        public F_QusuClt.TActionType ActionType { get; set; }
        public int FormulaID { get; set; }
        public string BDSSQL { get; set; } = "";
        public string BDSSQLZW { get; set; } = "";
        public string BDSSYDW { get; set; } = "";

        /// <summary>Shows the formula dialog; OK writes the values back and returns true, Cancel returns false.</summary>
        public bool SetupQUSU()
        {
            using (Form dlg = new Form())
            {
                dlg.Text = ActionType == F_QusuClt.TActionType.aAdd ? "新增公式" : "修改公式";
                dlg.ClientSize = new Size(420, 130);
                dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
                TextBox txtFormula = AddBox(dlg, "公式", BDSSQL, 10);
                TextBox txtDisp = AddBox(dlg, "显示", BDSSQLZW, 40);
                TextBox txtID = AddBox(dlg, "公式ID", FormulaID.ToString(), 70);
                Button btnOK = new Button();
                btnOK.Text = "确定";
                btnOK.DialogResult = DialogResult.OK;
                btnOK.Location = new Point(250, 100);
                Button btnCancel = new Button();
                btnCancel.Text = "取消";
                btnCancel.DialogResult = DialogResult.Cancel;
                btnCancel.Location = new Point(335, 100);
                dlg.Controls.Add(btnOK);
                dlg.Controls.Add(btnCancel);
                dlg.AcceptButton = btnOK;
                dlg.CancelButton = btnCancel;
                int iID;
                if (dlg.ShowDialog() != DialogResult.OK || !int.TryParse(txtID.Text, out iID))
                {
                    return false;
                }
                BDSSQL = txtFormula.Text;
                BDSSQLZW = txtDisp.Text;
                FormulaID = iID;
                return true;
            }
        }

        private static TextBox AddBox(Form dlg, string sLabel, string sText, int iTop)
        {
            Label label = new Label();
            label.Text = sLabel;
            label.Location = new Point(10, iTop + 3);
            label.Width = 60;
            TextBox box = new TextBox();
            box.Text = sText;
            box.Location = new Point(75, iTop);
            box.Width = 335;
            dlg.Controls.Add(label);
            dlg.Controls.Add(box);
            return box;
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
