/*
 * Shows a grid of report columns, lets the user attach a data-fetch formula to each column, and
 * turns the results back into strings. InitFrm must run first: it keeps the parameter XML, loads
 * the column table from XML, merges in the stored formulas parsed by AnalyseFormula and
 * AnalyseFormulaDisp, and binds the table to the grid. The button in a formula cell either opens a
 * unit-name combo box for non-numeric columns or configures the hidden ActiveX control from the
 * parameter XML and copies its result into the row. GetFormulaString walks the grid rows and
 * rebuilds the two delimited strings that InitFrm parses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using System.Xml;
using PrileVex.Finance.Common;
using System.IO;

namespace FX_ERP_Client
{
    public partial class SetAddItemCommonFetchNew : UserControl
    {
        /// <summary>
        /// Parameter XML kept by InitFrm and read only when a numeric column's button is clicked;
        /// it is expected to hold the /Parameter/... nodes read there.
        /// </summary>
        private string sERPParameter = "";

        public SetAddItemCommonFetchNew()
        {
            InitializeComponent();
        }

        public bool InitFrm(string sParam, string sColProp, string sOFormula, string sFormula, string sFormulaDisp, string sColumnXML, out string sErrorMsg)
        {
            sERPParameter = sParam;
            // Binding the button editor to the display column at run time is what routes clicks in
            // that cell to repositoryItemButtonEdit1_ButtonClick.
            gcFormulaDisp.ColumnEdit = repositoryItemButtonEdit1;

            sErrorMsg = "";
            // Empty input returns false with sErrorMsg still empty, so callers cannot tell an
            // empty column list from an XML with no tables by the message.
            if (string.IsNullOrEmpty(sColumnXML))
            {
                return false;
            }
            StringReader srColumns = new StringReader(sColumnXML);
            DataSet ds = new DataSet();
            ds.ReadXml(srColumns);
            if (ds.Tables.Count <= 0)
            {
                return false;
            }

            // Only the first table is used; it must already contain COLUMNTYPE, Column, Formula,
            // FormulaDisp and FormulaID, since the row indexers below throw on a missing column.
            // COLUMNTYPENAME alone is added when absent.
            if (ds.Tables[0].Columns.IndexOf("COLUMNTYPENAME") <= -1)
            {
                DataColumn dc = new DataColumn("COLUMNTYPENAME");
                dc.DataType = typeof(string);
                dc.DefaultValue = "";
                ds.Tables[0].Columns.Add(dc);
            }


            DecodeAndZipCtrl dz = new DecodeAndZipCtrl();
            // Both lists are keyed by column ID, matching the row's Column value below.
            SortedList<string, string> slFormulaID = AnalyseFormula(sFormula);
            SortedList<string, string> slFormulaDisp = AnalyseFormulaDisp(sFormulaDisp);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Non-numeric columns default to the unit-name option while nothing is stored yet;
                // once formulas are stored, a column missing from them was cleared. Numeric columns
                // (type 5) are reset to DBNull below, so with no stored formula they open the editor
                // in add mode.
                if (string.IsNullOrEmpty(sFormula))
                {
                    dr["FormulaDisp"] = "本报表单位名称";
                    dr["Formula"] = "本报表单位名称";
                }
                // Every row needs a numeric COLUMNTYPE, since Convert.ToInt32 throws on DBNull or
                // text and InitFrm does not catch it. Types other than 1, 2, 4, 5 and 6 keep their
                // existing type name.
                int iColType = Convert.ToInt32(dr["COLUMNTYPE"]);
                switch (iColType)
                {
                    case 1:
                        dr["COLUMNTYPENAME"] = "汉字项目列";
                        break;
                    case 2:
                        dr["COLUMNTYPENAME"] = "单位项目列";
                        break;
                    case 4:
                        dr["COLUMNTYPENAME"] = "单位名称列";
                        break;
                    case 5:
                        dr["COLUMNTYPENAME"] = "数值列";
                        dr["FormulaDisp"] = System.DBNull.Value;
                        dr["Formula"] = System.DBNull.Value;
                        break;
                    case 6:
                        dr["COLUMNTYPENAME"] = "文字说明列";
                        break;
                    default:
                        break;
                }

                string sColID = dr["Column"].ToString();
                // Stored formulas override the defaults set above, including the DBNull reset of
                // numeric columns.
                if (slFormulaID.ContainsKey(sColID))
                {
                    string sValue = slFormulaID[sColID];
                    // The value was built by AnalyseFormula as ID + "_" + text, so part 0 is the
                    // formula ID and part 1 the stored formula text, which goes through
                    // decodeAndZipData before reaching the grid, mirroring the CompressAndEnXor
                    // call in GetFormulaString.
                    string[] sID = sValue.Split(new char[] { '_' });
                    string sdz = sID[1];
                    dz.decodeAndZipData(sdz, out sdz);

                    dr["FormulaID"] = sID[0];
                    dr["Formula"] = sdz;
                }

                if (slFormulaDisp.ContainsKey(sColID))
                {
                    dr["FormulaDisp"] = slFormulaDisp[sColID];
                }
            }
            // Marks all the edits above as original values, so the bound rows start out unchanged.
            ds.AcceptChanges();
            gdAddItem.DataSource = ds.Tables[0].DefaultView;
            return true;
        }

        /// <summary>
        /// Builds a column ID to "formulaID_text" map from the stored formula string. Braces are
        /// removed, entries split on '|', and each "&gt;&lt;" turned into '~'; for example
        /// "&lt;3&gt;&lt;17&gt;&lt;abc&gt;" becomes "&lt;3~17~abc&gt;", giving key "3" and value
        /// "17_abc".
        /// </summary>
        private SortedList<string, string> AnalyseFormula(string sFormula)
        {
            SortedList<string, string> sl = new SortedList<string, string>();
            if (!string.IsNullOrEmpty(sFormula))
            {
                string sCol = sFormula.Replace("{", "").Replace("}", "");
                string[] saColID = sCol.Split(new char[] { '|' });
                foreach (string scol in saColID)
                {
                    string s = scol.Replace("><", "~");
                    string[] saColFormula = s.Split(new char[] { '~' });
                    // Entries that do not split into exactly three parts are dropped, and for a
                    // repeated column ID the first entry wins.
                    if (saColFormula.Length == 3)
                    {
                        string sColID = saColFormula[0].Replace("<", "");
                        string sFormulaID = saColFormula[1];
                        string sFormulaFormat = saColFormula[2].Replace(">", "");

                        if (!sl.ContainsKey(sColID))
                        {
                            sl.Add(sColID, sFormulaID + "_" + sFormulaFormat);
                        }
                    }
                }
            }
            return sl;
        }

        /// <summary>
        /// Builds a column ID to display text map from entries like "[3~本报表单位名称]", split on '|'.
        /// Entries without exactly one '~' are dropped and the first of duplicate IDs is kept.
        /// </summary>
        private SortedList<string, string> AnalyseFormulaDisp(string sFormulaDisp)
        {
            SortedList<string, string> sl = new SortedList<string, string>();
            if (!string.IsNullOrEmpty(sFormulaDisp))
            {
                string[] sColFull = sFormulaDisp.Split(new char[] { '|' });
                foreach (string s in sColFull)
                {
                    string sColString = s.Replace("[", "").Replace("]", "");
                    string[] sCol = sColString.Split(new char[] { '~' });
                    if (sCol.Length == 2)
                    {
                        string sColID = sCol[0];
                        string sColDisp = sCol[1];
                        if (!sl.ContainsKey(sColID))
                        {
                            sl.Add(sColID, sColDisp);
                        }
                    }
                }

            }
            return sl;
        }

        /// <summary>
        /// Rebuilds the strings read by InitFrm from the grid rows in view order. Two kept rows,
        /// column 3 with ID 17 and column 4 with no ID, give
        /// "&lt;3&gt;&lt;17&gt;&lt;x&gt;|&lt;4&gt;&lt;&gt;&lt;y&gt;" and "[3~A]|[4~B]", where x and
        /// y are the CompressAndEnXor output. Any exception is returned as its message with false.
        /// </summary>
        public bool GetFormulaString(out string sFormula, out string sFormulaDisp, out string sError)
        {
            sFormula = "";
            sFormulaDisp = "";
            sError = "";
            string sFormat = "<{0}><{1}><{2}>";
            try
            {
                DecodeAndZipCtrl dz = new DecodeAndZipCtrl();
                for (int i = 0; i < gvAddItem.RowCount; i++)
                {
                    DataRow dr = gvAddItem.GetDataRow(i);
                    if (dr != null)
                    {
                        string sFormulaID = dr["FormulaID"].ToString();
                        string sFormula1 = dr["Formula"].ToString().Trim();
                        string sFormulaDisp1 = dr["FormulaDisp"].ToString().Trim();
                        string sColID = dr["Column"].ToString();

                        // Rows with a blank formula or blank display text are left out entirely,
                        // so numeric columns never set up produce no entry.
                        if (sFormula1 == string.Empty || sFormulaDisp1 == string.Empty)
                        {
                            continue;
                        }

                        // Line breaks are removed so the display text stays on one entry.
                        sFormulaDisp1 = sFormulaDisp1.Replace("\r\n", "");
                        dz.CompressAndEnXor(sFormula1, out sFormula1);
                        if (i == 0)
                        {
                            sFormula = string.Format(sFormat, sColID, sFormulaID, sFormula1);
                            sFormulaDisp = "[" + sColID + "~" + sFormulaDisp1 + "]";
                        }
                        else
                        {
                            sFormula += "|" + string.Format(sFormat, sColID, sFormulaID, sFormula1);

                            if (sFormulaDisp.EndsWith("|"))
                            {
                                sFormulaDisp += "[" + sColID + "~" + sFormulaDisp1 + "]";
                            }
                            else
                            {
                                sFormulaDisp += "|[" + sColID + "~" + sFormulaDisp1 + "]";
                            }

                        }
                    }
                }
            }
            catch (Exception e)
            {
                sError = e.Message;
                return false;
            }
            return true;
        }
        private void repositoryItemButtonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // A negative handle means no data row is focused, so there is nothing to edit.
            int iRow = gvAddItem.FocusedRowHandle;
            if (iRow <= -1)
            {
                return;
            }
            DataRow dr = gvAddItem.GetDataRow(iRow);
            if (dr == null)
            {
                return;
            }
            string sFormulaFormat = dr["Formula"].ToString();
            string sFormulaDisp = dr["FORMULADISP"].ToString();
            string sColType = dr["COLUMNTYPE"].ToString().Trim();

            if (sColType != "5")//数值列可以直接调用FMIS公式设置界面设置，其他列必须选择单位
            {
                // The combo box of an earlier click is released, so only one stays on the form.
                if (cbUnitName != null)
                {
                    cbUnitName.Dispose();
                }
                // The box is placed from the last mouse-down point, moved left by the column width
                // and up by one row height, and opened at once; its two items set the row to the
                // unit-name option or to empty text.
                DevExpress.XtraEditors.ComboBoxEdit cb = new DevExpress.XtraEditors.ComboBoxEdit();
                cbUnitName = cb;
                this.Controls.Add(cb);
                cb.Properties.Items.Add("本报表单位名称");
                cb.Properties.Items.Add("");
                cb.Width = gcFormulaDisp.Width;
                cb.SelectedIndexChanged += new EventHandler(cb_SelectedIndexChanged);
                cb.Location = new Point(pHit.X - gcFormulaDisp.Width, pHit.Y - gvAddItem.RowHeight);
                cb.ShowPopup();
                return;
            }

            try
            {
                // A null XmlResolver keeps LoadXml from fetching external resources named in the
                // parameter XML.
                XmlDocument xmlDocParam = new XmlDocument();
                xmlDocParam.XmlResolver = null;
                xmlDocParam.LoadXml(sERPParameter);

                /* 获取使用公共程序数据所需参数 */
                string sAddress = XMLOperators.getNodeValue(xmlDocParam.DocumentElement, "/Parameter/Address");
                string sUserName = XMLOperators.getNodeValue(xmlDocParam.DocumentElement, "/Parameter/UserName");
                string sUserCode = XMLOperators.getNodeValue(xmlDocParam.DocumentElement, "/Parameter/UserCode");
                string sConnectString = XMLOperators.getNodeValue(xmlDocParam.DocumentElement, "/Parameter/ConnectString");
                string sShareConnectString = XMLOperators.getNodeValue(xmlDocParam.DocumentElement, "/Parameter/ShareConnectString");
                string sDepartment = XMLOperators.getNodeValue(xmlDocParam.DocumentElement, "/Parameter/Department");
                string sPlanCompanyName = XMLOperators.getNodeValue(xmlDocParam.DocumentElement, "/Parameter/CompanyName");

                axQusuActiveX1.Host = sAddress;
                axQusuActiveX1.Address = sAddress;
                axQusuActiveX1.ConnectString = sConnectString;
                axQusuActiveX1.SysConnectString = sShareConnectString;
                axQusuActiveX1.RepConnectString = sShareConnectString;
                axQusuActiveX1.UserChar = ""; //用户权限字符
                // A user code that is not an integer throws here; the catch below reports it in a
                // message box and the row stays unchanged.
                axQusuActiveX1.UserCode = Convert.ToInt32(sUserCode);
                axQusuActiveX1.UserName = sUserName;
                axQusuActiveX1.CtlCompanyName = sPlanCompanyName;
                axQusuActiveX1.CtlVisible = true;
                axQusuActiveX1.CompanyCode = sDepartment;
                axQusuActiveX1.InputDH = -1;
                axQusuActiveX1.IsUseSYDW = false;

                // An empty formula opens the control in add mode; otherwise it opens in modify
                // mode, preloaded with the row's formula ID, formula text and display text where
                // these are present.
                if (sFormulaFormat == string.Empty)
                {
                    axQusuActiveX1.ActionType = F_QusuClt.TActionType.aAdd;
                }
                else
                {
                    axQusuActiveX1.ActionType = F_QusuClt.TActionType.aModify;
                    if (dr["FormulaID"] != null && dr["FormulaID"] != DBNull.Value && dr["FormulaID"].ToString() != string.Empty)
                    {
                        axQusuActiveX1.FormulaID = Convert.ToInt32(dr["FormulaID"]);
                    }
                    if (dr["Formula"] != null && dr["Formula"] != System.DBNull.Value)
                    {
                        axQusuActiveX1.BDSSQL = dr["Formula"].ToString();
                    }
                    if (dr["FormulaDisp"] != null && dr["FormulaDisp"] != System.DBNull.Value)
                    {
                        axQusuActiveX1.BDSSQLZW =dr["FormulaDisp"].ToString();
                    }

                    axQusuActiveX1.BDSSYDW = ""; //不对其他单位数据操作
                }

                // Only when SetupQUSU returns true are the control's results copied back to the
                // row; otherwise the row keeps its values.
                bool bOpen = axQusuActiveX1.SetupQUSU();
                if (bOpen)
                {

                    dr["FORMULADISP"] = axQusuActiveX1.BDSSQLZW.Replace("\r\n","");
                    dr["FORMULA"] = axQusuActiveX1.BDSSQL;
                    dr["DEPARTID"] = axQusuActiveX1.BDSSYDW;
                    dr["FORMULAID"] = axQusuActiveX1.FormulaID.ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("调用FMIS取数组件F_QusuClt失败: " + ex.Message);
            }

        }

        /// <summary>
        /// Writes the chosen item into the row focused when the selection changes, setting the
        /// formula and its display text to the same value.
        /// </summary>
        private void cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.ComboBoxEdit cb = (DevExpress.XtraEditors.ComboBoxEdit)sender;
            int iRow = gvAddItem.FocusedRowHandle;
            if (iRow <= -1)
            {
                return;
            }
            DataRow dr = gvAddItem.GetDataRow(iRow);
            if (dr == null)
            {
                return;
            }
            dr["FormulaDisp"] = cb.Properties.Items[cb.SelectedIndex].ToString();
            dr["Formula"] = cb.Properties.Items[cb.SelectedIndex].ToString();
        }

        /// <summary>
        /// Holds the latest unit-name combo box so the next button click can dispose it before
        /// creating another.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cbUnitName = null;
        /// <summary>
        /// Last mouse-down point in the grid, used to place the unit-name combo box.
        /// </summary>
        private Point pHit = new Point();
        private void gvAddItem_MouseDown(object sender, MouseEventArgs e)
        {
            pHit = e.Location;
        }

        private void gvAddItem_CalcRowHeight(object sender, DevExpress.XtraGrid.Views.Grid.RowHeightEventArgs e)
        {
        }
    }
}
