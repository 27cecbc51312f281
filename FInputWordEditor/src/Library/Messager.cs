using System.Net.Sockets;
using System.Text;

namespace F.Input.WordEditor.Library
{
    /// <summary>
    /// Tells the running input method about new dictionary lines, as one UDP datagram to a fixed
    /// local port. No answer is awaited, and nothing needs to listen.
    /// </summary>
    public static class Messager
    {
        public const int Port = 19527;

        public static void Send(string text)
        {
            byte[] data = Encoding.Default.GetBytes(text);
            using (UdpClient client = new UdpClient())
            {
                client.Send(data, data.Length, "127.0.0.1", Port);
            }
        }
    }
}
