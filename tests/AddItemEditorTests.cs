/*
 * Tests the editor picked by the FXERPAIC identifier through the container. Stored per-column
 * formulas must load and save back unchanged. The cell button must open the formula dialog for a
 * formula row and a unit combo for the unit-name row. InitFrm must fail without a usable column
 * table. Expected strings are built by encoding text with DecodeAndZipCtrl.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FX_ERP_Client;
using PrileVex.Finance.Common;
using PrileVex.Finance.Statement.PlugInterface.StatementClient;
using Xunit;

namespace StatementClient.Tests
{
    public class AddItemEditorTests : HostedTest
    {
        /// <summary>
        /// The rows come out of Column order (3, 1, 5). The expectations below tie column 3 to a
        /// formula with an ID and column 1 to the unit-name option. Column 5 has no formula and
        /// never appears in a saved string.
        /// </summary>
        private const string Columns = "<NewDataSet>"
            + "<Table><COLUMNNAME>本期金额</COLUMNNAME><COLUMNTYPE>5</COLUMNTYPE><Column>3</Column><FormulaID/><Formula/><FormulaDisp/><DEPARTID/></Table>"
            + "<Table><COLUMNNAME>单位名称</COLUMNNAME><COLUMNTYPE>4</COLUMNTYPE><Column>1</Column><FormulaID/><Formula/><FormulaDisp/><DEPARTID/></Table>"
            + "<Table><COLUMNNAME>上期金额</COLUMNNAME><COLUMNTYPE>5</COLUMNTYPE><Column>5</Column><FormulaID/><Formula/><FormulaDisp/><DEPARTID/></Table>"
            + "</NewDataSet>";

        /// <summary>
        /// Produces the same encoding the editor writes, so expected strings need no hard-coded
        /// encoded text.
        /// </summary>
        private static string Encode(string sText)
        {
            string sEncoded;
            new DecodeAndZipCtrl().CompressAndEnXor(sText, out sEncoded);
            return sEncoded;
        }

        [Fact]
        public void StoredFormulasLoadAndSaveBackUnchanged()
        {
            // The stored form has one group per column: <column><formula ID><encoded text>, with
            // groups joined by |. Column 1 has an empty ID.
            string sStored = "<3><12><" + Encode("QS(1001,期末余额)") + ">|<1><><" + Encode("本报表单位名称") + ">";
            string sStoredDisp = "[3~1001期末余额]|[1~本报表单位名称]";
            // Title fields, in order: the stored formula in B64 form, the identifier, parameter
            // XML, "num", the column table, the display formula in B64 form, and an empty last
            // field.
            TOCXContainerForm c = Show(B64(sStored) + "~FX_ERP|FXERPAIC~<Parameter/>~num~" + Columns + "~" + B64(sStoredDisp) + "~");

            string sFormula, sDisp, sError;
            Assert.True(c.GetFormulaString(out sFormula, out sError), sError);
            Assert.True(c.GetFormulaDispString(out sDisp, out sError), sError);
            Assert.Equal(sStored, sFormula);
            Assert.Equal(sStoredDisp, sDisp);
            // The raw formula text must not leak into the saved string; only its encoded form may
            // appear.
            Assert.DoesNotContain("QS(1001", sFormula);
            // The encoded text must not contain the separators used by the title and display
            // strings. Base64 output can contain + / = but none of these characters.
            foreach (char ch in "_~{}[]")
            {
                Assert.DoesNotContain(ch.ToString(), Encode("QS(1001,期末余额)本报表单位名称"));
            }

            // With nothing stored yet, the unit-name column starts with the unit-name option.
            c = Show("~FX_ERP|FXERPAIC~<Parameter/>~num~" + Columns);
            // With only five fields, the title carries no stored or display formula.
            Assert.True(c.GetFormulaString(out sFormula, out sError), sError);
            Assert.EndsWith("<1><><" + Encode("本报表单位名称") + ">", sFormula);
        }

        [Fact]
        public void CellButton_EditsTheRowThroughTheFormulaDialogOrTheUnitCombo()
        {
            string sStored = "<3><12><" + Encode("QS(1001)") + ">";
            TOCXContainerForm c = Show(B64(sStored) + "~FX_ERP|FXERPAIC~<Parameter><UserCode>7</UserCode></Parameter>~num~" + Columns + "~" + B64("[3~1001余额]") + "~");
            DataGridView grid = All<DataGridView>(c)[0];

            // The formula dialog is modal, so its answer comes from a Windows Forms timer that
            // ticks inside the dialog's message loop. The handler finds the modal form, records
            // its three boxes, edits them and clicks OK.
            string sShown = null;
            Timer answer = new Timer();
            answer.Interval = 50;
            answer.Tick += delegate
            {
                Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dlg == null)
                {
                    return;
                }
                answer.Stop();
                TextBox[] boxes = All<TextBox>(dlg);
                // A modal form with fewer than three boxes is not the formula dialog. It is closed
                // without recording, so sShown stays null and the assertion below fails.
                if (boxes.Length < 3)
                {
                    dlg.Close();
                    return;
                }
                sShown = boxes[0].Text + "|" + boxes[1].Text + "|" + boxes[2].Text;
                boxes[0].Text = "QS(1002)";
                boxes[1].Text = "1002余额";
                // The ID must parse as an integer; otherwise OK still yields failure.
                boxes[2].Text = "13";
                ((Button)dlg.AcceptButton).PerformClick();
            };
            answer.Start();
            // Grid row 0 holds column 3, the formula row. The call returns only after the dialog
            // has closed.
            ClickFormulaButton(grid, 0);
            Assert.Equal("QS(1001)|1001余额|12", sShown);

            // Row 1 is the unit-name column; a second click must not add a second combo box.
            ClickFormulaButton(grid, 1);
            ClickFormulaButton(grid, 1);
            Assert.Single(All<ComboBox>(c));
            // Index 1 clears the unit-name option, so the saved string below has no group for
            // column 1.
            All<ComboBox>(c)[0].SelectedIndex = 1;

            string sFormula, sDisp, sError;
            Assert.True(c.GetFormulaString(out sFormula, out sError), sError);
            Assert.True(c.GetFormulaDispString(out sDisp, out sError), sError);
            // Only column 3 remains, carrying the new ID 13 and the re-encoded formula.
            Assert.Equal("<3><13><" + Encode("QS(1002)") + ">", sFormula);
            Assert.Equal("[3~1002余额]", sDisp);

            // Reloaded, the cleared unit-name column stays cleared.
            c = Show(B64(sFormula) + "~FX_ERP|FXERPAIC~<Parameter/>~num~" + Columns + "~" + B64(sDisp) + "~");
            string sReloaded;
            Assert.True(c.GetFormulaString(out sReloaded, out sError), sError);
            Assert.Equal(sFormula, sReloaded);
        }

        /// <summary>A click on the button in the formula column of a row.</summary>
        private static void ClickFormulaButton(DataGridView grid, int iRow)
        {
            // OnCellContentClick is protected, so reflection raises the click on grid column 2 as
            // a real click would, without the grid being on screen.
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(2, iRow) });
        }

        [Fact]
        public void InitFrm_WithoutColumnTableFails()
        {
            string sError;
            // InitFrm fails both with an empty last argument and with an XML data set that has no
            // rows.
            Assert.False(new SetAddItemCommonFetchNew().InitFrm("", "num", "", "", "", "", out sError));
            Assert.False(new SetAddItemCommonFetchNew().InitFrm("", "num", "", "", "", "<NewDataSet/>", out sError));
        }
    }
}
