/*
 * Maps plugin identifier strings to display names, reports a fixed plugin name, and checks a data
 * source by loading its account list and searching it for a named account. Identifiers and names
 * sit in seven groups of identifier and name arrays that run in step, and GetPlugNameFromPlugs
 * searches the groups in a fixed order, returning the first match. TestDataSrc is the only member
 * that calls out of the class, through TPlugInClientCCtrl.GetData. The formula and plugin-info
 * members return false with a message, while ShowSetDataSource and GetAccountInfo return true
 * without doing work, and no field changes after construction.
 */
using System;
using System.Data;

using PrileVex.Finance.Statement.WinFormServer;

using PrileVex.FXERPClient;

namespace PrileVex.Finance.Statement.PlugInterface.StatementClient
{
    /// <summary>
    /// 客户端的插件接口，通过此接口将插件的标识及描述传给用软
    /// </summary>
    public class TPlugClientInfo : IIClientPlugInfo, IISMClientPlugInfoInterface
    {
        #region 创建界面
        private string[] m_FXPlugClassName = new string[] {
                "TOCXContainerForm",
                "TOCXContainerForm",
                "TOCXContainerForm",
                "TOCXContainerForm",
                "TOCXContainerForm",
                "TOCXContainerForm",
                "TOCXContainerForm",
                "TOCXContainerForm",
                "TOCXContainerForm",
                "TOCXContainerForm",
                "TOCXContainerForm",
                "TOCXContainerForm",
                "TOCXContainerForm",
                "TOCXContainerForm",
                "TOCXContainerForm"
            };

        /// <summary>
        /// Each identifier here pairs by position with m_FXPlugName, so "FX_ERP|FXERPYW" at index 1
        /// resolves to the name at index 1. When adding or removing an entry, change both arrays at
        /// the same index, or lookups return the wrong name or run past the end of the name array.
        /// </summary>
        private string[] m_FXPlugIdenName = new string[] {
                    "FX_ERP|FXERPZH",
                    "FX_ERP|FXERPYW",
                    "FX_ERP|FXERPDXSX",
                    "FX_ERP|FXERPYS",
                    "FX_ERP|FXERPDY",
                    "FX_ERP|FXERPDXYW",
                    "FX_ERP|FXERPZB",
                    "FX_ERP|FXERPAVG",
                    "FX_ERP|FXERPKZ",
                    "FX_ERP|FXERPDJHZ",
                    "FX_ERP|FXERPGZM",
                    "FX_ERP|FXERPYSQS",
                    "FX_ERP|FXERPBYWQS",
                    "FX_ERP|FXERPYSZXQSSET",
                    "FX_ERP|FXERPYSBZCB"
        };

        /// <summary>
        /// Some labels here also appear in the CH group, so a name does not identify its group or
        /// plugin; only the identifier does.
        /// </summary>
        private string[] m_FXPlugName = new string[] {
                            "账户取数",
                            "业务取数",
                            "对象属性取数",
                            "预算编制取数",
                            "对应取数",
                            "对象业务运算取数",
                            "指标取数",
                            "加权平均取数",
                            "单据取数",
                            "单据汇总取数",
                            "跟踪码汇总取数",
                            "预算取数",
                            "基础业务表取数",
                            "预算执行取数",
                            "预算标准成本"
                };

        /// <summary>
        /// CH插件
        /// </summary>
        private string[] m_CHPlugClassName = new string[] {
                    "TOCXContainerForm",
                    "TOCXContainerForm",
                    "TOCXContainerForm",
                    "TOCXContainerForm",
                    "TOCXContainerForm",
                    "TOCXContainerForm",
                    "TOCXContainerForm",
                    "TOCXContainerForm"
        };

        /// <summary>
        /// Looked up only after every FX identifier has failed to match, so an identifier also
        /// listed in the FX group would resolve to the FX name.
        /// </summary>
        private string[] m_CHPlugIdenName = new string[] {
                    "FX_ERP|CHERPZH",
                    "FX_ERP|CHERPDX",
                    "FX_ERP|CHERPZHDX",
                    "FX_ERP|CHERPDXFL",
                    "FX_ERP|CHERPYWFL",
                    "FX_ERP|CHERPYS",
                    "FX_ERP|CHERPDJHZ",
                    "FX_ERP|CHGINP"
        };

        /// <summary>
        /// Eight names, one for each of the eight identifiers above, in the same order.
        /// </summary>
        private string[] m_CHPlugName = new string[] {
                            "账户取数",
                            "管理对象取数",
                            "账户及对象取数",
                            "对象分类取数",
                            "业务分类取数",
                            "预算编制取数",
                            "单据汇总取数",
                            "输入条件过滤窗口"
            };

