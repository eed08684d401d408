/*
 * Hosts one formula-setup control inside a user control, chosen by an identifier string, and
 * passes setup, initialisation and formula reads through to it. ShowControlWindows splits a
 * '~'-separated title into the identifier, a parameter and, for most identifiers, Base64-encoded
 * formula texts. CreateUserControl then builds the matching control, docks it to fill this
 * container, adds it to Controls and keeps it in m_CommonHost. When Load fires, the same
 * identifier picks an InitFrm call that receives the stored fields and, if that call succeeds,
 * sets the control's border. Later, GetFormulaString, GetFormulaDispString and CheckFormula cast
 * m_CommonHost back by identifier, so every identifier must map to the same control type in each
 * switch.
 */
namespace PrileVex.Finance.Statement.PlugInterface.StatementClient
{
    #region 

    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;

    #endregion 

    /// <summary>
    /// clsTOCXContainer 的摘要说明。
    /// </summary>
    public class TOCXContainerForm : System.Windows.Forms.UserControl, IIPlugInterface, IIPlugClientInterface
    {
        
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// 宿主的公共控制类
        /// </summary>
        private object m_CommonHost = null;

        /// <summary>
        /// 控件的标识
        /// </summary>
        private string m_Identify = "";

        /// <summary>
        /// 控件的插件名称
        /// </summary>
        private string m_PlugName = "";

        /// <summary>
        /// 系统日期
        /// </summary>
        private DateTime m_DtSystem = DateTime.Now;

        /// <summary>
        /// 界面初始化的参数
        /// </summary>
        private string m_Parameter = "";

        /// <summary>
        /// 栏位属性
        /// </summary>
        private string m_SColProp = "num";
        /// <summary>
        /// 栏位
        /// </summary>
        private string m_SIdenty = "";
        /// <summary>
        /// 栏位为【其他】时
        /// 隐藏公式
        /// </summary>
        private string m_sOFormula = "";
        /// <summary>
        /// 栏位为【其他】时
        /// 真实公式
        /// </summary>
        private string m_sFormula = "";
        /// <summary>
        /// 栏位为【其他】时
        /// 显示公式
        /// </summary>
        private string m_sFormulaDisp = "";
        /// <summary>
        /// 栏位为【其他】时
        /// 取数参数
        /// </summary>
        private string m_ColumnXML = "";

        /// <summary>
        /// Constructor.
        /// </summary>
        public TOCXContainerForm()
        {
            // Designer setup only sizes the container and hooks TOCXContainerForm_Load to Load. No
            // hosted control exists yet, because CreateUserControl runs later from
            // ShowControlWindows. If Load fires before ShowControlWindows has run, Controls is
            // empty and the handler returns without initialising anything.
            InitializeComponent();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the managed disposal path releases the designer container. The hosted control
            // was added to Controls, so the base UserControl disposes it together with its other
            // child controls.
            if (disposing)
            {
                // components stays null unless the designer adds components to it, so the null
                // check keeps Dispose from throwing in the usual case where none were added.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TOCXContainerForm
            // 
            this.Name = "TOCXContainerForm";
            this.Size = new System.Drawing.Size(758, 407);
            this.Load += new System.EventHandler(this.TOCXContainerForm_Load);
            this.ResumeLayout(false);

        }
        #endregion

        #region IIPlugClientInterface 成员

        /// <summary>
        /// 获取控件的标识
        /// </summary>
        /// <returns></returns>
        public string GetIdentify()
        {
            // Returns the identifier taken from field 1 of the title in InitUsControl. It stays
            // empty if ShowControlWindows was never called, or if the title was blank, had no '~',
            // had fewer than three fields, or had an empty field 1.
            return m_Identify;
        }

        /// <summary>
        /// 根据公式标识来获取公式语言分析类型名
        /// </summary>
        public string GetPlugName()
        {
            // The plug name is looked up once and cached in m_PlugName. If the lookup returns an
            // empty string, the cache stays empty and the lookup runs again on the next call.
            if (m_PlugName == "")
            {
                TPlugClientInfo plugClientInfo = new TPlugClientInfo();
                // The lookup is keyed by m_Identify, so calling this before ShowControlWindows
                // passes an empty identifier to TPlugClientInfo.
                m_PlugName = plugClientInfo.GetPlugNameFromPlugs(m_Identify);
            }

            return m_PlugName;
        }

        /// <summary>
        /// 得到公式定义控件的公式
        /// </summary>
        /// <param name="formula">公式</param>
        /// <param name="sError">错误信息</param>
        public bool GetFormulaString(out string formula, out string sError)
        {
            formula = "";
            sError = "";

            // The display formula comes from the same hosted-control call but is thrown away here.
            // The real formula, the success flag and any error text go straight back to the caller
            // through the out parameters.
            string sFormulaDisp = "";
            return this.GetFormulaByOCX(out formula, out sFormulaDisp, out sError);
        }

        /// <summary>
        /// Turns a Base64 title field back into text. Convert.FromBase64String yields the raw
        /// bytes, and a StreamReader reads them with the system default encoding, so the sender
        /// must have encoded the text with that same code page. This StreamReader constructor also
        /// honours a byte order mark if one is present. Malformed Base64 throws FormatException,
        /// which nothing in InitUsControl or ShowControlWindows catches.
        /// </summary>
        private string FromBase64String(string InString)
        {
            //1先转换为byte数据
            byte[] bytes = Convert.FromBase64String(InString);
            //2然后解编码
            string s = "";
            System.IO.StreamReader r = new System.IO.StreamReader(new System.IO.MemoryStream(bytes), System.Text.Encoding.Default);
            // Closing the reader in finally also closes the MemoryStream beneath it, even when
            // ReadToEnd throws.
            try
            {
                s = r.ReadToEnd();
            }
            finally
            {
                r.Close();
            }
            // An empty byte array reads back as an empty string, so an empty Base64 field decodes
            // to empty text.
            return s;
        }

        /// <summary>
        /// 得到公式定义控件的公式(取真实公式和显示公式)
        /// </summary>
        /// <param name="sFormula">真实公式</param>
        /// <param name="sFormulaDisp">显示公式</param>
        /// <param name="sError">错误信息</param>
        private bool GetFormulaByOCX(out string sFormula, out string sFormulaDisp, out string sError)
        {
            // Every output starts empty, so each return path hands back defined strings, including
            // paths where the hosted control leaves a ref argument untouched.
            sFormula = "";
            sFormulaDisp = "";
            sError = "";
            string sIdenty = "";
            // Only the FXQSSET case uses bConminParam. It receives a flag from that control, which
            // is then turned into the display slot as "0" or "1".
            bool bConminParam = false;

            // CreateUserControl adds a control only for an identifier it recognises. An empty
            // Controls collection therefore means m_CommonHost is still null, and the method
            // reports an error instead of casting null.
            if (this.Controls.Count <= 0)
            {
                sError = "界面没有设置公式";
                return false;
            }

            // Any exception thrown by a cast or by a hosted control's call is turned into a false
            // result, with the exception message copied into sError.
            try
            {
                // The identifier chosen at setup also decides how the formula is read. Each case
                // casts m_CommonHost to the exact type CreateUserControl built for that
                // identifier. If a type does not match, an InvalidCastException is thrown and the
                // catch below reports it.
                switch (this.m_Identify)
                {
                    //用友考勤
                    case "FX_ERP|FXERPBYWQS":
                        // These controls take a fourth ref argument, sIdenty, besides the formula,
                        // display formula and error. The appended controls further down take only
                        // the first three.
                        AxC06GDCtl.AxfrmBasicYWQS formBasicYWQS = (AxC06GDCtl.AxfrmBasicYWQS)m_CommonHost;
                        sError = "";
                        return formBasicYWQS.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sIdenty, ref sError);
                    //用友考勤(新增)
                    case "FX_ERP|FXERPBYWQSAI":
                        AxC06BDCtl.AxfrmBasicQSAppend formBasicYWQSAppend = (AxC06BDCtl.AxfrmBasicQSAppend)m_CommonHost;
                        sError = "";
                        return formBasicYWQSAppend.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sError);
                    // From here on, each case returns whatever the control's GetFormulaString
                    // returns. The error text is whatever the control wrote into sError.
                    case "FX_ERP|FXERPZH":
                        AxC06GDCtl.AxfrmZHQSSet formFXERPZH = (AxC06GDCtl.AxfrmZHQSSet)m_CommonHost;
                        return formFXERPZH.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sIdenty, ref sError);
                    case "FX_ERP|FXERPYW":
                        AxC06GDCtl.AxfrmYWQSSet formFXERPYW = (AxC06GDCtl.AxfrmYWQSSet)m_CommonHost;
                        return formFXERPYW.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sIdenty, ref sError);

                    case "FX_ERP|FXERPDXSX":
                        AxC06GDCtl.AxfrmDXSXQSSet formFXERPDXSX = (AxC06GDCtl.AxfrmDXSXQSSet)m_CommonHost;
                        return formFXERPDXSX.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sIdenty, ref sError);

