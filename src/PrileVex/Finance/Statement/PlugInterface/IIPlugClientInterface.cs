/*
 * Declares how a host reads back a plug-in form's formula and display text, and hands a formula in
 * for checking; failures report their reason in sError.
 */
namespace PrileVex.Finance.Statement.PlugInterface
{
    /// <summary>
    /// 插件客户端接口：宿主通过它取回用户设置的公式
    /// </summary>
    public interface IIPlugClientInterface
    {
        string GetIdentify();

        string GetPlugName();

        bool GetFormulaString(out string formula, out string sError);

        bool GetFormulaDispString(out string DispStr, out string sError);

        bool CheckFormula(string sformula, out string sError);
    }
}
