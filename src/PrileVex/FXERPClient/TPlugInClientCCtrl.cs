/*
 * Reads the result of a PostgreSQL query into a named DataSet table through Npgsql, using the data
 * source string as the connection string.
 */
using System;
using System.Data;
using Npgsql;

namespace PrileVex.FXERPClient
{
    /// <summary>
    /// 客户端数据访问：从数据源（Npgsql 连接串）指定的 PostgreSQL 库取数
    /// </summary>
    public class TPlugInClientCCtrl
    {
        /// <summary>
        /// 把查询结果读到 ds 中名为 sTableName 的表；sSql 为空时读取该表的全部行。
        /// 连接或查询失败时返回 false，sError 为驱动的信息。
        /// </summary>
        public bool GetData(string sSql, string sTableName, string DataBaseSrc, ref DataSet ds, ref string sError)
        {
            // Only the exact empty string selects the whole table; null or whitespace is not
            // treated this way. The table name goes into the SQL as written.
            if (sSql == "")
            {
                sSql = "SELECT * FROM " + sTableName;
            }
            try
            {
                // The data adapter opens and closes the connection itself around Fill, so there is
                // no explicit Open. The using blocks dispose both objects even when Fill throws.
                using (NpgsqlConnection conn = new NpgsqlConnection(DataBaseSrc))
                using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(sSql, conn))
                {
                    // Fill adds rows to an existing table of that name rather than replacing it,
                    // so reusing ds across calls accumulates rows.
                    da.Fill(ds, sTableName);
                }
                return true;
            }
            catch (Exception e)
            {
                // sError is written only on failure, so after a success it keeps whatever the
                // caller passed in.
                sError = e.Message;
                return false;
            }
        }
    }
}
