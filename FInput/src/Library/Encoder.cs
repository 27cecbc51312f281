/*
 * Scrambles ASCII text byte by byte by XOR with a fixed key; XOR applied twice restores each byte,
 * so Decode undoes Encode.
 */
using System;
using System.Text;

namespace F.Input.Library
{
    /// <summary>
    /// 编解码器
    /// </summary>
    public class Encoder
    {
        private static Encoder mEncoder;
        private int key = 12345;
        //编码（加密）
        public byte[] Encode(String text)
        {
            byte[] b = Encoding.ASCII.GetBytes(text);
            int l = b.Length;
            for (int i = 0; i < l; i++)
            {
                // The cast keeps only the low eight bits, so only the key's low byte changes the
                // output.
                b[i] = (byte)(b[i] ^ key);
            }
            return b;
        }
        //解码（解密）
        public String Decode(byte[] b)
        {
            int l = b.Length;
            for (int i = 0; i < l; i++)
            {
                // Alters the caller's array in place before converting it.
                b[i] = (byte)(b[i] ^ key);
            }
            return Encoding.ASCII.GetString(b);
        }
        public static Encoder GetEncoder()
        {
            if (mEncoder == null)
            {
                mEncoder = new Encoder();
            }
            return mEncoder;
        }
    }
}
