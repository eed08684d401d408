using FX_ERP_Client;
using PrileVex.Finance.Common;
using PrileVex.Finance.Statement.PlugInterface.StatementClient;
using Xunit;

namespace StatementClient.Tests
{
    public class AddItemEditorTests : HostedTest
    {
        private const string Columns = "<NewDataSet>"
            + "<Table><COLUMNNAME>本期金额</COLUMNNAME><COLUMNTYPE>5</COLUMNTYPE><Column>3</Column><FormulaID/><Formula/><FormulaDisp/><DEPARTID/></Table>"
            + "<Table><COLUMNNAME>单位名称</COLUMNNAME><COLUMNTYPE>4</COLUMNTYPE><Column>1</Column><FormulaID/><Formula/><FormulaDisp/><DEPARTID/></Table>"
            + "<Table><COLUMNNAME>上期金额</COLUMNNAME><COLUMNTYPE>5</COLUMNTYPE><Column>5</Column><FormulaID/><Formula/><FormulaDisp/><DEPARTID/></Table>"
            + "</NewDataSet>";

        private static string Encode(string sText)
        {
            string sEncoded;
            new DecodeAndZipCtrl().CompressAndEnXor(sText, out sEncoded);
            return sEncoded;
        }

        [Fact]
        public void StoredFormulasLoadAndSaveBackUnchanged()
        {
            string sStored = "<3><12><" + Encode("QS(1001,期末余额)") + ">|<1><><" + Encode("本报表单位名称") + ">";
            string sStoredDisp = "[3~1001期末余额]|[1~本报表单位名称]";
            TOCXContainerForm c = Show(B64(sStored) + "~FX_ERP|FXERPAIC~<Parameter/>~num~" + Columns + "~" + B64(sStoredDisp) + "~");

            string sFormula, sDisp, sError;
            Assert.True(c.GetFormulaString(out sFormula, out sError), sError);
            Assert.True(c.GetFormulaDispString(out sDisp, out sError), sError);
            Assert.Equal(sStored, sFormula);
            Assert.Equal(sStoredDisp, sDisp);
            Assert.DoesNotContain("QS(1001", sFormula);
            foreach (char ch in "_~{}[]")
            {
                Assert.DoesNotContain(ch.ToString(), Encode("QS(1001,期末余额)本报表单位名称"));
            }
        }

        [Fact]
        public void InitFrm_WithoutColumnTableFails()
        {
            string sError;
            Assert.False(new SetAddItemCommonFetchNew().InitFrm("", "num", "", "", "", "", out sError));
            Assert.False(new SetAddItemCommonFetchNew().InitFrm("", "num", "", "", "", "<NewDataSet/>", out sError));
        }
    }
}
