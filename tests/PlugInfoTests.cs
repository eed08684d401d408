/*
 * Checks the client plug-in info object against fixed expected answers and against a live
 * PostgreSQL server. Name lookups and the formula methods run in memory. The data-source tests
 * first build a fresh database through CreateAccountDatabase, then call TestDataSrc directly or
 * through StatementHost.exe. Every database test drops and recreates the same database, so the
 * assembly attribute turns off parallel test runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Npgsql;
using PrileVex.Finance.Statement.PlugInterface.StatementClient;
using PrileVex.Finance.Statement.WinFormServer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StatementClient.Tests
{
    public class PlugInfoTests
    {
        /// <summary>The PostgreSQL server the tests use; README names the variable.</summary>
        private static readonly string s_Server = Environment.GetEnvironmentVariable("STATEMENT_TEST_DB")
            ?? "Host=127.0.0.1;Port=5432;Username=postgres;Database=postgres";

        /// <summary>
        /// xUnit makes a new class instance for each test, so every test gets its own info object.
        /// </summary>
        private readonly IIClientPlugInfo m_Info = new TPlugClientInfo();

        [Fact]
        public void GetPlugNameFromPlugs_FindsEachGroupAndRejectsUnknown()
        {
            Assert.Equal("恒信财务管理新纪元2.1数据源", m_Info.GetPlugName());
            Assert.Equal("预算编制取数", m_Info.GetPlugNameFromPlugs("FX_ERP|FXERPYS"));
            Assert.Equal("输入条件过滤窗口", m_Info.GetPlugNameFromPlugs("FX_ERP|CHGINP"));
            Assert.Equal("子表管理对象取数", m_Info.GetPlugNameFromPlugs("FX_ERP|STERPGLDX"));
            Assert.Equal("表纬度取数设置", m_Info.GetPlugNameFromPlugs("FX_ERP|FXQSSET"));
            Assert.Equal("多汇总统计项", m_Info.GetPlugNameFromPlugs("FX_ERP|FXQSDJHZMULTI11"));
            Assert.Equal("附加项目预算执行取数", m_Info.GetPlugNameFromPlugs("FX_ERP|FXERPAIYSZXQS"));
            Assert.Equal("报表取数", m_Info.GetPlugNameFromPlugs("FX_ERP|FXERPAIC"));
            // A lower-cased key and a null key both give an empty string, not an exception.
            Assert.Equal("", m_Info.GetPlugNameFromPlugs("fx_erp|fxerpzh"));
            Assert.Equal("", m_Info.GetPlugNameFromPlugs(null));
        }

        [Fact]
        public void FormulaAnswers_AreTheFixedOnes()
        {
            string sFormula = "F", sDisp = "D", sLogs, sAccount, sCode, sError;
            object oValue = "V";
            // FXERPZH matches no plug-in, so each formula call reports failure.
            Assert.False(m_Info.GetEditFetchFormula("FX_ERP|FXERPZH", DateTime.Now, ref sFormula, out sLogs));
            Assert.Equal("获取公式错误，没有找到对应的插件！", sLogs);
            Assert.False(m_Info.GetFetchFormula("FX_ERP|FXERPZH", DateTime.Now, ref sFormula, out sLogs, out sDisp));
            Assert.Equal("", sDisp);
            Assert.False(m_Info.ModFetchFormula("FX_ERP|FXERPZH", "", "a", "b", ref sFormula, ref sDisp, out sLogs));
            Assert.Equal("替换公式错误，没有找到对应的插件！", sLogs);
            // A failed replace leaves the ref formula as it was.
            Assert.Equal("F", sFormula);
            // GetPlugInfoList is reached by casting to IISMClientPlugInfoInterface, which the info
            // object also implements.
            Assert.False(((IISMClientPlugInfoInterface)m_Info).GetPlugInfoList("FX_ERP|FXERPZH", "", ref oValue, out sError));
            Assert.Equal("V", oValue);
            string sSrc = "S", sName = "N";
            // The setup and account calls succeed without doing any work, and return empty
            // outputs.
            Assert.True(m_Info.ShowSetDataSource(ref sSrc, ref sName));
            Assert.True(m_Info.GetAccountInfo("S", out sAccount, out sCode, out sError));
            Assert.Equal("", sAccount + sCode + sError);
        }

        [Fact]
        public void TestDataSrc_FindsTheAccountSetInTheDatabase()
        {
            string sDataSource = CreateAccountDatabase("DEMO", "其他账套");
            string sError;

            // The name is matched after trimming and ignoring case, so "  demo " finds the row
            // stored as "DEMO".
            Assert.True(m_Info.TestDataSrc(sDataSource, "  demo ", out sError), sError);

            // A missing account set gives an error message that quotes the requested name.
            Assert.False(m_Info.TestDataSrc(sDataSource, "缺少", out sError));
            Assert.Equal("没有找到默认的账套『缺少』", sError);

            // Port 1 makes the connection fail, so the error must be the connection error and not
            // the missing-account message.
            Assert.False(m_Info.TestDataSrc("Host=127.0.0.1;Port=1;Username=postgres", "DEMO", out sError));
            Assert.False(string.IsNullOrEmpty(sError));
            Assert.DoesNotContain("账套", sError);
        }

        [Fact]
        public void StatementHost_DataSourceCommandPrintsTheAnswer()
        {
            // Runs the host executable under mono from the test output folder and reads its UTF-8
            // standard output.
            string sDataSource = CreateAccountDatabase("DEMO");
            ProcessStartInfo start = new ProcessStartInfo("mono");
            start.Arguments = "StatementHost.exe --data-source \"" + sDataSource + "\" DEMO";
            start.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.StandardOutputEncoding = Encoding.UTF8;
            using (Process host = Process.Start(start))
            {
                // Output is read to the end before WaitForExit, so a full pipe cannot stall the
                // child process.
                Assert.Equal("数据源可用", host.StandardOutput.ReadToEnd().Trim());
                host.WaitForExit();
                Assert.Equal(0, host.ExitCode);
            }
        }

        /// <summary>A fresh database with the shipped ACCOUNT schema and the given account sets.</summary>
        private static string CreateAccountDatabase(params string[] saNames)
        {
            // The name is fixed, so each call replaces the database left by the previous test.
            const string sDatabase = "statement_client_test";
            using (NpgsqlConnection conn = new NpgsqlConnection(s_Server))
            {
                conn.Open();
                // These statements run on the server's default database, because PostgreSQL will
                // not drop a database that the current session is connected to.
                new NpgsqlCommand("DROP DATABASE IF EXISTS " + sDatabase, conn).ExecuteNonQuery();
                new NpgsqlCommand("CREATE DATABASE " + sDatabase, conn).ExecuteNonQuery();
            }
            // Pooling is off so that no idle pooled connection stays open and blocks the next DROP
            // DATABASE.
            NpgsqlConnectionStringBuilder csb = new NpgsqlConnectionStringBuilder(s_Server) { Database = sDatabase, Pooling = false };
            using (NpgsqlConnection conn = new NpgsqlConnection(csb.ConnectionString))
            {
                conn.Open();
                // The shipped schema script, from the PrileVex/FXERPClient folder under the output
                // directory, runs as a single command.
                new NpgsqlCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrileVex", "FXERPClient", "ACCOUNT.sql")), conn).ExecuteNonQuery();
                foreach (string sName in saNames)
                {
                    NpgsqlCommand insert = new NpgsqlCommand("INSERT INTO ACCOUNT (ZTMC) VALUES (@name)", conn);
                    insert.Parameters.AddWithValue("name", sName);
                    insert.ExecuteNonQuery();
                }
            }
            // Returns a connection string that points at the new database with pooling off.
            return csb.ConnectionString;
        }
    }
}
