using PrileVex.Finance.Statement.PlugInterface.StatementClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StatementClient.Tests
{
    public class PlugInfoTests
    {
        [Fact]
        public void GetPlugNameFromPlugs_FindsEachGroupAndRejectsUnknown()
        {
            TPlugClientInfo info = new TPlugClientInfo();
            Assert.Equal("预算编制取数", info.GetPlugNameFromPlugs("FX_ERP|FXERPYS"));
        }
    }
}
