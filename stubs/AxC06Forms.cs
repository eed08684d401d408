// Stand-ins for the fetch-formula ActiveX setting forms (AxC06GDCtl, AxC06BDCtl, AxC06DIMCtl) and
// for C06DIMCtl.frmDimCommClass: other components' setting dialogs, not rebuilt. Each form is a
// plain control with a text box for each value its GetFormulaString hands back, filled from what
// InitFrm and xFormulaMagic are given. Like the ActiveX forms, a successful call leaves the error
// text null.
using System.Windows.Forms;

namespace AxC06Forms
{
    public class AxFormulaForm : UserControl
    {
        private readonly TextBox[] m_Boxes;
        private readonly CheckBox m_Flag = new CheckBox();

        public AxFormulaForm() : this(false, "公式", "显示公式") { }

        protected AxFormulaForm(bool bFlag, params string[] saLabels)
        {
            TableLayoutPanel panel = new TableLayoutPanel();
            panel.Dock = DockStyle.Fill;
            panel.ColumnCount = 2;
            m_Boxes = new TextBox[saLabels.Length];
            for (int i = 0; i < saLabels.Length; i++)
            {
                Label label = new Label();
                label.Text = saLabels[i];
                m_Boxes[i] = new TextBox();
                m_Boxes[i].Width = 400;
                panel.Controls.Add(label);
                panel.Controls.Add(m_Boxes[i]);
            }
            if (bFlag)
            {
                m_Flag.Text = "标志";
                panel.Controls.Add(m_Flag);
            }
            Controls.Add(panel);
            BorderStyle = BorderStyle.FixedSingle;
        }

        protected string Value(int i)
        {
            return m_Boxes[i].Text;
        }

        protected bool Flag
        {
            get { return m_Flag.Checked; }
        }

        /// <summary>0 hides the border, any other value shows it.</summary>
        public int AxBorderStyle
        {
            get { return BorderStyle == BorderStyle.None ? 0 : 1; }
            set { BorderStyle = value == 0 ? BorderStyle.None : BorderStyle.FixedSingle; }
        }

        public bool InitFrm(string sParameter, ref string sError)
        {
            sError = null;
            return true;
        }

        public bool InitFrm(string sParameter, string sFormula, ref string sError)
        {
            m_Boxes[0].Text = sFormula;
            sError = null;
            return true;
        }

        public bool InitFrm(string sParameter, string sColProp, string sOFormula, string sFormula, string sFormulaDisp, ref string sError)
        {
            xFormulaMagic(sFormula, sFormulaDisp);
            sError = null;
            return true;
        }

        public void xFormulaMagic(string sFormula, string sFormulaDisp)
        {
            m_Boxes[0].Text = sFormula;
            m_Boxes[1].Text = sFormulaDisp;
        }

        public bool GetFormulaString(ref string sFormula, ref string sFormulaDisp, ref string sError)
        {
            sFormula = m_Boxes[0].Text;
            sFormulaDisp = m_Boxes[1].Text;
            sError = null;
            return true;
        }

        public bool GetFormulaString(ref string sFormula, ref string sFormulaDisp, ref string sIdenty, ref string sError)
        {
            return GetFormulaString(ref sFormula, ref sFormulaDisp, ref sError);
        }
    }
}

namespace AxC06GDCtl
{
    using AxC06Forms;

    public class AxfrmBasicYWQS : AxFormulaForm { }
    public class AxfrmZHQSSet : AxFormulaForm { }
    public class AxfrmYWQSSet : AxFormulaForm { }
    public class AxfrmDXSXQSSet : AxFormulaForm { }
    public class AxfrmYSQSSet : AxFormulaForm { }
    public class AxfrmDYQSSet : AxFormulaForm { }
    public class AxfrmDXYWYSSet : AxFormulaForm { }
    public class AxfrmZBQSSet : AxFormulaForm { }
    public class AxfrmAVGQSSet : AxFormulaForm { }
    public class AxfrmExtendQSSet : AxFormulaForm { }
    public class AxfrmDJHZQSSet : AxFormulaForm { }
    public class AxfrmGZMHZQSSet : AxFormulaForm { }
    public class AxfrmNewYSQSSet : AxFormulaForm { }
    public class AxfrmYSZXQSSet : AxFormulaForm { }
    public class AxfrmYSDEQSSet : AxFormulaForm { }

    public class AxfrmSubTabQSSet : AxFormulaForm
    {
        public AxfrmSubTabQSSet() : base(false, "公式", "显示公式", "借方", "贷方") { }

        public bool GetFormulaString(ref string sFormula, ref string sFormulaDisp, ref string sDebit, ref string sCredit, ref string sError)
        {
            sDebit = Value(2);
            sCredit = Value(3);
            return GetFormulaString(ref sFormula, ref sFormulaDisp, ref sError);
        }
    }
}

namespace AxC06BDCtl
{
    using AxC06Forms;

    public class AxfrmBasicQSAppend : AxFormulaForm { }
    public class AxfrmYSAPPENDQS : AxFormulaForm { }
    public class AxfrmYSZXQS : AxFormulaForm { }
    public class AxfrmGLDXLXAPPENDQS : AxFormulaForm { }
    public class AxfrmZHBDQS : AxFormulaForm { }
    public class AxfrmDXBDQS : AxFormulaForm { }
    public class AxfrmZHDXBDQS : AxFormulaForm { }
    public class AxfrmDXFLBDQS : AxFormulaForm { }
    public class AxfrmYWFLBDQS : AxFormulaForm { }
    public class AxfrmYSBDQS : AxFormulaForm { }
    public class AxfrmDJHZBDQS : AxFormulaForm { }

    public class AxfrmBDInput : AxFormulaForm
    {
        public AxfrmBDInput() : base(true, "科目") { }

        public string GetListKM()
        {
            return Value(0);
        }

        public bool IsSelXJDX()
        {
            return Flag;
        }
    }
}

namespace AxC06DIMCtl
{
    using AxC06Forms;

    public class AxfrmZHRowQS : AxFormulaForm { }
    public class AxfrmZHColQS : AxFormulaForm { }
    public class AxfrmYWRowQS0 : AxFormulaForm { }
    public class AxfrmYWRowQS1 : AxFormulaForm { }
    public class AxfrmYWColQS0 : AxFormulaForm { }
    public class AxfrmYWColQS1 : AxFormulaForm { }
    public class AxfrmYSBZRowQS : AxFormulaForm { }
    public class AxfrmYSBZColQS : AxFormulaForm { }
    public class AxfrmDXYWYSRowQS : AxFormulaForm { }
    public class AxfrmDXYWYSColQS : AxFormulaForm { }
    public class AxfrmDJHZColQS : AxFormulaForm { }
    public class AxfrmDJHZRowQS : AxFormulaForm { }
    public class AxfrmDJHZColMulti : AxFormulaForm { }
    public class AxfrmDJHZRowMulti : AxFormulaForm { }

    public class AxfrmDIMQS : AxFormulaForm
    {
        public AxfrmDIMQS() : base(true, "公式") { }

        public bool GetFormulaString(ref string sFormula, ref bool bFlag, ref string sError)
        {
            sFormula = Value(0);
            bFlag = Flag;
            sError = null;
            return true;
        }
    }
}

namespace C06DIMCtl
{
    /// <summary>Loads a report's dimension data for the dimension forms; here it accepts every formula.</summary>
    public class frmDimCommClass
    {
        public bool InitRepDimInfo(string sFormula, int iMode, ref string sMessage)
        {
            sMessage = null;
            return true;
        }
    }
}