        /// <summary>
        /// 子表标识名称
        /// </summary>
        private string[] m_STPlugClassName = new string[] {
                "TOCXContainerForm",
                "TOCXContainerForm"
            };
        /// <summary>
        /// Paired by index with m_STPlugName; both hold two entries.
        /// </summary>
        private string[] m_STPlugIdenName = new string[] {
                    "FX_ERP|STERPQS",
                    "FX_ERP|STERPGLDX"
        };
        private string[] m_STPlugName = new string[] {
                            "子表取数",
                            "子表管理对象取数"
                };
        private string[] m_FXQSSetPlugClassName = new string[] {
                "TOCXContainerForm"
            };
        /// <summary>
        /// A single-entry group; index 0 is the only position GetPlugNameFromPlugs can return from
        /// it.
        /// </summary>
        private string[] m_FXQSSetPlugIdenName = new string[] {
                    "FX_ERP|FXQSSET"
        };
        private string[] m_FXQSSetPlugName = new string[] {
                            "表纬度取数设置"
                };

        /// <summary>
        /// 附加项目标识名称
        /// </summary>
        private string[] _FXAddItemQSPlugClassName = new string[] {
                 "TOCXContainerForm",
                 "TOCXContainerForm",
             };
        /// <summary>
        /// Paired by index with _FXAddItemQSPlugName; searched after the row and column group, so
        /// it is the sixth group tried.
        /// </summary>
        private string[] _FXAddItemQSPlugIdenName = new string[] {
                     "FX_ERP|FXERPAI",
                     "FX_ERP|FXERPAIYSZXQS"
        };
        private string[] _FXAddItemQSPlugName = new string[] {
                             "附加项目取数",
                             "附加项目预算执行取数"
                 };

        /// <summary>
        /// 附加项目共有取数
        /// </summary>
        private string[] _FXPublicAddItemQSPlugClassName = new string[] {
                     "TOCXContainerForm",
                     "TOCXContainerForm",
                     "TOCXContainerForm"
             };

        /// <summary>
        /// The last group searched; an identifier that misses here makes the lookup fall through to
        /// an empty string.
        /// </summary>
        private string[] _FXPublicAddItemQSPlugIdenName = new string[] {
                     "FX_ERP|FXERPBYWQSAI",
                     "FX_ERP|FXERPAIDXFLHZ",
                     "FX_ERP|FXERPAIC"
        };
        private string[] _FXPublicAddItemQSPlugName = new string[] {
                             "业务基础表取数",
                             "对象分类汇总",
                             "报表取数"
                 };

        /// <summary>
        /// 录表项取数
        /// </summary>
        private string[] m_FXQSHLPlugClassName = new string[] {
                "TOCXContainerForm",
            };
        /// <summary>
        /// 18 keys in the same order as the 18 identifiers in m_FXQSHLPlugIdenName, e.g. "ZH0" at
        /// position 0 beside "FX_ERP|FXQSZH0".
        /// </summary>
        private string[] m_FXQSHLPlugIndex = new string[] {
                "ZH0",
                "ZH1",
                "YW00",
                "YW01",
                "YW10",
                "YW11",
                "YS0",
                "YS1",
                "DXYWYS0",
                "DXYWYS1",
                "DJHZQS00",
                "DJHZQS01",
                "DJHZQS10",
                "DJHZQS11",
                "DJHZMULTIQS00",
                "DJHZMULTIQS01",
                "DJHZMULTIQS10",
                "DJHZMULTIQS11"
            };
        private string[] m_FXQSHLPlugIdenName = new string[] {
                    "FX_ERP|FXQSZH0",
                    "FX_ERP|FXQSZH1",
                    "FX_ERP|FXQSYW00",
                    "FX_ERP|FXQSYW01",
                    "FX_ERP|FXQSYW10",
                    "FX_ERP|FXQSYW11",
                    "FX_ERP|FXQSYS0",
                    "FX_ERP|FXQSYS1",
                    "FX_ERP|FXQSDXYWYS0",
                    "FX_ERP|FXQSDXYWYS1",
                    "FX_ERP|FXQSDJHZ00",
                    "FX_ERP|FXQSDJHZ01",
                    "FX_ERP|FXQSDJHZ10",
                    "FX_ERP|FXQSDJHZ11",
                    "FX_ERP|FXQSDJHZMULTI00",
                    "FX_ERP|FXQSDJHZMULTI01",
                    "FX_ERP|FXQSDJHZMULTI10",
                    "FX_ERP|FXQSDJHZMULTI11"
        };
        /// <summary>
        /// Labels repeat within this group ("汇总统计项" at indexes 10 and 13, "汇总纬度项" at 11 and 12), so
        /// different identifiers can return the same display name.
        /// </summary>
        private string[] m_FXQSHLPlugName = new string[] {
                            "账户行取数设置",
                            "账户列取数设置",
                            "业务行取数－数据项目在行",
                            "业务行取数－数据项目在列",
                            "业务列取数－数据项目在行",
                            "业务列取数－数据项目在列",
                            "预算编制行取数",
                            "预算编制列取数",
                            "对象业务运算行取数",
                            "对象业务运算列取数",
                            "汇总统计项",
                            "汇总纬度项",
                            "汇总纬度项",
                            "汇总统计项",
                            "多汇总统计项",
                            "多汇总纬度项",
                            "多汇总维度项",
                            "多汇总统计项"
                };
        #endregion

