/*
 * XORs each byte of a string's Encoding.Default form with a fixed key and reverses that step, and
 * GetEncoder hands out one shared instance.
 */
using System.Text;

namespace F.Input.WordEditor.Library
{
    public class Encoder
    {
        private int key = 123;
        private static Encoder mEncoder;

        public byte[] Encode(string text)
        {
            byte[] data = Encoding.Default.GetBytes(text);
            int len = data.Length;
            for (int i = 0; i < len; i++)
            {
                data[i] = (byte)(data[i] ^ key);
            }
            return data; 
        }

        public string Decode(byte[] b)
        {
            int len = b.Length;
            for (int i = 0; i < len; i++)
            {
                // XOR with the same key is its own inverse, so this undoes Encode; the caller's
                // array is overwritten in place rather than copied.
                b[i] = (byte)(b[i] ^ key);
            }
            return Encoding.Default.GetString(b);
        }

        /// <summary>
        /// Builds the shared instance on the first call; every later call returns that same object.
        /// </summary>
        public static Encoder GetEncoder()
        {
            if (Encoder.mEncoder == null)
            {
                Encoder.mEncoder = new Encoder();
            }
            return Encoder.mEncoder;
        }
    }
}
