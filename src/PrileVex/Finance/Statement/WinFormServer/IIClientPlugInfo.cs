/*
 * Declares the plug-in information calls a statement host makes: naming plug-ins, setting and
 * testing a data source, reading account details, and getting, editing or changing fetch formulas
 * for an identifier and date. Each call reports success as bool, with the reason or logs in out
 * parameters.
 */
using System;

namespace PrileVex.Finance.Statement.WinFormServer
{
    /// <summary>
    /// 客户端插件信息接口：插件的标识、名称及数据源检查
    /// </summary>
    public interface IIClientPlugInfo
    {
        string GetPlugNameFromPlugs(string sIdents);

        bool ShowSetDataSource(ref string DataBaseSrc, ref string sAccountName);

        bool GetEditFetchFormula(string sIDENTIFY, DateTime dt, ref string sFormula, out string sLogs);

        bool GetFetchFormula(string sIDENTIFY, DateTime dt, ref string sFormula, out string sLogs, out string sDispFormula);

        bool ModFetchFormula(string sIDENTIFY, string sFType, string sOldValue, string sNewValue, ref string sFormula, ref string sDispFormula, out string sLogs);

        string GetPlugName();

        bool TestDataSrc(string DataBaseSrc, string sAccountName, out string sError);

        bool GetAccountInfo(string DataBaseSrc, out string sAccountName, out string sAccountCode, out string sError);
    }
}
