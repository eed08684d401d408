/*
 * Tests how the container picks a setting form from the identifier in the ~-separated title. Each
 * form's results must map onto GetFormulaString, GetFormulaDispString, GetIdentify, GetPlugName
 * and CheckFormula. Each test builds a container through the shared Show helper. Two small helpers
 * read results back and fail the test when a call returns false.
 */
using PrileVex.Finance.Statement.PlugInterface.StatementClient;
using Xunit;

namespace StatementClient.Tests
{
    public class ContainerTests : HostedTest
    {
        /// <summary>
        /// Passes sError out so a test can check what a successful call left there, as the
        /// sub-table test does.
        /// </summary>
        private static string Formula(TOCXContainerForm c, out string sError)
        {
            string sFormula;
            Assert.True(c.GetFormulaString(out sFormula, out sError), sError);
            return sFormula;
        }

        private static string Disp(TOCXContainerForm c)
        {
            string sDisp, sError;
            Assert.True(c.GetFormulaDispString(out sDisp, out sError), sError);
            return sDisp;
        }

        [Fact]
        public void ShowControlWindows_ShowsTheFormWithTheDecodedFormula()
        {
            // Fields: the formula in B64 form, the identifier, a parameter, "num", an empty column
            // field, the display text in B64 form, and "H" in B64 form.
            TOCXContainerForm c = Show(B64("ZH(1001,期末)") + "~FX_ERP|CHERPZH~<Parameter/>~num~~" + B64("1001期末余额") + "~" + B64("H"));

            string sError;
            Assert.Equal("ZH(1001,期末)", Formula(c, out sError));
            Assert.Equal("1001期末余额", Disp(c));
            Assert.Equal("FX_ERP|CHERPZH", c.GetIdentify());
            Assert.Equal("账户取数", c.GetPlugName());
            // The hosted form is the container's first child and is shown without a border.
            Assert.Equal(0, ((AxC06BDCtl.AxfrmZHBDQS)c.Controls[0]).AxBorderStyle);
        }

        [Fact]
        public void ShowControlWindows_DimensionIdentifierInitialisesTheForm()
        {
            // Three fields are enough for a dimension identifier to pick and initialise its form.
            TOCXContainerForm c = Show(B64("{DIM}") + "~FX_ERP|FXQSDJHZ10~<Parameter/>");

            Assert.IsType<AxC06DIMCtl.AxfrmDJHZRowQS>(c.Controls[0]);
            Assert.Equal(0, ((AxC06DIMCtl.AxfrmDJHZRowQS)c.Controls[0]).AxBorderStyle);
            Assert.Equal("汇总纬度项", c.GetPlugName());
        }

        [Fact]
        public void ShowControlWindows_TitleWithTooFewFieldsLeavesNoFormula()
        {
            // Each title either lacks a field or names an unknown identifier. None adds a form,
            // and reading the formula then fails with the fixed message.
            foreach (string sTitle in new[] { "FX_ERP|FXERPZH", "~FX_ERP|FXERPZH", "~~P", "~FX_ERP|NOSUCH~P" })
            {
                TOCXContainerForm c = Show(sTitle);
                string sFormula, sError;
                Assert.Empty(c.Controls);
                Assert.False(c.GetFormulaString(out sFormula, out sError));
                Assert.Equal("界面没有设置公式", sError);
            }
        }

        [Fact]
        public void GetFormulaString_InputFormGivesListAndFlag()
        {
            // For this identifier, a third field "KM" comes before the parameter. The formula is
            // the typed list, and the display is the checkbox state as 0 or 1.
            TOCXContainerForm c = Show("~FX_ERP|CHGINP~KM~<Parameter/>");
            Type(c, 0, "1001,1002");
            string sError;
            Assert.Equal("1001,1002", Formula(c, out sError));
            Assert.Equal("0", Disp(c));

            Tick(c);
            Assert.Equal("1", Disp(c));

            // The form type is still picked when the parameter field is left off.
            Assert.IsType<AxC06BDCtl.AxfrmBDInput>(Show("~FX_ERP|CHGINP~KM").Controls[0]);
        }

        [Fact]
        public void GetFormulaString_SubTableFormGivesDebitAndCreditInTheErrorSlot()
        {
            // The braces around KM1001 are dropped from the formula that is read back.
            TOCXContainerForm c = Show(B64("{KM1001}") + "~FX_ERP|STERPQS~<Parameter/>");
            Type(c, 1, "期末");
            Type(c, 2, "JF");
            Type(c, 3, "DF");

            string sError;
            Assert.Equal("KM1001", Formula(c, out sError));
            // Debit and credit come back joined by ";" in sError, even though the call succeeds.
            Assert.Equal("JF;DF", sError);
            Assert.Equal("期末", Disp(c));
        }

        [Fact]
        public void GetFormulaString_DimensionSettingGivesFlagAsDisplay()
        {
            TOCXContainerForm c = Show(B64("DIM(1)") + "~FX_ERP|FXQSSET~<Parameter/>");
            string sError;
            Assert.Equal("DIM(1)", Formula(c, out sError));
            Assert.Equal("0", Disp(c));

            Tick(c);
            Assert.Equal("1", Disp(c));
        }

        [Fact]
        public void CheckFormula_HandsStateAndDisplayToTheForm()
        {
            TOCXContainerForm c = Show("~FX_ERP|FXERPZH~<Parameter/>");
            string sError;

            // Accepted format: {identifier;state}, then the 囧 separator, then the display text.
            // The state becomes the formula.
            Assert.True(c.CheckFormula("{FX_ERP|FXERPZH;STATE}囧显示", out sError));
            Assert.Equal("STATE", Formula(c, out sError));
            Assert.Equal("显示", Disp(c));

            // Identifier matching ignores case. Everything after the first ";" inside the braces,
            // including further semicolons, is kept as the state.
            Assert.True(c.CheckFormula("{fx_erp|fxerpzh;A;B}囧两段", out sError));
            Assert.Equal("A;B", Formula(c, out sError));
        }

        [Fact]
        public void CheckFormula_WithoutSeparatorIsAcceptedUncheckedAndMalformedFails()
        {
            TOCXContainerForm c = Show("~FX_ERP|FXERPZH~<Parameter/>");
            string sError;

            // Without the 囧 separator the call reports success but sets nothing, so the formula
            // stays empty.
            Assert.True(c.CheckFormula("{FX_ERP|FXERPZH;STATE}", out sError));
            Assert.Equal("", Formula(c, out sError));

            Assert.False(c.CheckFormula("STATE囧显示", out sError));

            // Braces with no ";" state part fail with the format message.
            Assert.False(c.CheckFormula("{FX_ERP|FXERPZH}囧显示", out sError));
            Assert.Equal("公式格式不正确", sError);
        }
    }
}
