/*
 * Converts formula text to and from its stored form. UTF-8 bytes are Deflate-compressed, XOR-ed
 * with a repeating fixed key and Base64-encoded; decoding runs the same steps in reverse. XOR with
 * the same key undoes itself, so one helper serves both directions.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace PrileVex.Finance.Common
{
    /// <summary>
    /// 公式存储格式：UTF-8 文本压缩后与密钥异或，再转为 Base64。
    /// Base64 中没有公式串使用的分隔符（_ | &lt; &gt; ~ { } [ ]）。
    /// </summary>
    public class DecodeAndZipCtrl
    {
        private static readonly byte[] m_Key = Encoding.ASCII.GetBytes("FX_ERP_Client");

        /// <summary>
        /// 压缩、异或并编码
        /// </summary>
        public void CompressAndEnXor(string sText, out string sEncoded)
        {
            MemoryStream ms = new MemoryStream();
            // The DeflateStream must be disposed before ms.ToArray so that its last compressed
            // block is flushed into ms; reading earlier would give truncated data.
            using (DeflateStream zip = new DeflateStream(ms, CompressionMode.Compress))
            {
                byte[] bytes = Encoding.UTF8.GetBytes(sText);
                zip.Write(bytes, 0, bytes.Length);
            }
            sEncoded = Convert.ToBase64String(Xor(ms.ToArray()));
        }

        /// <summary>
        /// 解码、异或并解压，还原 CompressAndEnXor 的原文
        /// </summary>
        public void decodeAndZipData(string sEncoded, out string sText)
        {
            // Malformed Base64 throws FormatException, and bytes that are not valid Deflate data
            // throw while being read; neither is caught here.
            byte[] bytes = Xor(Convert.FromBase64String(sEncoded));
            using (StreamReader r = new StreamReader(new DeflateStream(new MemoryStream(bytes), CompressionMode.Decompress), Encoding.UTF8))
            {
                sText = r.ReadToEnd();
            }
        }

        /// <summary>
        /// Changes the array in place and returns it. With an n-byte key, data byte n uses key byte
        /// 0 again.
        /// </summary>
        private static byte[] Xor(byte[] bytes)
        {
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] ^= m_Key[i % m_Key.Length];
            }
            return bytes;
        }
    }
}
