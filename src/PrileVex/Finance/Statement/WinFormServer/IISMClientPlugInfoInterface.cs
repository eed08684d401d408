/*
 * Declares one lookup that fills oValue for an identifier and type, reporting failure in sErroMsg.
 */
namespace PrileVex.Finance.Statement.WinFormServer
{
    /// <summary>
    /// 插件信息列表接口
    /// </summary>
    public interface IISMClientPlugInfoInterface
    {
        bool GetPlugInfoList(string sIDENTIFY, string sFType, ref object oValue, out string sErroMsg);
    }
}