                    case "FX_ERP|FXERPYS":
                        AxC06GDCtl.AxfrmYSQSSet formFXERPYS = (AxC06GDCtl.AxfrmYSQSSet)m_CommonHost;
                        return formFXERPYS.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sIdenty, ref sError);

                    case "FX_ERP|FXERPDY":
                        AxC06GDCtl.AxfrmDYQSSet formFXERPDY = (AxC06GDCtl.AxfrmDYQSSet)m_CommonHost;
                        return formFXERPDY.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sIdenty, ref sError);

                    case "FX_ERP|FXERPDXYW":
                        AxC06GDCtl.AxfrmDXYWYSSet formFXERPDXYW = (AxC06GDCtl.AxfrmDXYWYSSet)m_CommonHost;
                        return formFXERPDXYW.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sIdenty, ref sError);

                    case "FX_ERP|FXERPZB":
                        AxC06GDCtl.AxfrmZBQSSet formFXERPZB = (AxC06GDCtl.AxfrmZBQSSet)m_CommonHost;
                        return formFXERPZB.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sIdenty, ref sError);

                    case "FX_ERP|FXERPAVG":
                        AxC06GDCtl.AxfrmAVGQSSet formFXERPAVG = (AxC06GDCtl.AxfrmAVGQSSet)m_CommonHost;
                        return formFXERPAVG.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sIdenty, ref sError);

                    case "FX_ERP|FXERPKZ":
                        AxC06GDCtl.AxfrmExtendQSSet formFXERPKZ = (AxC06GDCtl.AxfrmExtendQSSet)m_CommonHost;
                        return formFXERPKZ.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sIdenty, ref sError);

                    case "FX_ERP|FXERPDJHZ":
                        AxC06GDCtl.AxfrmDJHZQSSet formFXERPDJHZ = (AxC06GDCtl.AxfrmDJHZQSSet)m_CommonHost;
                        return formFXERPDJHZ.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sIdenty, ref sError);

                    case "FX_ERP|FXERPGZM":
                        AxC06GDCtl.AxfrmGZMHZQSSet formFXERPGZM = (AxC06GDCtl.AxfrmGZMHZQSSet)m_CommonHost;
                        return formFXERPGZM.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sIdenty, ref sError);

                    case "FX_ERP|FXERPYSQS":
                        AxC06GDCtl.AxfrmNewYSQSSet formFXERPYSQS = (AxC06GDCtl.AxfrmNewYSQSSet)m_CommonHost;
                        return formFXERPYSQS.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sIdenty, ref sError);

                    //用友预算新增
                    case "FX_ERP|FXERPAI":
                        // FXERPAIC is built from a non-Ax class. Unlike the ref-based calls around
                        // it, it returns its formula, display formula and error through out
                        // parameters.
                        AxC06BDCtl.AxfrmYSAPPENDQS formFXERPAI = (AxC06BDCtl.AxfrmYSAPPENDQS)m_CommonHost;
                        return formFXERPAI.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sError);
                    case "FX_ERP|FXERPAIC":
                        FX_ERP_Client.SetAddItemCommonFetchNew formFXERPAIC = (FX_ERP_Client.SetAddItemCommonFetchNew)m_CommonHost;
                        return formFXERPAIC.GetFormulaString(out sFormula, out sFormulaDisp, out sError);

                    //用友预算执行情况取数
                    case "FX_ERP|FXERPYSZXQSSET":
                        // FXERPYSZXQSSET and FXERPAIYSZXQS use different control families and so
                        // take different argument lists: the first passes sIdenty, the second does
                        // not.
                        AxC06GDCtl.AxfrmYSZXQSSet formFXERPYSZXQSSET = (AxC06GDCtl.AxfrmYSZXQSSet)m_CommonHost;
                        return formFXERPYSZXQSSET.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sIdenty, ref sError);
                    //用友预算执行情况取数
                    case "FX_ERP|FXERPAIYSZXQS":
                        AxC06BDCtl.AxfrmYSZXQS formFXERPYSZXQS = (AxC06BDCtl.AxfrmYSZXQS)m_CommonHost;
                        return formFXERPYSZXQS.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sError);

                    //用友成本
                    case "FX_ERP|FXERPYSBZCB":
                        AxC06GDCtl.AxfrmYSDEQSSet formFXERPYSBZCB = (AxC06GDCtl.AxfrmYSDEQSSet)m_CommonHost;
                        return formFXERPYSBZCB.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sIdenty, ref sError);
                    //用友会计
                    case "FX_ERP|FXERPAIDXFLHZ":
                        AxC06BDCtl.AxfrmGLDXLXAPPENDQS formFXERPAIDXFLHZ = (AxC06BDCtl.AxfrmGLDXLXAPPENDQS)m_CommonHost;
                        return formFXERPAIDXFLHZ.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sError);

                    //政演科目账户
                    case "FX_ERP|CHERPZH":
                        AxC06BDCtl.AxfrmZHBDQS formCHERPZH = (AxC06BDCtl.AxfrmZHBDQS)m_CommonHost;
                        sError = "";
                        return formCHERPZH.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sError);

                    // STERPGLDX and CHERPDX share one case. This matches CreateUserControl, where
                    // both identifiers build an AxfrmDXBDQS, so the cast holds for either.
                    case "FX_ERP|STERPGLDX":
                    case "FX_ERP|CHERPDX":
                        AxC06BDCtl.AxfrmDXBDQS formCHERPDX = (AxC06BDCtl.AxfrmDXBDQS)m_CommonHost;
                        sError = "";
                        return formCHERPDX.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sError);

                    case "FX_ERP|CHERPZHDX":
                        AxC06BDCtl.AxfrmZHDXBDQS formCHERPZHDX = (AxC06BDCtl.AxfrmZHDXBDQS)m_CommonHost;
                        sError = "";
                        return formCHERPZHDX.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sError);

                    case "FX_ERP|CHERPDXFL":
                        AxC06BDCtl.AxfrmDXFLBDQS formCHERPDXFL = (AxC06BDCtl.AxfrmDXFLBDQS)m_CommonHost;
                        sError = "";
                        return formCHERPDXFL.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sError);

                    case "FX_ERP|CHERPYWFL":
                        AxC06BDCtl.AxfrmYWFLBDQS formCHERPYWFL = (AxC06BDCtl.AxfrmYWFLBDQS)m_CommonHost;
                        sError = "";
                        return formCHERPYWFL.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sError);
                    case "FX_ERP|CHERPYS":
                        AxC06BDCtl.AxfrmYSBDQS formCHERPYS = (AxC06BDCtl.AxfrmYSBDQS)m_CommonHost;
                        sError = "";
                        return formCHERPYS.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sError);
                    case "FX_ERP|CHERPDJHZ":
                        AxC06BDCtl.AxfrmDJHZBDQS formCHERPDJHZ = (AxC06BDCtl.AxfrmDJHZBDQS)m_CommonHost;
                        sError = "";
                        return formCHERPDJHZ.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sError);

                    case "FX_ERP|CHGINP":
                        // This input control has no formula string of its own. The list from
                        // GetListKM becomes the formula, and IsSelXJDX is stored in the display
                        // slot: false gives "0" and true gives "1". For example, a true selection
                        // yields the display formula "1". The case reports success unless one of
                        // the two calls throws.
                        AxC06BDCtl.AxfrmBDInput formCHGINP = (AxC06BDCtl.AxfrmBDInput)m_CommonHost;
                        sError = "";
                        sFormula = formCHGINP.GetListKM();
                        bool bXJDX = formCHGINP.IsSelXJDX();
                        if (bXJDX == false)
                            sFormulaDisp = "0";
                        else
                            sFormulaDisp = "1";
                        return true;

                    case "FX_ERP|STERPQS":
                        #region  科目Shell取数界面
                        // The debit and credit parts are read separately from this control and can
                        // reach the caller only through the error slot, as shown below.
                        string recDebit = "";
                        string recCredit = "";

                        AxC06GDCtl.AxfrmSubTabQSSet formSubTabQS = (AxC06GDCtl.AxfrmSubTabQSSet)m_CommonHost;
                        // If the control reports failure, the method returns false at once, and
                        // whatever the control put in sError becomes the error text.
                        if (!formSubTabQS.GetFormulaString(ref sFormula, ref sFormulaDisp, ref recDebit, ref recCredit, ref sError))
                            return false;

                        // After a successful read, sError carries the debit and credit parts
                        // joined by ';' only if the control set sError to null. For example, "D"
                        // and "C" give "D;C". A non-null sError, including the initial empty
                        // string, is passed through unchanged and the two parts are not returned.
                        if (sError == null)
                        {
                            sError = recDebit + ";" + recCredit;
                        }
                        return true;
                        #endregion

                    #region 维度取数
                    case "FX_ERP|FXQSSET":
                        #region 
                        AxC06DIMCtl.AxfrmDIMQS formDIMQS = (AxC06DIMCtl.AxfrmDIMQS)m_CommonHost;
                        // bConminParam is reset before the call, so a ref value the control leaves
                        // unchanged reads as false and becomes "0".
                        bConminParam = false;
                        if (!formDIMQS.GetFormulaString(ref sFormula, ref bConminParam, ref sError))
                            return false;

                        // The flag is stored in the display slot as a single digit. Callers of
                        // GetFormulaDispString receive this digit, not a display formula.
                        if (bConminParam == false)
                            sFormulaDisp = "0";
                        else
                            sFormulaDisp = "1";
                        return true;
                        #endregion
                    // The dimension read controls all use the same three-argument call. Each
                    // identifier still needs its own case because each needs a different cast.
                    case "FX_ERP|FXQSZH0":
                        AxC06DIMCtl.AxfrmZHRowQS formZHRowQS = (AxC06DIMCtl.AxfrmZHRowQS)m_CommonHost;
                        return formZHRowQS.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sError);
                    case "FX_ERP|FXQSZH1":
                        AxC06DIMCtl.AxfrmZHColQS formZHColQS = (AxC06DIMCtl.AxfrmZHColQS)m_CommonHost;
                        return formZHColQS.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sError);
                    case "FX_ERP|FXQSYW00":
                        AxC06DIMCtl.AxfrmYWRowQS0 formYWRowQS0 = (AxC06DIMCtl.AxfrmYWRowQS0)m_CommonHost;
                        return formYWRowQS0.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sError);
                    case "FX_ERP|FXQSYW01":
                        AxC06DIMCtl.AxfrmYWRowQS1 formYWRowQS1 = (AxC06DIMCtl.AxfrmYWRowQS1)m_CommonHost;
                        return formYWRowQS1.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sError);
                    case "FX_ERP|FXQSYW10":
                        AxC06DIMCtl.AxfrmYWColQS0 formYWColQS0 = (AxC06DIMCtl.AxfrmYWColQS0)m_CommonHost;
                        return formYWColQS0.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sError);
                    case "FX_ERP|FXQSYW11":
                        AxC06DIMCtl.AxfrmYWColQS1 formYWColQS1 = (AxC06DIMCtl.AxfrmYWColQS1)m_CommonHost;
                        return formYWColQS1.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sError);
                    case "FX_ERP|FXQSYS0":
                        AxC06DIMCtl.AxfrmYSBZRowQS formYSBZRowQS = (AxC06DIMCtl.AxfrmYSBZRowQS)m_CommonHost;
                        return formYSBZRowQS.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sError);
                    case "FX_ERP|FXQSYS1":
                        AxC06DIMCtl.AxfrmYSBZColQS formYSBZColQS = (AxC06DIMCtl.AxfrmYSBZColQS)m_CommonHost;
                        return formYSBZColQS.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sError);
                    case "FX_ERP|FXQSDXYWYS0":
                        AxC06DIMCtl.AxfrmDXYWYSRowQS formDXYWYSRowQS = (AxC06DIMCtl.AxfrmDXYWYSRowQS)m_CommonHost;
                        return formDXYWYSRowQS.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sError);
                    case "FX_ERP|FXQSDXYWYS1":
                        AxC06DIMCtl.AxfrmDXYWYSColQS formDXYWYSColQS = (AxC06DIMCtl.AxfrmDXYWYSColQS)m_CommonHost;
                        return formDXYWYSColQS.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sError);
                    // The DJHZ suffixes pair up with types: 00 and 11 use the column control, and
                    // 01 and 10 use the row control. CreateUserControl and the Load handler use
                    // the same pairing.
                    case "FX_ERP|FXQSDJHZ00":
                        AxC06DIMCtl.AxfrmDJHZColQS formDJHZColQS00 = (AxC06DIMCtl.AxfrmDJHZColQS)m_CommonHost;
                        return formDJHZColQS00.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sError);
                    case "FX_ERP|FXQSDJHZ01":
                        AxC06DIMCtl.AxfrmDJHZRowQS formDJHZRowQS01 = (AxC06DIMCtl.AxfrmDJHZRowQS)m_CommonHost;
                        return formDJHZRowQS01.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sError);
                    case "FX_ERP|FXQSDJHZ10":
                        AxC06DIMCtl.AxfrmDJHZRowQS formDJHZRowQS10 = (AxC06DIMCtl.AxfrmDJHZRowQS)m_CommonHost;
                        return formDJHZRowQS10.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sError);
                    case "FX_ERP|FXQSDJHZ11":
                        AxC06DIMCtl.AxfrmDJHZColQS formDJHZColQS11 = (AxC06DIMCtl.AxfrmDJHZColQS)m_CommonHost;
                        return formDJHZColQS11.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sError);

                    // The MULTI identifiers follow the same suffix pairing with the multi
                    // variants: 00 and 11 cast to AxfrmDJHZColMulti, and 01 and 10 to
                    // AxfrmDJHZRowMulti.
                    case "FX_ERP|FXQSDJHZMULTI00":
                        AxC06DIMCtl.AxfrmDJHZColMulti frmDJHZColMulti00 = (AxC06DIMCtl.AxfrmDJHZColMulti)m_CommonHost;
                        return frmDJHZColMulti00.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sError);
                    case "FX_ERP|FXQSDJHZMULTI01":
                        AxC06DIMCtl.AxfrmDJHZRowMulti frmDJHZRowMulti01 = (AxC06DIMCtl.AxfrmDJHZRowMulti)m_CommonHost;
                        return frmDJHZRowMulti01.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sError);
                    case "FX_ERP|FXQSDJHZMULTI10":
                        AxC06DIMCtl.AxfrmDJHZRowMulti frmDJHZRowMulti10 = (AxC06DIMCtl.AxfrmDJHZRowMulti)m_CommonHost;
                        return frmDJHZRowMulti10.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sError);
                    case "FX_ERP|FXQSDJHZMULTI11":
                        AxC06DIMCtl.AxfrmDJHZColMulti frmDJHZColMulti11 = (AxC06DIMCtl.AxfrmDJHZColMulti)m_CommonHost;
                        return frmDJHZColMulti11.GetFormulaString(ref sFormula, ref sFormulaDisp, ref sError);

                    #endregion
                }
            }
            catch (Exception e)
            {
                // Only the message is kept. The exception type and stack trace are lost, so
                // callers see just the text.
                sError = e.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 得到公式定义控件的显示公式
        /// </summary>
        /// <param name="DispStr">显示公式</param>
        /// <param name="sError">错误信息</param>
        public bool GetFormulaDispString(out string DispStr, out string sError)
        {
            DispStr = "";
            sError = "";

            string sFormula = "";
            // Runs the same full read as GetFormulaString and keeps only the display formula. For
            // FXQSSET and CHGINP this is the "0" or "1" flag set in GetFormulaByOCX, not a
            // formula.
            return GetFormulaByOCX(out sFormula, out DispStr, out sError);


        }

        /// <summary>
        /// 检测公式的合法性
        /// </summary>
        /// <param name="sformula">公式</param>
        /// <param name="sError">错误信息(如果返回为空则表示无误)</param>
        public bool CheckFormula(string sformula, out string sError)
        {
            // sError starts empty, so every path that returns true leaves it empty, which is what
            // signals a valid formula to the caller.
            sError = "";

            string sFormula = "";
            string sDispFormula = "";
            // The input is expected to be the real formula and the display formula joined by the
            // single character '囧'. For example, "{X;Y}囧Z" splits into "{X;Y}" and "Z".
            string[] tArr = sformula.Split('囧');
            // Any other piece count leaves both parts empty: no separator gives one piece and two
            // separators give three. The method then returns true without checking anything.
            if (tArr.Length == 2)
            {
                sFormula = tArr[0];
                sDispFormula = tArr[1];
            }
            // The formula is interpreted only when both parts are non-empty. An empty real or
            // display part skips the check and still reports success.
            if (sFormula != "" && sDispFormula != "")
            {
                // Interpretation errors come back through sError and reach the caller unchanged,
                // together with the false result.
                if (!InterpretFormula(sFormula, sDispFormula, out sError))
                    return false;
            }

            return true;
        }

        //解释公式
        private bool InterpretFormula(string sFormula, string sDispFormula, out string sError)
        {
            sError = "";

            string sBeginFlag = "";
            string sBizState = "";
            // The first '{' and the first '}' are found independently. If either is missing, the
            // formula is rejected at the end of the method.
            int iBeginAt = sFormula.IndexOf("{");
            int iEndAt = sFormula.IndexOf("}");
            if (iBeginAt >= 0 && iEndAt >= 0)
            {

                // The braced text is taken from index 1 up to just before the first '}', so the
                // '{' is expected to be the first character. For example, "{FX_ERP|FXERPZH;S1}"
                // has '}' at 18, and Substring(1, 17) gives "FX_ERP|FXERPZH;S1".
                string s = sFormula.Substring(1, iEndAt - 1);
                string[] tArr = s.Split(';');
                // Exactly one ';' gives the identifier and the business state directly. The else
                // branch handles zero or several semicolons.
                if (tArr.Length == 2)
                {
                    sBeginFlag = tArr[0];
                    sBizState = tArr[1];
                }
                else
                {
                    // With more than one ';', only the first one separates the two parts. For
                    // example, "A;B;C" gives identifier "A" and state "B;C". Without a ';' the
                    // formula is malformed.
                    int iSemicolonAt = s.IndexOf(";");
                    if (iSemicolonAt < 0)
                    {
                        sError = "公式格式不正确";
                        return false;
                    }
                    sBeginFlag = s.Substring(0, iSemicolonAt);
                    sBizState = s.Substring((iSemicolonAt + 1), s.Length - (iSemicolonAt + 1));
                }

                #region 解释公式
                // The identifier is upper-cased before matching, so a lower-case identifier
                // selects the same case. It comes from the formula text, not from m_Identify, yet
                // the cast still needs m_CommonHost to be that identifier's control type.
                // Identifiers not listed here make no call and are still accepted.
                switch (sBeginFlag.ToUpper())
                {
                    //考核指标卡片取数
                    case "FX_ERP|FXERPZH":
                        {
                            AxC06GDCtl.AxfrmZHQSSet formZHQS = (AxC06GDCtl.AxfrmZHQSSet)m_CommonHost;
                            // xFormulaMagic receives the business state and the display formula.
                            // Nothing it produces is checked, so this path reports success
                            // whenever the call does not throw.
                            formZHQS.xFormulaMagic(sBizState, sDispFormula);
                            break;
                        }
                    case "FX_ERP|FXERPYW":
                        {
                            AxC06GDCtl.AxfrmYWQSSet formYWQS = (AxC06GDCtl.AxfrmYWQSSet)m_CommonHost;
                            formYWQS.xFormulaMagic(sBizState, sDispFormula);
                            break;
                        }
                    case "FX_ERP|FXERPDXSX":
                        {
                            AxC06GDCtl.AxfrmDXSXQSSet formDXSXQS = (AxC06GDCtl.AxfrmDXSXQSSet)m_CommonHost;
                            formDXSXQS.xFormulaMagic(sBizState, sDispFormula);
                            break;
                        }
                    case "FX_ERP|FXERPYS":
                        {
                            AxC06GDCtl.AxfrmYSQSSet formYSQS = (AxC06GDCtl.AxfrmYSQSSet)m_CommonHost;
                            formYSQS.xFormulaMagic(sBizState, sDispFormula);
                            break;
                        }
                    case "FX_ERP|FXERPDY":
                        {
                            AxC06GDCtl.AxfrmDYQSSet formDYQS = (AxC06GDCtl.AxfrmDYQSSet)m_CommonHost;
                            formDYQS.xFormulaMagic(sBizState, sDispFormula);
                            break;
                        }
                    case "FX_ERP|FXERPDXYW":
                        {
                            AxC06GDCtl.AxfrmDXYWYSSet formDXYWYSQS = (AxC06GDCtl.AxfrmDXYWYSSet)m_CommonHost;
                            formDXYWYSQS.xFormulaMagic(sBizState, sDispFormula);
                            break;
                        }
                    case "FX_ERP|FXERPZB":
                        {
                            AxC06GDCtl.AxfrmZBQSSet formZBQS = (AxC06GDCtl.AxfrmZBQSSet)m_CommonHost;
                            formZBQS.xFormulaMagic(sBizState, sDispFormula);
                            break;
                        }
                    case "FX_ERP|FXERPAVG":
                        {
                            AxC06GDCtl.AxfrmAVGQSSet formAVGQS = (AxC06GDCtl.AxfrmAVGQSSet)m_CommonHost;
                            formAVGQS.xFormulaMagic(sBizState, sDispFormula);
                            break;
                        }
                    case "FX_ERP|FXERPKZ":
                        {
                            AxC06GDCtl.AxfrmExtendQSSet formExtendQS = (AxC06GDCtl.AxfrmExtendQSSet)m_CommonHost;
                            formExtendQS.xFormulaMagic(sBizState, sDispFormula);
                            break;
                        }
                    case "FX_ERP|FXERPGZM":
                        {
                            AxC06GDCtl.AxfrmGZMHZQSSet formGZMHZQS = (AxC06GDCtl.AxfrmGZMHZQSSet)m_CommonHost;
                            formGZMHZQS.xFormulaMagic(sBizState, sDispFormula);
                            break;
                        }

                    //用友新增
                    case "FX_ERP|FXERPAIDXFLHZ":
                        {
                            AxC06BDCtl.AxfrmGLDXLXAPPENDQS formFXERPAIDXFLHZ = (AxC06BDCtl.AxfrmGLDXLXAPPENDQS)m_CommonHost;
                            formFXERPAIDXFLHZ.xFormulaMagic(sBizState, sDispFormula);
                            break;
                        }
                }
                #endregion
                // Reaching here only means the braces were found and the braced text split.
                // Whether any case matched does not affect the result.
                return true;
            }

            // Reached when either brace is missing. The message is the same one given for braced
            // text that contains no ';'.
            sError = "公式格式不正确";
            return false;
        }

        /// <summary>
        /// 检测公式完整性
        /// </summary>
        /// <returns></returns>
        private bool CheckFormulaIntact()
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
        }

        /// <summary>
        /// Shows sMsg in an information box with a single OK button. The Load handler reports every
        /// initialisation failure through here.
        /// </summary>
        private void MsgBox(string sMsg)
        {
            MessageBox.Show(sMsg, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }


        #endregion

        #region IIPlugInterface 成员

        /// <summary>
        /// 插件界面初始化
        /// </summary>
        /// <param name="cParent">界面放置对象</param>
        /// <param name="sTitle">要初始化的界面标题</param>
        public bool ShowControlWindows(Control cParent, string sTitle, DateTime dt)
        {
            // The host's date is stored in m_DtSystem before the title is parsed.
            m_DtSystem = dt;

            // Parsing and control creation finish before Parent is set. By the time this container
            // joins the parent's control tree, and Load may fire, m_CommonHost and every field
            // that InitFrm reads are already filled.
            this.InitUsControl(sTitle);

            this.Parent = cParent;

            // Returns true even when the title could not be used and no control was created. Such
            // a failure appears later, as the empty-Controls error from GetFormulaByOCX.
            return true;
        }

        /// <summary>
        /// 初始化插件
        /// </summary>
        /// <param name="sTitle"></param>
        private void InitUsControl(string sTitle)
        {

            // A blank title, or one without '~', is ignored entirely. Every field keeps its
            // default and no control is created.
            if (sTitle.Trim() != "" && sTitle.IndexOf("~") >= 0)
            {
                // Fields by index: 0 is the Base64 real formula, 1 the identifier, 2 the
                // parameter, 3 the column property, 4 the column XML, 5 the Base64 display formula
                // and 6 the Base64 hidden formula. For example, "~FX_ERP|FXQSSET~P" gives an empty
                // formula, identifier FX_ERP|FXQSSET and parameter P. CHGINP reads fields 2 and 3
                // differently.
                string[] tParams = sTitle.Split('~');

                // At least three fields are needed because field 2 is read without a further check
                // in both branches. With fewer fields nothing is set, not even the identifier.
                if (tParams.Length >= 3)
                {
                    // An empty identifier field also stops setup, so no identifier is stored and
                    // no control is created.
                    if (tParams[1] != "")
                    {
                        //1　　Identify：插件标识(*)
                        this.m_Identify = tParams[1];

                        //2　　OCX接口参数
                        // 指标查询卡片取数 科目取数
                        if (this.m_Identify == "FX_ERP|CHGINP")
                        {
                            // For CHGINP, field 2 goes into m_SIdenty and field 0 is never
                            // decoded, so m_sFormula and the other formula fields keep their empty
                            // defaults for this control.
                            this.m_SIdenty = tParams[2];
                            // Field 3 is optional: a title with three fields keeps the empty parameter.
                            if (tParams.Length >= 4)
                                this.m_Parameter = tParams[3];
 
                        }
                        else
                        {
                            // An empty field 0 is skipped, which leaves m_sFormula empty. Decoding
                            // an empty string would also give empty text.
                            if(tParams[0] != "")
                            {
                                m_sFormula = tParams[0];
                                m_sFormula = this.FromBase64String(m_sFormula);
                            }

                            // The outer length test already guarantees that field 2 exists, so it
                            // is read without its own check.
                            this.m_Parameter = tParams[2];

                            if (tParams.Length >= 4)
                            {
                                // If field 3 is absent, m_SColProp keeps its default of "num",
                                // which the appended controls then receive in InitFrm.
                                m_SColProp = tParams[3];

                            }
                            if (tParams.Length >= 5)
                            {
                                // The column XML is stored as given. Unlike fields 0, 5 and 6, it
                                // is not Base64-decoded.
                                m_ColumnXML = tParams[4];

                            }
                            if (tParams.Length >= 6)
                            {
                                m_sFormulaDisp = tParams[5];
                                // Fields 5 and 6 are decoded with no emptiness check. An empty
                                // field decodes to empty text, while malformed Base64 throws
                                // FormatException out of ShowControlWindows before any control is
                                // created.
                                m_sFormulaDisp = this.FromBase64String(m_sFormulaDisp);
                            }
                            if (tParams.Length >= 7)
                            {
                                m_sOFormula = tParams[6];
                                m_sOFormula = this.FromBase64String(m_sOFormula);
                            }
                            
                        }

                         

                        // The control is created only after every field is parsed. The Load
                        // handler later passes those fields to InitFrm, so they must all be in
                        // place before Load runs.
                        CreateUserControl();


                    }
                }
            }

        }

        /// <summary>
        /// 用相应的标识加载NC库
        /// </summary>
        private void CreateUserControl()
        {
            // Each case builds the control type tied to the identifier, docks it to fill the
            // container, adds it to Controls and stores it in m_CommonHost, which every later
            // switch casts back. An unknown identifier adds nothing, which leaves Controls empty
            // and m_CommonHost null. The Load handler and GetFormulaByOCX detect this through
            // Controls.Count.
            switch (this.m_Identify)
            {
                case "FX_ERP|FXERPZH":
                    {
                        AxC06GDCtl.AxfrmZHQSSet formFXERPZH = new AxC06GDCtl.AxfrmZHQSSet();
                        formFXERPZH.Dock = DockStyle.Fill;
                        // The control is added to Controls and stored in m_CommonHost in the same
                        // case. Callers test Controls.Count and then cast m_CommonHost, so the two
                        // must change together.
                        this.Controls.Add(formFXERPZH);

                        m_CommonHost = formFXERPZH;
                        break;
                    }

                case "FX_ERP|FXERPBYWQS":
                    {
                        AxC06GDCtl.AxfrmBasicYWQS formBasicYWQS = new AxC06GDCtl.AxfrmBasicYWQS();
                        formBasicYWQS.Dock = DockStyle.Fill;
                        this.Controls.Add(formBasicYWQS);

                        m_CommonHost = formBasicYWQS;
                        break;
                    }
                // This appended variant comes from the AxC06BDCtl family, not the AxC06GDCtl
                // family. Load passes it the column property and the three formula texts, not just
                // the parameter.
                case "FX_ERP|FXERPBYWQSAI":
                    {
                        AxC06BDCtl.AxfrmBasicQSAppend formBasicQSAppend = new AxC06BDCtl.AxfrmBasicQSAppend();
                        formBasicQSAppend.Dock = DockStyle.Fill;
                        this.Controls.Add(formBasicQSAppend);

                        m_CommonHost = formBasicQSAppend;
                        break;
                    }
                case "FX_ERP|FXERPYW":
                    {
                        AxC06GDCtl.AxfrmYWQSSet formFXERPYW = new AxC06GDCtl.AxfrmYWQSSet();
                        formFXERPYW.Dock = DockStyle.Fill;
                        this.Controls.Add(formFXERPYW);

                        m_CommonHost = formFXERPYW;
                        break;
                    }
                case "FX_ERP|FXERPDXSX":
                    {
                        AxC06GDCtl.AxfrmDXSXQSSet formFXERPDXSX = new AxC06GDCtl.AxfrmDXSXQSSet();
                        formFXERPDXSX.Dock = DockStyle.Fill;
                        this.Controls.Add(formFXERPDXSX);

                        m_CommonHost = formFXERPDXSX;
                        break;
                    }
                case "FX_ERP|FXERPYS":
                    {
                        AxC06GDCtl.AxfrmYSQSSet formFXERPYS = new AxC06GDCtl.AxfrmYSQSSet();
                        formFXERPYS.Dock = DockStyle.Fill;
                        this.Controls.Add(formFXERPYS);

                        m_CommonHost = formFXERPYS;
                        break;
                    }
                case "FX_ERP|FXERPDY":
                    {
                        AxC06GDCtl.AxfrmDYQSSet formFXERPDY = new AxC06GDCtl.AxfrmDYQSSet();
                        formFXERPDY.Dock = DockStyle.Fill;
                        this.Controls.Add(formFXERPDY);

                        m_CommonHost = formFXERPDY;
                        break;
                    }
                case "FX_ERP|FXERPDXYW":
                    {
                        AxC06GDCtl.AxfrmDXYWYSSet formFXERPDXYW = new AxC06GDCtl.AxfrmDXYWYSSet();
                        formFXERPDXYW.Dock = DockStyle.Fill;
                        this.Controls.Add(formFXERPDXYW);

                        m_CommonHost = formFXERPDXYW;
                        break;
                    }
                case "FX_ERP|FXERPZB":
                    {
                        AxC06GDCtl.AxfrmZBQSSet formFXERPZB = new AxC06GDCtl.AxfrmZBQSSet();
                        formFXERPZB.Dock = DockStyle.Fill;
                        this.Controls.Add(formFXERPZB);

                        m_CommonHost = formFXERPZB;
                        break;
                    }
                case "FX_ERP|FXERPAVG":
                    {
                        AxC06GDCtl.AxfrmAVGQSSet formFXERPAvg = new AxC06GDCtl.AxfrmAVGQSSet();
                        formFXERPAvg.Dock = DockStyle.Fill;
                        this.Controls.Add(formFXERPAvg);

                        m_CommonHost = formFXERPAvg;
                        break;
                    }
                case "FX_ERP|FXERPKZ":
                    {
                        AxC06GDCtl.AxfrmExtendQSSet formFXERPExtend = new AxC06GDCtl.AxfrmExtendQSSet();
                        formFXERPExtend.Dock = DockStyle.Fill;
                        this.Controls.Add(formFXERPExtend);

                        m_CommonHost = formFXERPExtend;
                        break;
                    }
                case "FX_ERP|FXERPDJHZ":
                    {
                        AxC06GDCtl.AxfrmDJHZQSSet formFXERPDJHZ = new AxC06GDCtl.AxfrmDJHZQSSet();
                        formFXERPDJHZ.Dock = DockStyle.Fill;
                        this.Controls.Add(formFXERPDJHZ);

                        m_CommonHost = formFXERPDJHZ;
                        break;
                    }
                case "FX_ERP|FXERPGZM":
                    {
                        AxC06GDCtl.AxfrmGZMHZQSSet new_formFXERPGZM = new AxC06GDCtl.AxfrmGZMHZQSSet();
                        new_formFXERPGZM.Dock = DockStyle.Fill;
                        this.Controls.Add(new_formFXERPGZM);

                        m_CommonHost = new_formFXERPGZM;
                        break;
                    }
                case "FX_ERP|FXERPYSQS":
                    {
                        AxC06GDCtl.AxfrmNewYSQSSet newYSQS = new AxC06GDCtl.AxfrmNewYSQSSet();
                        newYSQS.Dock = DockStyle.Fill;
                        this.Controls.Add(newYSQS);

                        m_CommonHost = newYSQS;
                        break;
                    }

                //用友新增
                case "FX_ERP|FXERPAI":
                    {
                        AxC06BDCtl.AxfrmYSAPPENDQS new_FXERPAI = new AxC06BDCtl.AxfrmYSAPPENDQS();
                        new_FXERPAI.Dock = DockStyle.Fill;
                        this.Controls.Add(new_FXERPAI);

                        m_CommonHost = new_FXERPAI;
                        break;
                    }
                // FXERPAIC is the only identifier built from the FX_ERP_Client class, not an Ax
                // type. Its border is therefore set through BorderStyle, not AxBorderStyle, in the
                // Load handler.
                case "FX_ERP|FXERPAIC":
                    {
                        FX_ERP_Client.SetAddItemCommonFetchNew new_formFXERPAIC = new FX_ERP_Client.SetAddItemCommonFetchNew();
                        new_formFXERPAIC.Dock = DockStyle.Fill;
                        this.Controls.Add(new_formFXERPAIC);

                        m_CommonHost = new_formFXERPAIC;
                        break;
                    }
                //用友预算执行情况
                case "FX_ERP|FXERPYSZXQSSET":
                    {
                        AxC06GDCtl.AxfrmYSZXQSSet formYSZXQSSET = new AxC06GDCtl.AxfrmYSZXQSSet();
                        formYSZXQSSET.Dock = DockStyle.Fill;
                        this.Controls.Add(formYSZXQSSET);

                        m_CommonHost = formYSZXQSSET;
                        break;
                    }
                //用友预算执行情况
                case "FX_ERP|FXERPAIYSZXQS":
                    {
                        AxC06BDCtl.AxfrmYSZXQS formFXERPYSZXQS = new AxC06BDCtl.AxfrmYSZXQS();
                        formFXERPYSZXQS.Dock = DockStyle.Fill;
                        this.Controls.Add(formFXERPYSZXQS);

                        m_CommonHost = formFXERPYSZXQS;
                        break;
                    }
                //用友预算
                case "FX_ERP|FXERPYSBZCB":
                    {
                        AxC06GDCtl.AxfrmYSDEQSSet formYSBZCB = new AxC06GDCtl.AxfrmYSDEQSSet();
                        formYSBZCB.Dock = DockStyle.Fill;
                        this.Controls.Add(formYSBZCB);

                        m_CommonHost = formYSBZCB;
                        break;
                    }
                //用友会计
                case "FX_ERP|FXERPAIDXFLHZ":
                    {
                        AxC06BDCtl.AxfrmGLDXLXAPPENDQS formFXERPAIDXFLHZ = new AxC06BDCtl.AxfrmGLDXLXAPPENDQS();
                        formFXERPAIDXFLHZ.Dock = DockStyle.Fill;
                        this.Controls.Add(formFXERPAIDXFLHZ);

                        m_CommonHost = formFXERPAIDXFLHZ;
                        break;
                    }

                //政演型科目账户
                case "FX_ERP|CHERPZH":
                    {
                        AxC06BDCtl.AxfrmZHBDQS formCHERPZH = new AxC06BDCtl.AxfrmZHBDQS();
                        formCHERPZH.Dock = DockStyle.Fill;
                        this.Controls.Add(formCHERPZH);

                        m_CommonHost = formCHERPZH;
                        break;
                    }

                // STERPGLDX and CHERPDX build the same AxfrmDXBDQS. GetFormulaByOCX and the Load
                // handler group the two in the same way, so either identifier casts correctly.
                case "FX_ERP|STERPGLDX":
                case "FX_ERP|CHERPDX":
                    {
                        AxC06BDCtl.AxfrmDXBDQS formCHERPDX = new AxC06BDCtl.AxfrmDXBDQS();
                        formCHERPDX.Dock = DockStyle.Fill;
                        this.Controls.Add(formCHERPDX);

                        m_CommonHost = formCHERPDX;
                        break;
                    }
                case "FX_ERP|CHERPZHDX":
                    {
                        AxC06BDCtl.AxfrmZHDXBDQS formCHERPZHDX = new AxC06BDCtl.AxfrmZHDXBDQS();
                        formCHERPZHDX.Dock = DockStyle.Fill;
                        this.Controls.Add(formCHERPZHDX);

                        m_CommonHost = formCHERPZHDX;
                        break;
                    }
                case "FX_ERP|CHERPDXFL":
                    {
                        AxC06BDCtl.AxfrmDXFLBDQS formCHERPDXFL = new AxC06BDCtl.AxfrmDXFLBDQS();
                        formCHERPDXFL.Dock = DockStyle.Fill;
                        this.Controls.Add(formCHERPDXFL);

                        m_CommonHost = formCHERPDXFL;
                        break;
                    }
                case "FX_ERP|CHERPYWFL":
                    {
                        AxC06BDCtl.AxfrmYWFLBDQS formCHERPYWFL = new AxC06BDCtl.AxfrmYWFLBDQS();
                        formCHERPYWFL.Dock = DockStyle.Fill;
                        this.Controls.Add(formCHERPYWFL);

                        m_CommonHost = formCHERPYWFL;
                        break;
                    }
                case "FX_ERP|CHERPYS":
                    {
                        AxC06BDCtl.AxfrmYSBDQS formCHERPYS = new AxC06BDCtl.AxfrmYSBDQS();
                        formCHERPYS.Dock = DockStyle.Fill;
                        this.Controls.Add(formCHERPYS);

                        m_CommonHost = formCHERPYS;
                        break;
                    }
                case "FX_ERP|CHERPDJHZ":
                    {
                        AxC06BDCtl.AxfrmDJHZBDQS formCHERPDJHZ = new AxC06BDCtl.AxfrmDJHZBDQS();
                        formCHERPDJHZ.Dock = DockStyle.Fill;
                        this.Controls.Add(formCHERPDJHZ);

                        m_CommonHost = formCHERPDJHZ;
                        break;
                    }

                // CHGINP's control gets only the parameter in Load, and GetFormulaByOCX reads a
                // list and a flag from it, not a formula string.
                case "FX_ERP|CHGINP":
                    {
                        AxC06BDCtl.AxfrmBDInput formCHGINP = new AxC06BDCtl.AxfrmBDInput();
                        formCHGINP.Dock = DockStyle.Fill;
                        this.Controls.Add(formCHGINP);

                        m_CommonHost = formCHGINP;
                        break;
                    }
                // STERPQS builds a control whose formula read returns separate debit and credit
                // parts, which GetFormulaByOCX passes back through the error slot.
                case "FX_ERP|STERPQS":
                    {
                        AxC06GDCtl.AxfrmSubTabQSSet formSubTabQS = new AxC06GDCtl.AxfrmSubTabQSSet();
                        formSubTabQS.Dock = DockStyle.Fill;
                        this.Controls.Add(formSubTabQS);

                        m_CommonHost = formSubTabQS;

                        break;
                    }
                //维度取数控件窗体
                case "FX_ERP|FXQSSET":
                    {
                        // FXQSSET is the dimension setup control. The dimension read controls
                        // below have Row or Col in their type names and are chosen by the
                        // identifier's suffix.
                        AxC06DIMCtl.AxfrmDIMQS formDIMQS = new AxC06DIMCtl.AxfrmDIMQS();
                        formDIMQS.Dock = DockStyle.Fill;
                        this.Controls.Add(formDIMQS);

                        m_CommonHost = formDIMQS;
                        break;
                    }
                case "FX_ERP|FXQSZH0":
                    {
                        AxC06DIMCtl.AxfrmZHRowQS formZHRowQS = new AxC06DIMCtl.AxfrmZHRowQS();
                        formZHRowQS.Dock = DockStyle.Fill;
                        this.Controls.Add(formZHRowQS);

                        m_CommonHost = formZHRowQS;
                        break;
                    }
                case "FX_ERP|FXQSZH1":
                    {
                        AxC06DIMCtl.AxfrmZHColQS formZHColQS = new AxC06DIMCtl.AxfrmZHColQS();
                        formZHColQS.Dock = DockStyle.Fill;
                        this.Controls.Add(formZHColQS);

                        m_CommonHost = formZHColQS;
                        break;
                    }
                case "FX_ERP|FXQSYW00":
                    {
                        AxC06DIMCtl.AxfrmYWRowQS0 formYWRowQS0 = new AxC06DIMCtl.AxfrmYWRowQS0();
                        formYWRowQS0.Dock = DockStyle.Fill;
                        this.Controls.Add(formYWRowQS0);

                        m_CommonHost = formYWRowQS0;
                        break;
                    }
                case "FX_ERP|FXQSYW01":
                    {
                        AxC06DIMCtl.AxfrmYWRowQS1 formYWRowQS1 = new AxC06DIMCtl.AxfrmYWRowQS1();
                        formYWRowQS1.Dock = DockStyle.Fill;
                        this.Controls.Add(formYWRowQS1);

                        m_CommonHost = formYWRowQS1;
                        break;
                    }
                case "FX_ERP|FXQSYW10":
                    {
                        AxC06DIMCtl.AxfrmYWColQS0 formYWColQS0 = new AxC06DIMCtl.AxfrmYWColQS0();
                        formYWColQS0.Dock = DockStyle.Fill;
                        this.Controls.Add(formYWColQS0);

                        m_CommonHost = formYWColQS0;
                        break;
                    }
                case "FX_ERP|FXQSYW11":
                    {
                        AxC06DIMCtl.AxfrmYWColQS1 formYWColQS1 = new AxC06DIMCtl.AxfrmYWColQS1();
                        formYWColQS1.Dock = DockStyle.Fill;
                        this.Controls.Add(formYWColQS1);

                        m_CommonHost = formYWColQS1;
                        break;
                    }
                case "FX_ERP|FXQSYS0":
                    {
                        AxC06DIMCtl.AxfrmYSBZRowQS formYSBZRowQS = new AxC06DIMCtl.AxfrmYSBZRowQS();
                        formYSBZRowQS.Dock = DockStyle.Fill;
                        this.Controls.Add(formYSBZRowQS);

                        m_CommonHost = formYSBZRowQS;
                        break;
                    }
                case "FX_ERP|FXQSYS1":
                    {
                        AxC06DIMCtl.AxfrmYSBZColQS formYSBZColQS = new AxC06DIMCtl.AxfrmYSBZColQS();
                        formYSBZColQS.Dock = DockStyle.Fill;
                        this.Controls.Add(formYSBZColQS);

                        m_CommonHost = formYSBZColQS;
                        break;
                    }
                case "FX_ERP|FXQSDXYWYS0":
                    {
                        AxC06DIMCtl.AxfrmDXYWYSRowQS formDXYWYSRowQS = new AxC06DIMCtl.AxfrmDXYWYSRowQS();
                        formDXYWYSRowQS.Dock = DockStyle.Fill;
                        this.Controls.Add(formDXYWYSRowQS);

                        m_CommonHost = formDXYWYSRowQS;
                        break;
                    }
                case "FX_ERP|FXQSDXYWYS1":
                    {
                        AxC06DIMCtl.AxfrmDXYWYSColQS formDXYWYSColQS = new AxC06DIMCtl.AxfrmDXYWYSColQS();
                        formDXYWYSColQS.Dock = DockStyle.Fill;
                        this.Controls.Add(formDXYWYSColQS);

                        m_CommonHost = formDXYWYSColQS;
                        break;
                    }
                // As in GetFormulaByOCX, the DJHZ suffixes 00 and 11 create column controls and 01
                // and 10 create row controls. Two identifiers therefore share each type.
                case "FX_ERP|FXQSDJHZ00":
                    {
                        AxC06DIMCtl.AxfrmDJHZColQS formDJHZColQS00 = new AxC06DIMCtl.AxfrmDJHZColQS();
                        formDJHZColQS00.Dock = DockStyle.Fill;
                        this.Controls.Add(formDJHZColQS00);

                        m_CommonHost = formDJHZColQS00;
                        break;
                    }
                case "FX_ERP|FXQSDJHZ01":
                    {
                        AxC06DIMCtl.AxfrmDJHZRowQS formDJHZRowQS01 = new AxC06DIMCtl.AxfrmDJHZRowQS();
                        formDJHZRowQS01.Dock = DockStyle.Fill;
                        this.Controls.Add(formDJHZRowQS01);

                        m_CommonHost = formDJHZRowQS01;
                        break;
                    }
                case "FX_ERP|FXQSDJHZ10":
                    {
                        AxC06DIMCtl.AxfrmDJHZRowQS formDJHZRowQS10 = new AxC06DIMCtl.AxfrmDJHZRowQS();
                        formDJHZRowQS10.Dock = DockStyle.Fill;
                        this.Controls.Add(formDJHZRowQS10);

                        m_CommonHost = formDJHZRowQS10;
                        break;
                    }
                case "FX_ERP|FXQSDJHZ11":
                    {
                        AxC06DIMCtl.AxfrmDJHZColQS formDJHZColQS11 = new AxC06DIMCtl.AxfrmDJHZColQS();
                        formDJHZColQS11.Dock = DockStyle.Fill;
                        this.Controls.Add(formDJHZColQS11);

                        m_CommonHost = formDJHZColQS11;
                        break;
                    }
                // The MULTI identifiers pair the same way: 00 and 11 build AxfrmDJHZColMulti, and
                // 01 and 10 build AxfrmDJHZRowMulti.
                case "FX_ERP|FXQSDJHZMULTI00":
                    {
                        AxC06DIMCtl.AxfrmDJHZColMulti frmDJHZColMulti = new AxC06DIMCtl.AxfrmDJHZColMulti();
                        frmDJHZColMulti.Dock = DockStyle.Fill;
                        this.Controls.Add(frmDJHZColMulti);

                        m_CommonHost = frmDJHZColMulti;
                        break;
                    }
                case "FX_ERP|FXQSDJHZMULTI01":
                    {
                        AxC06DIMCtl.AxfrmDJHZRowMulti frmDJHZRowMulti = new AxC06DIMCtl.AxfrmDJHZRowMulti();
                        frmDJHZRowMulti.Dock = DockStyle.Fill;
                        this.Controls.Add(frmDJHZRowMulti);

                        m_CommonHost = frmDJHZRowMulti;
                        break;
                    }
                case "FX_ERP|FXQSDJHZMULTI10":
                    {
                        AxC06DIMCtl.AxfrmDJHZRowMulti frmDJHZRowMulti = new AxC06DIMCtl.AxfrmDJHZRowMulti();
                        frmDJHZRowMulti.Dock = DockStyle.Fill;
                        this.Controls.Add(frmDJHZRowMulti);

                        m_CommonHost = frmDJHZRowMulti;
                        break;
                    }
                case "FX_ERP|FXQSDJHZMULTI11":
                    {
                        AxC06DIMCtl.AxfrmDJHZColMulti frmDJHZColMulti = new AxC06DIMCtl.AxfrmDJHZColMulti();
                        frmDJHZColMulti.Dock = DockStyle.Fill;
                        this.Controls.Add(frmDJHZColMulti);

                        m_CommonHost = frmDJHZColMulti;
                        break;
                    }
            }

        }

        /// <summary>
        /// 根据公式参数字符串来对界面进行设置 
        /// </summary>
        /// <param name="sFormula"></param>
        private void SetFormByFormula(string sFormula)
        {
        }

        /// <summary>
        /// 得到公式的解释
        /// </summary>
        /// <param name="sFormula"></param>
        /// <param name="sLogs"></param>
        /// <returns></returns>
        public static bool GetEditFetchFormula(ref string sFormula, out string sLogs)
        {
            sLogs = "";


            try
            {                      
                return true;
            }
            catch (Exception ex)
            {
                sLogs = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 结转取数
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="sFormula"></param>
        /// <param name="sLogs"></param>
        /// <param name="sDispFormula"></param>
        /// <returns></returns>
        public static bool GetFetchFormula(DateTime dt, ref string sFormula, out string sLogs, out string sDispFormula)
        {
            sLogs = "";
            sDispFormula = "";

            try
            {
                return true;
            }
            catch (Exception ex)
            {
                sLogs = ex.Message;
                return false;
            }
        }
        #endregion

        /// <summary>
        /// The first switch calls the hosted control's InitFrm with the fields parsed in
        /// InitUsControl. The second switch, which sets the border, runs only if that succeeds. Any
        /// failure shows the error text and returns at once, so a control that failed to initialise
        /// keeps its default border.
        /// </summary>
        private void TOCXContainerForm_Load(object sender, EventArgs e)
        {
            // No hosted control means ShowControlWindows was not called or the identifier was not
            // recognised, so there is nothing to initialise.
            if (this.Controls.Count <= 0)
                return;

            // sError is shared by every call in this handler and passed by ref, so a value left by
            // one call is what the next call in the same case receives.
            string sError = "";

            #region OCX接口

            //基本引用
            switch (m_Identify)
            {
                //用友基本引用
                case "FX_ERP|FXERPBYWQS":
                    AxC06GDCtl.AxfrmBasicYWQS formBasicYWQS = (AxC06GDCtl.AxfrmBasicYWQS)m_CommonHost;
                    // The AxC06GDCtl controls receive only the parameter string. The appended
                    // controls and FXERPAIC also receive the column property and the decoded
                    // formulas.
                    bool bResult1 = formBasicYWQS.InitFrm(m_Parameter, ref sError);
                    if (!bResult1)
                    {
                        MsgBox(sError);
                        return;
                    }
                    break;
                //用友基本引用(新增)
                case "FX_ERP|FXERPBYWQSAI":
                    AxC06BDCtl.AxfrmBasicQSAppend formBasicQSAppend = (AxC06BDCtl.AxfrmBasicQSAppend)m_CommonHost;
                    sError = "";
                    // The three formula arguments are the decoded texts from title fields 6, 0 and
                    // 5, in that order: hidden, real, then display.
                    bool bResultAppend = formBasicQSAppend.InitFrm(m_Parameter, m_SColProp, m_sOFormula,
                        m_sFormula, m_sFormulaDisp, ref sError);
                    if (!bResultAppend)
                    {
                        MsgBox(sError);
                        return;
                    }
                    break;

                //考核指标-卡片
                case "FX_ERP|FXERPZH":
                    AxC06GDCtl.AxfrmZHQSSet formFXERPZH = (AxC06GDCtl.AxfrmZHQSSet)m_CommonHost;
                    bool bResult2 = formFXERPZH.InitFrm(m_Parameter, ref sError);
                    if (!bResult2)
                    {
                        MsgBox(sError);
                        return;
                    }
                    break;

                //用友基本
                case "FX_ERP|FXERPYW":
                    AxC06GDCtl.AxfrmYWQSSet formFXERPYW = (AxC06GDCtl.AxfrmYWQSSet)m_CommonHost;
                    bool bResult3 = formFXERPYW.InitFrm(m_Parameter, ref sError);
                    if (!bResult3)
                    {
                        MsgBox(sError);
                        return;
                    }
                    break;

                //对象属性值
                case "FX_ERP|FXERPDXSX":
                    AxC06GDCtl.AxfrmDXSXQSSet formFXERPDXSX = (AxC06GDCtl.AxfrmDXSXQSSet)m_CommonHost;
                    bool bResult4 = formFXERPDXSX.InitFrm(m_Parameter, ref sError);
                    if (!bResult4)
                    {
                        MsgBox(sError);
                        return;
                    }
                    break; 

                //预算
                case "FX_ERP|FXERPYS":
                    AxC06GDCtl.AxfrmYSQSSet formFXERPYS = (AxC06GDCtl.AxfrmYSQSSet)m_CommonHost;
                    bool bResult5 = formFXERPYS.InitFrm(m_Parameter, ref sError);
                    if (!bResult5)
                    {
                        MsgBox(sError);
                        return;
                    }
                    break;
                //对应预算
                case "FX_ERP|FXERPDY":
                    AxC06GDCtl.AxfrmDYQSSet formFXERPDY = (AxC06GDCtl.AxfrmDYQSSet)m_CommonHost;
                    bool bResult6 = formFXERPDY.InitFrm(m_Parameter, ref sError);
                    if (!bResult6)
                    {
                        MsgBox(sError);
                        return;
                    }
                    break;
                case "FX_ERP|FXERPDXYW":
                    AxC06GDCtl.AxfrmDXYWYSSet formFXERPDXYW = (AxC06GDCtl.AxfrmDXYWYSSet)m_CommonHost;
                    bool bResult7 = formFXERPDXYW.InitFrm(m_Parameter, ref sError);
                    if (!bResult7)
                    {
                        MsgBox(sError);
                        return;
                    }
                    break;
                case "FX_ERP|FXERPZB":
                    AxC06GDCtl.AxfrmZBQSSet formFXERPZB = (AxC06GDCtl.AxfrmZBQSSet)m_CommonHost;
                    bool bResult8 = formFXERPZB.InitFrm(m_Parameter, ref sError);
                    if (!bResult8)
                    {
                        MsgBox(sError);
                        return;
                    }
                    break;
                case "FX_ERP|FXERPAVG":
                    AxC06GDCtl.AxfrmAVGQSSet formFXERPAVG = (AxC06GDCtl.AxfrmAVGQSSet)m_CommonHost;
                    bool bResult9 = formFXERPAVG.InitFrm(m_Parameter, ref sError);
                    if (!bResult9)
                    {
                        MsgBox(sError);
                        return;
                    }
                    break;
                case "FX_ERP|FXERPKZ":
                    AxC06GDCtl.AxfrmExtendQSSet formFXERPKZ = (AxC06GDCtl.AxfrmExtendQSSet)m_CommonHost;
                    bool bResult10 = formFXERPKZ.InitFrm(m_Parameter, ref sError);
                    if (!bResult10)
                    {
                        MsgBox(sError);
                        return;
                    }
                    break;
                case "FX_ERP|FXERPDJHZ":
                    AxC06GDCtl.AxfrmDJHZQSSet formFXERPDJHZ = (AxC06GDCtl.AxfrmDJHZQSSet)m_CommonHost;
                    bool bResult11 = formFXERPDJHZ.InitFrm(m_Parameter, ref sError);
                    if (!bResult11)
                    {
                        MsgBox(sError);
                        return;
                    }
                    break;

                case "FX_ERP|FXERPGZM":
                    AxC06GDCtl.AxfrmGZMHZQSSet form_FXERPGZM = (AxC06GDCtl.AxfrmGZMHZQSSet)m_CommonHost;
                    bool bResult_FXERPGZM = form_FXERPGZM.InitFrm(m_Parameter, ref sError);
                    if (!bResult_FXERPGZM)
                    {
                        MsgBox(sError);
                        return;
                    }
                    break;

                //用友预算细分新功能
                case "FX_ERP|FXERPYSQS":
                    // The newer budget control takes the same single parameter as the other
                    // controls of its family.
                    AxC06GDCtl.AxfrmNewYSQSSet newYSQS = (AxC06GDCtl.AxfrmNewYSQSSet)m_CommonHost;
                    bool bResultNewYSQS = newYSQS.InitFrm(m_Parameter, ref sError);
                    if (!bResultNewYSQS)
                    {
                        MsgBox(sError);
                        return;
                    }
                    break;

                //用友预算新增
                case "FX_ERP|FXERPAI":
                    {
                        AxC06BDCtl.AxfrmYSAPPENDQS formFXERPAI = (AxC06BDCtl.AxfrmYSAPPENDQS)m_CommonHost;
                        sError = "";
                        // This budget control receives the same arguments as the appended basic
                        // control: parameter, column property, then the hidden, real and display
                        // formulas.
                        bool bResult_FXERPAI = formFXERPAI.InitFrm(m_Parameter, m_SColProp,
                            m_sOFormula, m_sFormula, m_sFormulaDisp, ref sError);
                        if (!bResult_FXERPAI)
                        {
                            MsgBox(sError);
                            return;
                        }
                        break;
                    }
                //用友预算新增-公共
                case "FX_ERP|FXERPAIC":
                    {
                        FX_ERP_Client.SetAddItemCommonFetchNew formFXERPAIC =
                            (FX_ERP_Client.SetAddItemCommonFetchNew)m_CommonHost;
                        // On top of the arguments the appended controls get, FXERPAIC also
                        // receives the raw column XML from title field 4. It returns its error
                        // through an out parameter, so sError is always overwritten here.
                        bool bResult_FXERPAIC = formFXERPAIC.InitFrm(m_Parameter, m_SColProp,
                            m_sOFormula, m_sFormula, m_sFormulaDisp, m_ColumnXML, out sError);
                        if (!bResult_FXERPAIC)
                        {
                            MsgBox(sError);
                            return;
                        }
                        break;
                    }
                //用友预算执行情况
                case "FX_ERP|FXERPYSZXQSSET":
                    {
                        AxC06GDCtl.AxfrmYSZXQSSet formYSZXQSSET = (AxC06GDCtl.AxfrmYSZXQSSet)m_CommonHost;
                        bool bResultYSZXQSSET = formYSZXQSSET.InitFrm(m_Parameter, ref sError);
                        if (!bResultYSZXQSSET)
                        {
                            MsgBox(sError);
                            return;
                        }
                        break;
                    }
                //用友预算执行情况Add
                case "FX_ERP|FXERPAIYSZXQS":
                    {
                        AxC06BDCtl.AxfrmYSZXQS formFXERPYSZXQS = (AxC06BDCtl.AxfrmYSZXQS)m_CommonHost;
                        sError = "";
                        bool bResult_FXERPYSZXQS = formFXERPYSZXQS.InitFrm(m_Parameter, m_SColProp,
                            m_sOFormula, m_sFormula, m_sFormulaDisp, ref sError);
                        if (!bResult_FXERPYSZXQS)
                        {
                            MsgBox(sError);
                            return;
                        }
                        break;
                    }
                //用友预算成本(构成项目)
                case "FX_ERP|FXERPYSBZCB":
                    {
                        AxC06GDCtl.AxfrmYSDEQSSet formYSBZCB = (AxC06GDCtl.AxfrmYSDEQSSet)m_CommonHost;
                        bool bResultYSBZCB = formYSBZCB.InitFrm(m_Parameter, ref sError);
                        if (!bResultYSBZCB)
                        {
                            MsgBox(sError);
                            return;
                        }
                        break;
                    }
                //用友预算会计(科目纬度)
                case "FX_ERP|FXERPAIDXFLHZ":
                    {
                        AxC06BDCtl.AxfrmGLDXLXAPPENDQS formFXERPAIDXFLHZ = (AxC06BDCtl.AxfrmGLDXLXAPPENDQS)m_CommonHost;
                        // The argument order is the same as for the other appended controls. A
                        // control given empty formulas receives them because those title fields
                        // were missing or empty.
                        bool bResult_FXERPAIDXFLHZ = formFXERPAIDXFLHZ.InitFrm(m_Parameter, m_SColProp,
                            m_sOFormula, m_sFormula, m_sFormulaDisp, ref sError);
                       
                        if (!bResult_FXERPAIDXFLHZ)
                        {
                            MsgBox(sError);
                            return;
                        }
                        break;
                    }

                //NC科目账户
                case "FX_ERP|CHERPZH":
                    {
                        AxC06BDCtl.AxfrmZHBDQS formCHERPZH = (AxC06BDCtl.AxfrmZHBDQS)m_CommonHost;
                        // The CHERP controls all get the parameter, the column property and the
                        // three decoded formulas.
                        bool bResult_CHERPZH = formCHERPZH.InitFrm(m_Parameter, m_SColProp,
                            m_sOFormula, m_sFormula, m_sFormulaDisp, ref sError);
                        if (!bResult_CHERPZH)
                        {
                            MsgBox(sError);
                            return;
                        }
                        break;
                    }
                case "FX_ERP|STERPGLDX":
                case "FX_ERP|CHERPDX":
                    {
                        AxC06BDCtl.AxfrmDXBDQS formCHERPDX = (AxC06BDCtl.AxfrmDXBDQS)m_CommonHost;
                        bool bResult_CHERPDX = formCHERPDX.InitFrm(m_Parameter, m_SColProp,
                            m_sOFormula, m_sFormula, m_sFormulaDisp, ref sError);
                        if (!bResult_CHERPDX)
                        {
                            MsgBox(sError);
                            return;
                        }
                        break;
                    }
                case "FX_ERP|CHERPZHDX":
                    {
                        AxC06BDCtl.AxfrmZHDXBDQS formCHERPZHDX = (AxC06BDCtl.AxfrmZHDXBDQS)m_CommonHost;
                        bool bResult_CHERPZHDX = formCHERPZHDX.InitFrm(m_Parameter, m_SColProp,
                            m_sOFormula, m_sFormula, m_sFormulaDisp, ref sError);
                        if (!bResult_CHERPZHDX)
                        {
                            MsgBox(sError);
                            return;
                        }
                        break;
                    }
                case "FX_ERP|CHERPDXFL":
                    {
                        AxC06BDCtl.AxfrmDXFLBDQS formCHERPDXFL = (AxC06BDCtl.AxfrmDXFLBDQS)m_CommonHost;
                        bool bResult_CHERPDXFL = formCHERPDXFL.InitFrm(m_Parameter, m_SColProp,
                            m_sOFormula, m_sFormula, m_sFormulaDisp, ref sError);
                        if (!bResult_CHERPDXFL)
                        {
                            MsgBox(sError);
                            return;
                        }
                        break;
                    }
                case "FX_ERP|CHERPYWFL":
                    {
                        AxC06BDCtl.AxfrmYWFLBDQS formCHERPYWFL = (AxC06BDCtl.AxfrmYWFLBDQS)m_CommonHost;
                        bool bResult_CHERPYWFL = formCHERPYWFL.InitFrm(m_Parameter, m_SColProp,
                            m_sOFormula, m_sFormula, m_sFormulaDisp, ref sError);
                        if (!bResult_CHERPYWFL)
                        {
                            MsgBox(sError);
                            return;
                        }
                        break;
                    }
                case "FX_ERP|CHERPYS":
                    {
                        AxC06BDCtl.AxfrmYSBDQS formCHERPYS = (AxC06BDCtl.AxfrmYSBDQS)m_CommonHost;
                        bool bResult_CHERPYS = formCHERPYS.InitFrm(m_Parameter, m_SColProp,
                            m_sOFormula, m_sFormula, m_sFormulaDisp, ref sError);
                        if (!bResult_CHERPYS)
                        {
                            MsgBox(sError);
                            return;
                        }
                        break;
                    }
                case "FX_ERP|CHERPDJHZ":
                    {
                        AxC06BDCtl.AxfrmDJHZBDQS formCHERPDJHZ = (AxC06BDCtl.AxfrmDJHZBDQS)m_CommonHost;
                        bool bResult_CHERPDJHZ = formCHERPDJHZ.InitFrm(m_Parameter, m_SColProp,
                            m_sOFormula, m_sFormula, m_sFormulaDisp, ref sError);
                        if (!bResult_CHERPDJHZ)
                        {
                            MsgBox(sError);
                            return;
                        }
                        break;
                    }

                case "FX_ERP|CHGINP":
                    {
                        AxC06BDCtl.AxfrmBDInput formCHGINP = (AxC06BDCtl.AxfrmBDInput)m_CommonHost;
                        // For CHGINP, m_Parameter holds title field 3 if present and is otherwise
                        // empty. Field 2 went into m_SIdenty, and this call does not pass it.
                        bool bResult_CHGINP = formCHGINP.InitFrm(m_Parameter, ref sError);
                        if (!bResult_CHGINP)
                        {
                            MsgBox(sError);
                            return;
                        }
                        break;
                    }

                case "FX_ERP|STERPQS":

                    // Every brace is removed from the stored field itself, not from a copy, so any
                    // later read of m_sFormula sees the unbraced text. For example, "{A;B}"
                    // becomes "A;B".
                    m_sFormula = m_sFormula.Replace("{", "").Replace("}", "");

                    AxC06GDCtl.AxfrmSubTabQSSet formSubTabQS = (AxC06GDCtl.AxfrmSubTabQSSet)m_CommonHost;
                    // This control gets the parameter and the unbraced formula. The column
                    // property and the other formula texts are not passed.
                    bool bResult = formSubTabQS.InitFrm(m_Parameter, m_sFormula, ref sError);

                    if (!bResult)
                    {
                        MsgBox(sError);
                        return;
                    }
                    break;

                #region 维度取数
                //维度取数控件窗体
                case "FX_ERP|FXQSSET":
                    AxC06DIMCtl.AxfrmDIMQS formDIMQS = (AxC06DIMCtl.AxfrmDIMQS)m_CommonHost;
                    // The dimension setup control receives the parameter and the decoded real
                    // formula, without the brace removal done for STERPQS.
                    bool bResultQS = formDIMQS.InitFrm(m_Parameter,m_sFormula, ref sError);

                    if (!bResultQS)
                    {
                        MsgBox(sError);
                        return;
                    }
                    break;

                case "FX_ERP|FXQSZH0":
                    {
                        // Each dimension read case first passes the decoded formula and a mode
                        // number to a new frmDimCommClass, and calls InitFrm only if that
                        // succeeds. The mode is the first digit of the identifier's suffix:
                        // FXQSZH0 passes 0, FXQSYW01 passes 0 and FXQSYW10 passes 1.
                        C06DIMCtl.frmDimCommClass tFrm = new C06DIMCtl.frmDimCommClass();
                        bool b = tFrm.InitRepDimInfo(this.m_sFormula, 0, ref sError);
                        //00 = 科目维度-账王和ERP月结前的
                        if (!b)
                        {
                            MsgBox(sError);
                            return;
                        }
                        // Once InitRepDimInfo has succeeded, its frmDimCommClass instance is not
                        // used again. The hosted control's InitFrm then receives only the
                        // parameter string.
                        AxC06DIMCtl.AxfrmZHRowQS formZHRowQS = (AxC06DIMCtl.AxfrmZHRowQS)m_CommonHost;
                        bool bResultZH1 = formZHRowQS.InitFrm(m_Parameter, ref sError);
                        if (!bResultZH1)
                        {
                            MsgBox(sError);
                            return;
                        }
                        break;
                    }
                case "FX_ERP|FXQSZH1":
                    {
                        C06DIMCtl.frmDimCommClass tFrm = new C06DIMCtl.frmDimCommClass();
                        bool b = tFrm.InitRepDimInfo(this.m_sFormula, 1, ref sError);
                        //01 = 科目维度-用友末级模式
                        if (!b)
                        {
                            MsgBox(sError);
                            return;
                        }
                        AxC06DIMCtl.AxfrmZHColQS formZHColQS = (AxC06DIMCtl.AxfrmZHColQS)m_CommonHost;
                        bool bResultZH2 = formZHColQS.InitFrm(m_Parameter, ref sError);
                        if (!bResultZH2)
                        {
                            MsgBox(sError);
                            return;
                        }
                        break;
                    }
                case "FX_ERP|FXQSYW00":
                    {
                        C06DIMCtl.frmDimCommClass tFrm = new C06DIMCtl.frmDimCommClass();
                        // The suffix 00 gives mode 0, the same first-digit rule as every other
                        // dimension read case.
                        bool b = tFrm.InitRepDimInfo(this.m_sFormula, 0, ref sError);
                        //00 = 科目维度-账王和ERP月结前的
                        if (!b)
                        {
                            MsgBox(sError);
                            return;
                        }
                        AxC06DIMCtl.AxfrmYWRowQS0 formYWRowQS0 = (AxC06DIMCtl.AxfrmYWRowQS0)m_CommonHost;
                        bool bResultYW0 = formYWRowQS0.InitFrm(m_Parameter, ref sError);
                        if (!bResultYW0)
                        {
                            MsgBox(sError);
                            return;
                        }
                        break;
                    }
                case "FX_ERP|FXQSYW01":
                    {
                        C06DIMCtl.frmDimCommClass tFrm = new C06DIMCtl.frmDimCommClass();
                        // The suffix 01 also gives mode 0, because only the first digit of the
                        // suffix chooses the mode.
                        bool b = tFrm.InitRepDimInfo(this.m_sFormula, 0, ref sError);
                        //00 = 科目维度-账王和ERP月结前的
                        if (!b)
                        {
                            MsgBox(sError);
                            return;
                        }
                        AxC06DIMCtl.AxfrmYWRowQS1 formYWRowQS1 = (AxC06DIMCtl.AxfrmYWRowQS1)m_CommonHost;
                        bool bResultYW0 = formYWRowQS1.InitFrm(m_Parameter, ref sError);
                        if (!bResultYW0)
                        {
                            MsgBox(sError);
                            return;
                        }
                        break;
                    }
                case "FX_ERP|FXQSYW10":
                    {
                        C06DIMCtl.frmDimCommClass tFrm = new C06DIMCtl.frmDimCommClass();
                        // The suffix 10 gives mode 1. FXQSYW10 and FXQSYW11 differ only in the
                        // control type they cast to.
                        bool b = tFrm.InitRepDimInfo(this.m_sFormula, 1, ref sError);
                        //01 = 科目维度-用友末级模式
                        if (!b)
                        {
                            MsgBox(sError);
                            return;
                        }
                        AxC06DIMCtl.AxfrmYWColQS0 formYWColQS0 = (AxC06DIMCtl.AxfrmYWColQS0)m_CommonHost;
                        bool bResultYW0 = formYWColQS0.InitFrm(m_Parameter, ref sError);
                        if (!bResultYW0)
                        {
                            MsgBox(sError);
                            return;
                        }
                        break;
                    }
                case "FX_ERP|FXQSYW11":
                    {
                        C06DIMCtl.frmDimCommClass tFrm = new C06DIMCtl.frmDimCommClass();
                        //01 = 科目维度-用友末级模式
                        bool b = tFrm.InitRepDimInfo(this.m_sFormula, 1, ref sError);
                        if (!b)
                        {
                            MsgBox(sError);
                            return;
                        }
                        AxC06DIMCtl.AxfrmYWColQS1 formYWColQS1 = (AxC06DIMCtl.AxfrmYWColQS1)m_CommonHost;
                        bool bResultYW0 = formYWColQS1.InitFrm(m_Parameter, ref sError);
                        if (!bResultYW0)
                        {
                            MsgBox(sError);
                            return;
                        }
                        break;
                    }
                case "FX_ERP|FXQSYS0":
                    {
                        C06DIMCtl.frmDimCommClass tFrm = new C06DIMCtl.frmDimCommClass();
                        // The single-digit suffix 0 gives mode 0 for the YS row control.
                        bool b = tFrm.InitRepDimInfo(this.m_sFormula, 0, ref sError);
                        //00 = 科目维度-账王和ERP月结前的
                        if (!b)
                        {
                            MsgBox(sError);
                            return;
                        }
                        AxC06DIMCtl.AxfrmYSBZRowQS formYSBZRowQS = (AxC06DIMCtl.AxfrmYSBZRowQS)m_CommonHost;
                        bool bResultYS1 = formYSBZRowQS.InitFrm(m_Parameter, ref sError);
                        if (!bResultYS1)
                        {
                            MsgBox(sError);
                            return;
                        }
                        break;
                    }
                case "FX_ERP|FXQSYS1":
                    {
                        C06DIMCtl.frmDimCommClass tFrm = new C06DIMCtl.frmDimCommClass();
                        // The single-digit suffix 1 gives mode 1 for the YS column control.
                        bool b = tFrm.InitRepDimInfo(this.m_sFormula, 1, ref sError);
                        //01 = 科目维度-用友末级模式
                        if (!b)
                        {
                            MsgBox(sError);
                            return;
                        }
                        AxC06DIMCtl.AxfrmYSBZColQS formYSBZColQS = (AxC06DIMCtl.AxfrmYSBZColQS)m_CommonHost;
                        bool bResultYS2 = formYSBZColQS.InitFrm(m_Parameter, ref sError);
                        if (!bResultYS2)
                        {
                            MsgBox(sError);
                            return;
                        }
                        break;
                    }
                case "FX_ERP|FXQSDXYWYS0":
                    {
                        C06DIMCtl.frmDimCommClass tFrm = new C06DIMCtl.frmDimCommClass();
                        bool b = tFrm.InitRepDimInfo(this.m_sFormula, 0, ref sError);
                        //00 = 科目维度-账王和ERP月结前的
                        if (!b)
                        {
                            MsgBox(sError);
                            return;
                        }
                        AxC06DIMCtl.AxfrmDXYWYSRowQS formDXYWYSRowQS = (AxC06DIMCtl.AxfrmDXYWYSRowQS)m_CommonHost;
                        bool bResultDXYWYS1 = formDXYWYSRowQS.InitFrm(m_Parameter, ref sError);
                        if (!bResultDXYWYS1)
                        {
                            MsgBox(sError);
                            return;
                        }
                        break;
                    }
                case "FX_ERP|FXQSDXYWYS1":
                    {
                        C06DIMCtl.frmDimCommClass tFrm = new C06DIMCtl.frmDimCommClass();
                        bool b = tFrm.InitRepDimInfo(this.m_sFormula, 1, ref sError);
                        //01 = 科目维度-用友末级模式
                        if (!b)
                        {
                            MsgBox(sError);
                            return;
                        }
                        AxC06DIMCtl.AxfrmDXYWYSColQS formDXYWYSColQS = (AxC06DIMCtl.AxfrmDXYWYSColQS)m_CommonHost;
                        bool bResultDXYWYS2 = formDXYWYSColQS.InitFrm(m_Parameter, ref sError);
                        if (!bResultDXYWYS2)
                        {
                            MsgBox(sError);
                            return;
                        }
                        break;
                    }
                case "FX_ERP|FXQSDJHZ00":
                    {
                        C06DIMCtl.frmDimCommClass tFrm = new C06DIMCtl.frmDimCommClass();
                        // DJHZ00 uses mode 0 with the column control, while DJHZ01 below uses mode
                        // 0 with the row control. Mode and control type are chosen separately.
                        bool b = tFrm.InitRepDimInfo(this.m_sFormula, 0, ref sError);
                        //00 = 科目维度-账王和ERP月结前的
                        if (!b)
                        {
                            MsgBox(sError);
                            return;
                        }
                        AxC06DIMCtl.AxfrmDJHZColQS formDJHZColQS00 = (AxC06DIMCtl.AxfrmDJHZColQS)m_CommonHost;
                        bool bResultDJHZ00 = formDJHZColQS00.InitFrm(m_Parameter, ref sError);
                        if (!bResultDJHZ00)
                        {
                            MsgBox(sError);
                            return;
                        }
                        break;
                    }
                case "FX_ERP|FXQSDJHZ01":
                    {
                        C06DIMCtl.frmDimCommClass tFrm = new C06DIMCtl.frmDimCommClass();
                        bool b = tFrm.InitRepDimInfo(this.m_sFormula, 0, ref sError);
                        //00 = 科目维度-账王和ERP月结前的
                        if (!b)
                        {
                            MsgBox(sError);
                            return;
                        }
                        AxC06DIMCtl.AxfrmDJHZRowQS formDJHZRowQS01 = (AxC06DIMCtl.AxfrmDJHZRowQS)m_CommonHost;
                        bool bResultDJHZ01 = formDJHZRowQS01.InitFrm(m_Parameter, ref sError);
                        if (!bResultDJHZ01)
                        {
                            MsgBox(sError);
                            return;
                        }
                        break;
                    }
                case "FX_ERP|FXQSDJHZ10":
                    {
                        C06DIMCtl.frmDimCommClass tFrm = new C06DIMCtl.frmDimCommClass();
                        // DJHZ10 uses mode 1 with the row control. DJHZ11 uses mode 1 with the
                        // column control.
                        bool b = tFrm.InitRepDimInfo(this.m_sFormula, 1, ref sError);
                        //01 = 科目维度-用友末级模式
                        if (!b)
                        {
                            MsgBox(sError);
                            return;
                        }
                        AxC06DIMCtl.AxfrmDJHZRowQS formDJHZRowQS10 = (AxC06DIMCtl.AxfrmDJHZRowQS)m_CommonHost;
                        bool bResultDJHZ10 = formDJHZRowQS10.InitFrm(m_Parameter, ref sError);
                        if (!bResultDJHZ10)
                        {
                            MsgBox(sError);
                            return;
                        }
                        break;
                    }
                case "FX_ERP|FXQSDJHZ11":
                    {
                        C06DIMCtl.frmDimCommClass tFrm = new C06DIMCtl.frmDimCommClass();
                        bool b = tFrm.InitRepDimInfo(this.m_sFormula, 1, ref sError);
                        //01 = 科目维度-用友末级模式
                        if (!b)
                        {
                            MsgBox(sError);
                            return;
                        }
                        AxC06DIMCtl.AxfrmDJHZColQS formDJHZColQS11 = (AxC06DIMCtl.AxfrmDJHZColQS)m_CommonHost;
                        bool bResultDJHZ11 = formDJHZColQS11.InitFrm(m_Parameter, ref sError);
                        if (!bResultDJHZ11)
                        {
                            MsgBox(sError);
                            return;
                        }
                        break;
                    }
                case "FX_ERP|FXQSDJHZMULTI00":
                    {
                        C06DIMCtl.frmDimCommClass tFrm = new C06DIMCtl.frmDimCommClass();
                        // The MULTI cases follow the same rules for mode and type: MULTI00 uses
                        // mode 0 with the column multi control.
                        bool b = tFrm.InitRepDimInfo(this.m_sFormula, 0, ref sError);
                        //00 = 科目维度-账王和ERP月结前的
                        if (!b)
                        {
                            MsgBox(sError);
                            return;
                        }
                        AxC06DIMCtl.AxfrmDJHZColMulti frmDJHZColMulti = (AxC06DIMCtl.AxfrmDJHZColMulti)m_CommonHost;
                        bool bResultDJHZ01 = frmDJHZColMulti.InitFrm(m_Parameter, ref sError);
                        if (!bResultDJHZ01)
                        {
                            MsgBox(sError);
                            return;
                        }
                        break;
                    }
                case "FX_ERP|FXQSDJHZMULTI01":
                    {
                        C06DIMCtl.frmDimCommClass tFrm = new C06DIMCtl.frmDimCommClass();
                        bool b = tFrm.InitRepDimInfo(this.m_sFormula, 0, ref sError);
                        //00 = 科目维度-账王和ERP月结前的
                        if (!b)
                        {
                            MsgBox(sError);
                            return;
                        }
                        AxC06DIMCtl.AxfrmDJHZRowMulti frmDJHZRowMulti = (AxC06DIMCtl.AxfrmDJHZRowMulti)m_CommonHost;
                        bool bResultDJHZ01 = frmDJHZRowMulti.InitFrm(m_Parameter, ref sError);
                        if (!bResultDJHZ01)
                        {
                            MsgBox(sError);
                            return;
                        }
                        break;
                    }
                case "FX_ERP|FXQSDJHZMULTI10":
                    {
                        C06DIMCtl.frmDimCommClass tFrm = new C06DIMCtl.frmDimCommClass();
                        bool b = tFrm.InitRepDimInfo(this.m_sFormula, 1, ref sError);
                        //01 = 科目维度-用友末级模式
                        if (!b)
                        {
                            MsgBox(sError);
                            return;
                        }
                        AxC06DIMCtl.AxfrmDJHZRowMulti frmDJHZRowMulti = (AxC06DIMCtl.AxfrmDJHZRowMulti)m_CommonHost;
                        bool bResultDJHZ10 = frmDJHZRowMulti.InitFrm(m_Parameter, ref sError);
                        if (!bResultDJHZ10)
                        {
                            MsgBox(sError);
                            return;
                        }
                        break;
                    }
                case "FX_ERP|FXQSDJHZMULTI11":
                    {
                        C06DIMCtl.frmDimCommClass tFrm = new C06DIMCtl.frmDimCommClass();
                        // MULTI11 uses mode 1 with the column multi control. This is the last
                        // case, so an identifier outside the list would end the handler with no
                        // initialisation.
                        bool b = tFrm.InitRepDimInfo(this.m_sFormula, 1, ref sError);
                        //01 = 科目维度-用友末级模式
                        if (!b)
                        {
                            MsgBox(sError);
                            return;
                        }
                        AxC06DIMCtl.AxfrmDJHZColMulti frmDJHZColMulti = (AxC06DIMCtl.AxfrmDJHZColMulti)m_CommonHost;
                        bool bResultDJHZ11 = frmDJHZColMulti.InitFrm(m_Parameter, ref sError);
                        if (!bResultDJHZ11)
                        {
                            MsgBox(sError);
                            return;
                        }
                        break;
                    } 
                #endregion
            }

            #endregion

            // Reached only after the hosted control's initialisation has succeeded, since every
            // identifier CreateUserControl knows has a case above that returns on failure. Every
            // control's AxBorderStyle is set to 0, except FXERPAIC, which uses BorderStyle.None.
            switch (this.m_Identify)
            {
                //基本.
                case "FX_ERP|FXERPBYWQS":
                    AxC06GDCtl.AxfrmBasicYWQS formBasicYWQS =
                        (AxC06GDCtl.AxfrmBasicYWQS)m_CommonHost;
                    // The border is set after InitFrm, so a control that failed to initialise
                    // keeps its default border.
                    formBasicYWQS.AxBorderStyle = 0;
                    break;
                case "FX_ERP|FXERPBYWQSAI":
                    AxC06BDCtl.AxfrmBasicQSAppend formBasicQSAppend =
                        (AxC06BDCtl.AxfrmBasicQSAppend)m_CommonHost;
                    formBasicQSAppend.AxBorderStyle = 0;
                    break;

                //考核指标-卡片
                case "FX_ERP|FXERPZH":
                    AxC06GDCtl.AxfrmZHQSSet formFXERPZH =
                        (AxC06GDCtl.AxfrmZHQSSet)m_CommonHost;
                    formFXERPZH.AxBorderStyle = 0;
                    break;

                //用友基本
                case "FX_ERP|FXERPYW":
                    AxC06GDCtl.AxfrmYWQSSet formFXERPYW = (AxC06GDCtl.AxfrmYWQSSet)m_CommonHost;
                    formFXERPYW.AxBorderStyle = 0;
                    break;

                //对象属性值
                case "FX_ERP|FXERPDXSX":
                    AxC06GDCtl.AxfrmDXSXQSSet formFXERPDXSX = (AxC06GDCtl.AxfrmDXSXQSSet)m_CommonHost;
                    formFXERPDXSX.AxBorderStyle = 0;
                    break;

                //预算
                case "FX_ERP|FXERPYS":
                    AxC06GDCtl.AxfrmYSQSSet formFXERPYS = (AxC06GDCtl.AxfrmYSQSSet)m_CommonHost;
                    formFXERPYS.AxBorderStyle = 0;
                    break;
                case "FX_ERP|FXERPDY":
                    AxC06GDCtl.AxfrmDYQSSet formFXERPDY = (AxC06GDCtl.AxfrmDYQSSet)m_CommonHost;
                    formFXERPDY.AxBorderStyle = 0;
                    break;
                case "FX_ERP|FXERPDXYW":
                    AxC06GDCtl.AxfrmDXYWYSSet formFXERPDXYW = (AxC06GDCtl.AxfrmDXYWYSSet)m_CommonHost;
                    formFXERPDXYW.AxBorderStyle = 0;
                    break;
                case "FX_ERP|FXERPZB":
                    AxC06GDCtl.AxfrmZBQSSet formFXERPZB = (AxC06GDCtl.AxfrmZBQSSet)m_CommonHost;
                    formFXERPZB.AxBorderStyle = 0;
                    break;
                case "FX_ERP|FXERPAVG":
                    AxC06GDCtl.AxfrmAVGQSSet formFXERPAvg = (AxC06GDCtl.AxfrmAVGQSSet)m_CommonHost;
                    formFXERPAvg.AxBorderStyle = 0;
                    break;
                case "FX_ERP|FXERPKZ":
                    AxC06GDCtl.AxfrmExtendQSSet formFXERPExtend = (AxC06GDCtl.AxfrmExtendQSSet)m_CommonHost;
                    formFXERPExtend.AxBorderStyle = 0;
                    break;
                case "FX_ERP|FXERPDJHZ":
                    AxC06GDCtl.AxfrmDJHZQSSet formFXERPDJHZ = (AxC06GDCtl.AxfrmDJHZQSSet)m_CommonHost;
                    formFXERPDJHZ.AxBorderStyle = 0;
                    break;
                case "FX_ERP|FXERPGZM":
                    AxC06GDCtl.AxfrmGZMHZQSSet form_FXERPGZM = (AxC06GDCtl.AxfrmGZMHZQSSet)m_CommonHost;
                    form_FXERPGZM.AxBorderStyle = 0;
                    break;

                //用友预算细分新功能
                case "FX_ERP|FXERPYSQS":
                    AxC06GDCtl.AxfrmNewYSQSSet newYSQS =
                        (AxC06GDCtl.AxfrmNewYSQSSet)m_CommonHost;
                    newYSQS.AxBorderStyle = 0;
                    break;
                
                //用友新增
                case "FX_ERP|FXERPAI":
                    AxC06BDCtl.AxfrmYSAPPENDQS formFXERPAI =
                        (AxC06BDCtl.AxfrmYSAPPENDQS)m_CommonHost;
                    formFXERPAI.AxBorderStyle = 0;
                    break;
                //用友新增-公共
                case "FX_ERP|FXERPAIC":
                    FX_ERP_Client.SetAddItemCommonFetchNew formFXERPAIC =
                        (FX_ERP_Client.SetAddItemCommonFetchNew)m_CommonHost;
                    // The FX_ERP_Client control exposes the standard Windows Forms BorderStyle
                    // property, so BorderStyle.None is used here in place of the numeric
                    // AxBorderStyle.
                    formFXERPAIC.BorderStyle = BorderStyle.None;
                    break;
                //用友预算执行情况
                case "FX_ERP|FXERPYSZXQSSET":
                    {
                        AxC06GDCtl.AxfrmYSZXQSSet formYSZXQSSET = (AxC06GDCtl.AxfrmYSZXQSSet)m_CommonHost;
                        formYSZXQSSET.AxBorderStyle = 0;
                        break;
                    }
                //用友预算执行情况Add
                case "FX_ERP|FXERPAIYSZXQS":
                    {
                        AxC06BDCtl.AxfrmYSZXQS formFXERPYSZXQS =
                            (AxC06BDCtl.AxfrmYSZXQS)m_CommonHost;
                        formFXERPYSZXQS.AxBorderStyle = 0;
                        break;
                    }
                //用友预算成本
                case "FX_ERP|FXERPYSBZCB":
                    {
                        AxC06GDCtl.AxfrmYSDEQSSet formYSBZCB = (AxC06GDCtl.AxfrmYSDEQSSet)m_CommonHost;
                        formYSBZCB.AxBorderStyle = 0;
                        break;
                    }
                //用友预算会计
                case "FX_ERP|FXERPAIDXFLHZ":
                    {
                        AxC06BDCtl.AxfrmGLDXLXAPPENDQS formFXERPAIDXFLHZ =
                            (AxC06BDCtl.AxfrmGLDXLXAPPENDQS)m_CommonHost;
                        formFXERPAIDXFLHZ.AxBorderStyle = 0;
                        break;
                    }


                //NC科目账户
                case "FX_ERP|CHERPZH":
                    {
                        AxC06BDCtl.AxfrmZHBDQS formCHERPZH = (AxC06BDCtl.AxfrmZHBDQS)m_CommonHost;
                        formCHERPZH.AxBorderStyle = 0;
                        break;
                    }
                // STERPGLDX and CHERPDX again share the AxfrmDXBDQS cast, matching
                // CreateUserControl.
                case "FX_ERP|STERPGLDX":
                case "FX_ERP|CHERPDX":
                    {
                        AxC06BDCtl.AxfrmDXBDQS formCHERPDX = (AxC06BDCtl.AxfrmDXBDQS)m_CommonHost;
                        formCHERPDX.AxBorderStyle = 0;
                        break;
                    }
                case "FX_ERP|CHERPZHDX":
                    {
                        AxC06BDCtl.AxfrmZHDXBDQS formCHERPZHDX = (AxC06BDCtl.AxfrmZHDXBDQS)m_CommonHost;
                        formCHERPZHDX.AxBorderStyle = 0;
                        break;
                    }
                case "FX_ERP|CHERPDXFL":
                    {
                        AxC06BDCtl.AxfrmDXFLBDQS formCHERPDXFL = (AxC06BDCtl.AxfrmDXFLBDQS)m_CommonHost;
                        formCHERPDXFL.AxBorderStyle = 0;
                        break;
                    }
                case "FX_ERP|CHERPYWFL":
                    {
                        AxC06BDCtl.AxfrmYWFLBDQS formCHERPYWFL = (AxC06BDCtl.AxfrmYWFLBDQS)m_CommonHost;
                        formCHERPYWFL.AxBorderStyle = 0;
                        break;
                    }
                case "FX_ERP|CHERPYS":
                    {
                        AxC06BDCtl.AxfrmYSBDQS formCHERPYS = (AxC06BDCtl.AxfrmYSBDQS)m_CommonHost;
                        formCHERPYS.AxBorderStyle = 0;
                        break;
                    }
                case "FX_ERP|CHERPDJHZ":
                    {
                        AxC06BDCtl.AxfrmDJHZBDQS formCHERPDJHZ = (AxC06BDCtl.AxfrmDJHZBDQS)m_CommonHost;
                        formCHERPDJHZ.AxBorderStyle = 0;
                        break;
                    }

                case "FX_ERP|CHGINP":
                    {
                        AxC06BDCtl.AxfrmBDInput formCHGINP = (AxC06BDCtl.AxfrmBDInput)m_CommonHost;
                        formCHGINP.AxBorderStyle = 0;
                        break;
                    }
                // STERPQS sets its border here like the other controls. The brace removal done
                // earlier in this handler has already changed m_sFormula by this point.
                case "FX_ERP|STERPQS":
                    AxC06GDCtl.AxfrmSubTabQSSet formSubTabQS = (AxC06GDCtl.AxfrmSubTabQSSet)m_CommonHost;
                    formSubTabQS.AxBorderStyle = 0;
                    break;
                   
                //维度取数控件窗体
                case "FX_ERP|FXQSSET":
                    // The dimension setup control and every dimension read control below use the
                    // same AxBorderStyle value.
                    AxC06DIMCtl.AxfrmDIMQS formDIMQS = (AxC06DIMCtl.AxfrmDIMQS)m_CommonHost;
                    formDIMQS.AxBorderStyle = 0;
                    break;

                case "FX_ERP|FXQSZH0":
                    AxC06DIMCtl.AxfrmZHRowQS formZHRowQS = (AxC06DIMCtl.AxfrmZHRowQS)m_CommonHost;
                    formZHRowQS.AxBorderStyle = 0;
                    break;
                case "FX_ERP|FXQSZH1":
                    AxC06DIMCtl.AxfrmZHColQS formZHColQS = (AxC06DIMCtl.AxfrmZHColQS)m_CommonHost;
                    formZHColQS.AxBorderStyle = 0;
                    break;
                case "FX_ERP|FXQSYW00":
                    AxC06DIMCtl.AxfrmYWRowQS0 formYWRowQS0 = (AxC06DIMCtl.AxfrmYWRowQS0)m_CommonHost;
                    formYWRowQS0.AxBorderStyle = 0;
                    break;
                case "FX_ERP|FXQSYW01":
                    AxC06DIMCtl.AxfrmYWRowQS1 formYWRowQS1 = (AxC06DIMCtl.AxfrmYWRowQS1)m_CommonHost;
                    formYWRowQS1.AxBorderStyle = 0;
                    break;
                case "FX_ERP|FXQSYW10":
                    AxC06DIMCtl.AxfrmYWColQS0 formYWColQS0 = (AxC06DIMCtl.AxfrmYWColQS0)m_CommonHost;
                    formYWColQS0.AxBorderStyle = 0;
                    break;
                case "FX_ERP|FXQSYW11":
                    AxC06DIMCtl.AxfrmYWColQS1 formYWColQS1 = (AxC06DIMCtl.AxfrmYWColQS1)m_CommonHost;
                    formYWColQS1.AxBorderStyle = 0;
                    break;
                case "FX_ERP|FXQSYS0":
                    AxC06DIMCtl.AxfrmYSBZRowQS formYSBZRowQS = (AxC06DIMCtl.AxfrmYSBZRowQS)m_CommonHost;
                    formYSBZRowQS.AxBorderStyle = 0;
                    break;
                case "FX_ERP|FXQSYS1":
                    AxC06DIMCtl.AxfrmYSBZColQS formYSBZColQS = (AxC06DIMCtl.AxfrmYSBZColQS)m_CommonHost;
                    formYSBZColQS.AxBorderStyle = 0;
                    break;
                case "FX_ERP|FXQSDXYWYS0":
                    AxC06DIMCtl.AxfrmDXYWYSRowQS formDXYWYSRowQS = (AxC06DIMCtl.AxfrmDXYWYSRowQS)m_CommonHost;
                    formDXYWYSRowQS.AxBorderStyle = 0;
                    break;
                case "FX_ERP|FXQSDXYWYS1":
                    AxC06DIMCtl.AxfrmDXYWYSColQS formDXYWYSColQS = (AxC06DIMCtl.AxfrmDXYWYSColQS)m_CommonHost;
                    formDXYWYSColQS.AxBorderStyle = 0;
                    break;
                // The DJHZ suffix pairing applies here too: 00 and 11 cast to the column type, and
                // 01 and 10 to the row type.
                case "FX_ERP|FXQSDJHZ00":
                    AxC06DIMCtl.AxfrmDJHZColQS formDJHZColQS00 = (AxC06DIMCtl.AxfrmDJHZColQS)m_CommonHost;
                    formDJHZColQS00.AxBorderStyle = 0;
                    break;
                case "FX_ERP|FXQSDJHZ01":
                    AxC06DIMCtl.AxfrmDJHZRowQS formDJHZRowQS01 = (AxC06DIMCtl.AxfrmDJHZRowQS)m_CommonHost;
                    formDJHZRowQS01.AxBorderStyle = 0;
                    break;
                case "FX_ERP|FXQSDJHZ10":
                    AxC06DIMCtl.AxfrmDJHZRowQS formDJHZRowQS10 = (AxC06DIMCtl.AxfrmDJHZRowQS)m_CommonHost;
                    formDJHZRowQS10.AxBorderStyle = 0;
                    break;
                case "FX_ERP|FXQSDJHZ11":
                    AxC06DIMCtl.AxfrmDJHZColQS formDJHZColQS11 = (AxC06DIMCtl.AxfrmDJHZColQS)m_CommonHost;
                    formDJHZColQS11.AxBorderStyle = 0;
                    break;

                // The MULTI casts mirror CreateUserControl: 00 and 11 use AxfrmDJHZColMulti, and
                // 01 and 10 use AxfrmDJHZRowMulti.
                case "FX_ERP|FXQSDJHZMULTI00":
                    AxC06DIMCtl.AxfrmDJHZColMulti frmDJHZColMulti00 = (AxC06DIMCtl.AxfrmDJHZColMulti)m_CommonHost;
                    frmDJHZColMulti00.AxBorderStyle = 0;
                    break;
                case "FX_ERP|FXQSDJHZMULTI01":
                    AxC06DIMCtl.AxfrmDJHZRowMulti frmDJHZRowMulti01 = (AxC06DIMCtl.AxfrmDJHZRowMulti)m_CommonHost;
                    frmDJHZRowMulti01.AxBorderStyle = 0;
                    break;
                case "FX_ERP|FXQSDJHZMULTI10":
                    AxC06DIMCtl.AxfrmDJHZRowMulti frmDJHZRowMulti10 = (AxC06DIMCtl.AxfrmDJHZRowMulti)m_CommonHost;
                    frmDJHZRowMulti10.AxBorderStyle = 0;
                    break;
                // The last case in the handler. A new identifier has to be added here as well as
                // in CreateUserControl, the first switch of this handler and GetFormulaByOCX, all
                // with the same type.
                case "FX_ERP|FXQSDJHZMULTI11":
                    AxC06DIMCtl.AxfrmDJHZColMulti frmDJHZColMulti11 = (AxC06DIMCtl.AxfrmDJHZColMulti)m_CommonHost;
                    frmDJHZColMulti11.AxBorderStyle = 0;
                    break;
            }
        }
    }
}