        public TPlugClientInfo() { }


        #region IIClientPlugInfo 成员

        /// <summary>
        /// Searches the seven identifier groups in turn (FX, CH, ST, table dimension setup, row and
        /// column, additional item, shared additional item) and returns the name at the matching
        /// index of the first hit. Comparison is an exact, case-sensitive match of the whole
        /// string, so "fx_erp|fxerpzh" finds nothing.
        /// </summary>
        public string GetPlugNameFromPlugs(string sIdents)
        {
            //获取财务填报标识名称
            for (int i = this.m_FXPlugIdenName.GetLowerBound(0); i <= this.m_FXPlugIdenName.GetUpperBound(0); i++)
            {
                // String == never throws on null, so a null sIdents matches no entry in any group
                // and the method ends with an empty string.
                if (this.m_FXPlugIdenName[i] == sIdents)
                {
                    // The name is read with the identifier's index, which relies on the name array
                    // being at least as long as its identifier array.
                    return this.m_FXPlugName[i];
                }
            }

            //获取常用插件的名称
            for (int i = this.m_CHPlugIdenName.GetLowerBound(0); i <= this.m_CHPlugIdenName.GetUpperBound(0); i++)
            {
                // Reached only when no FX identifier matched; the group order decides which name
                // wins if an identifier ever appears in two groups.
                if (this.m_CHPlugIdenName[i] == sIdents)
                {
                    return this.m_CHPlugName[i];
                }
            }

            //获取子表标识的名称
            for (int i = this.m_STPlugIdenName.GetLowerBound(0); i <= this.m_STPlugIdenName.GetUpperBound(0); i++)
            {
                if (this.m_STPlugIdenName[i] == sIdents)
                {
                    return this.m_STPlugName[i];
                }
            }

            //获取设置表纬度的名称
            for (int i = this.m_FXQSSetPlugIdenName.GetLowerBound(0); i <= this.m_FXQSSetPlugIdenName.GetUpperBound(0); i++)
            {
                if (this.m_FXQSSetPlugIdenName[i] == sIdents)
                {
                    return this.m_FXQSSetPlugName[i];
                }
            }

            //获取录行列维度取数标识的名称
            for (int i = this.m_FXQSHLPlugIdenName.GetLowerBound(0); i <= this.m_FXQSHLPlugIdenName.GetUpperBound(0); i++)
            {
                // Searches all 18 row and column identifiers, e.g. "FX_ERP|FXQSYW10" at index 4
                // returns the label at index 4 of m_FXQSHLPlugName.
                if (this.m_FXQSHLPlugIdenName[i] == sIdents)
                {
                    return this.m_FXQSHLPlugName[i];
                }
            }

            //获取获取附加项目标识的名称
            for (int i = this._FXAddItemQSPlugIdenName.GetLowerBound(0); i <= this._FXAddItemQSPlugIdenName.GetUpperBound(0); i++)
            {
                if (this._FXAddItemQSPlugIdenName[i] == sIdents)
                {
                    return this._FXAddItemQSPlugName[i];
                }
            }

            //获取获取附加项目共有取数标识的名称
            for (int i = this._FXPublicAddItemQSPlugIdenName.GetLowerBound(0); i <= this._FXPublicAddItemQSPlugIdenName.GetUpperBound(0); i++)
            {
                if (this._FXPublicAddItemQSPlugIdenName[i] == sIdents)
                {
                    return this._FXPublicAddItemQSPlugName[i];
                }
            }
            // An empty string, rather than null, signals that the identifier is in none of the
            // groups.
            return "";
        }


        public bool ShowSetDataSource(ref string DataBaseSrc, ref string sAccountName)
        {
            // Both ref arguments come back exactly as passed in and the call always reports
            // success.
            return true;
        }


