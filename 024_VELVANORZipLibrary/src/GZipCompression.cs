/*
 * Compresses byte arrays in memory with GZip, and carries text as UTF-8 bytes and compressed
 * output as Base64 strings. Every helper routes through Compress or Decompress, so
 * DeCompress_Base64 or DeCompress_Base64_ToByte reads back what Compress_Base64 produced.
 */
using System.Text;
using System;
using System.IO;
using System.IO.Compression;


namespace VELVANOR.ZipLibrary
{
    public abstract class GZipCompression
    {
        /// <summary>
        /// 压缩字符串,采用base64编码
        /// </summary>
        public static string Compress_Base64(string strInput)
        {
            return Convert.ToBase64String(Compress(Encoding.UTF8.GetBytes(strInput)));
        }
        /// <summary>
        /// 压缩byte数组，采用base64编码
        /// </summary>
        public static string Compress_Base64(byte[] strInput)
        {
            return Convert.ToBase64String(Compress(strInput));
        }
        /// <summary>
        /// 压缩
        /// </summary>
        /// <param name="buffer">需要压缩的数组</param>
        /// <returns>压缩后的数组</returns>
        public static byte[] Compress(byte[] buffer)
        {
            MemoryStream ms = new MemoryStream();
            using (GZipStream compressedzipStream = new GZipStream(ms, CompressionMode.Compress))
            {
                compressedzipStream.Write(buffer, 0, buffer.Length);
                // Closing the GZip stream writes its final block and trailer into ms; reading ms
                // before then would give incomplete data.
                compressedzipStream.Close();
            }
            ms.Flush();
            ms.Close();
            GC.Collect();
            // ToArray still returns the written bytes after the MemoryStream is closed.
            return ms.ToArray();
        }
        /// <summary>
        /// 解压缩
        /// </summary>
        public static string DeCompress_Base64(string strCompressed)
        {
            // The bytes are read as UTF-8, the same encoding that Compress_Base64(string) used.
            return Encoding.UTF8.GetString(Decompress(Convert.FromBase64String(strCompressed)));
        }
        /// <summary>
        /// 解压缩
        /// </summary>
        public static byte[] DeCompress_Base64_ToByte(string strCompressed)
        {
            return Decompress(Convert.FromBase64String(strCompressed));
        }
        /// <summary>
        /// 解压缩
        /// </summary>
        public static byte[] Decompress(byte[] gzBuffer)
        {

            
            MemoryStream msOut = new MemoryStream();
            using (GZipStream zipStream = new GZipStream(new MemoryStream(gzBuffer), CompressionMode.Decompress))
            {
                int c = -1;
                // ReadByte gives -1 only at the end of the data, and 0 to 255 otherwise, so the
                // cast to byte loses nothing.
                while ((c = zipStream.ReadByte()) != -1)
                {
                    msOut.WriteByte((byte)c);
                }
            }

            msOut.Flush();
            msOut.Close();
            GC.Collect();
            return msOut.ToArray();
        }

    }
}