        /// <summary>
        /// 获取编辑公式的方式,如：填报取数点表示法。
        /// </summary>
        /// <param name="sIDENTIFY">当前收集表的标识。</param>
        /// <param name="sFormula">要编辑的公式,如果不能传入新公式，则在方法体内进行显示。</param>
        /// <param name="sLogs">返回出现的信息。</param>
        /// <returns>成功返回true，不成功返回false。</returns>
        public bool GetEditFetchFormula(string sIDENTIFY, DateTime dt, ref string sFormula, out string sLogs)
        {
            sLogs = "";
            sIDENTIFY.ToUpper();
            // Whatever sIDENTIFY or dt hold, the method ends here: sFormula is returned unchanged,
            // sLogs carries this message and the result is false.
            sLogs = "获取公式错误，没有找到对应的插件！";
            return false;
        }

        /// <summary>
        /// 与GetEditFetchFormula类似，但是可以返回2个公式。
        /// </summary>
        public bool GetFetchFormula(string sIDENTIFY, DateTime dt, ref string sFormula, out string sLogs, out string sDispFormula)
        {
            sLogs = "";
            sDispFormula = "";
            sIDENTIFY.ToUpper();

            // As with GetEditFetchFormula, every call returns false, with an empty sDispFormula
            // and sFormula left as passed in.
            sLogs = "获取公式错误，没有找到对应的插件！";
            return false;
        }

        /// <summary>
        /// 替换公式中的字符串
        /// </summary>
        /// <param name="sIDENTIFY">当前收集表的标识。</param>
        /// <param name="sOldValue">被替换的字符串。</param>
        /// <param name="sNewValue">要替换的字符串。</param>
        /// <param name="sFormula">替换的结果返回。</param>
        /// <param name="sDispFormula">显示公式</param>
        /// <param name="sLogs">返回出现的信息。</param>
        /// <returns>成功返回true，不成功返回false。</returns>
        public bool ModFetchFormula(string sIDENTIFY, string sFType, string sOldValue, string sNewValue, ref string sFormula, ref string sDispFormula, out string sLogs)
        {
            sLogs = "";
            // Every call ends here with false; sFormula and sDispFormula keep the values the
            // caller passed in, so no replacement ever takes place.
            sLogs = "替换公式错误，没有找到对应的插件！";
            return false;
        }

        public string GetPlugName()
        {
            // A fixed string that does not depend on any of the identifier tables.
            return "恒信财务管理新纪元2.1数据源";
        }

        public bool TestDataSrc(string DataBaseSrc, string sAccountName, out string sError)
        {
            sError = "";
            try
            {
                // A new controller is built on every call and nothing from it is kept on this
                // object.
                TPlugInClientCCtrl clientCtrl = new TPlugInClientCCtrl();
                DataSet dsAccount = new DataSet();
                // The query result is loaded into dsAccount. When GetData reports failure, its
                // own message already sits in sError and is passed back unchanged.
                if (!clientCtrl.GetData("", "ACCOUNT", DataBaseSrc, ref dsAccount, ref sError))
                {
                    return false;
                }
                bool bFind = false;
                // Only the first table is scanned; if the DataSet comes back with no tables,
                // indexing Tables[0] throws and the catch turns that into sError.
                foreach (DataRow dr in dsAccount.Tables[0].Rows)
                {
                    // Both sides are trimmed and upper-cased first, so an account stored as "Abc "
                    // matches an sAccountName of " abc"; a null sAccountName throws here once any
                    // row exists, and that is reported through the catch.
                    if (dr["ZTMC"].ToString().Trim().ToUpper() == sAccountName.Trim().ToUpper())
                    {
                        bFind = true;
                        break;
                    }
                }
                // Also reached when the table has no rows, in which case any sAccountName,
                // including null, gives this not-found message.
                if (!bFind)
                {
                    sError = "没有找到默认的账套『" + sAccountName + "』";
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                // Any failure inside the try, such as a missing ZTMC column, comes back as false
                // with the exception message in place of a not-found message.
                sError = e.Message;
                return false;
            }
        }

        public bool GetAccountInfo(string DataBaseSrc, out string sAccountName, out string sAccountCode, out string sError)
        {
            sAccountName = "";
            sAccountCode = "";
            sError = "";
            // All three outputs come back empty while the result still reports success, so a true
            // return does not mean an account name or code was found.
            return true;
        }
        #endregion

        #region IISMClientPlugInfoInterface 成员

        public bool GetPlugInfoList(string sIDENTIFY, string sFType, ref object oValue, out string sErroMsg)
        {
            // Every call fails with this message; oValue is returned exactly as passed in,
            // whatever sIDENTIFY and sFType hold.
            sErroMsg = "获取插件信息错误，没有找到对应的插件！";
            return false;
        }

        #endregion
    }
}
