// Stands in for the licence server that the ini's [AppServer] names (not to be had). Own code written
// from the client side (ReaderSocket.cs: the long connection, socketappbas.cs: the one-shot query).
// It accepts the connection, reads the client's greeting "REP" + version + network card address +
// reply key (16 hex) + CRC16 (4 hex) + "*" (encrypted with the project's Encryptclass), and answers
// with a short "RES" frame encrypted under the reply key whose test status is "00": the client takes
// it as "no licence" and runs in its own unlicensed mode. It never sends a frame that grants a
// licence (the short form cannot carry one: the client forces its dog status to "00").
// Usage: mono licserver.exe <port>   (listens on 127.0.0.1 only)
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using BrasaTro;

namespace licserver
{
    internal static class Program
    {
        private static int clients;

        private static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: licserver <port>");
                return 2;
            }
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Log("listening on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Thread t = new Thread(() => Serve(client));
                t.IsBackground = true;
                t.Start();
            }
        }

        private static void Serve(TcpClient client)
        {
            string peer = client.Client.RemoteEndPoint.ToString();
            Interlocked.Increment(ref clients);
            Log(peer + " connected");
            try
            {
                NetworkStream stream = client.GetStream();
                StringBuilder pending = new StringBuilder();
                byte[] buf = new byte[4096];
                int n;
                while ((n = stream.Read(buf, 0, buf.Length)) > 0)
                {
                    pending.Append(Encoding.ASCII.GetString(buf, 0, n).TrimEnd('\0'));
                    // A frame is whole when its hex text decrypts to a text ending with "*".
                    string plain = Encryptclass.Decrypt(pending.ToString());
                    if (!plain.EndsWith("*")) continue;
                    pending.Clear();
                    string reply = Answer(plain, peer);
                    if (reply == null) break;
                    byte[] bytes = Encoding.ASCII.GetBytes(reply);
                    stream.Write(bytes, 0, bytes.Length);
                }
            }
            catch (Exception e)
            {
                Log(peer + " " + e.Message);
            }
            finally
            {
                Interlocked.Decrement(ref clients);
                client.Close();
                Log(peer + " closed");
            }
        }

        /// <summary>The encrypted reply to one greeting, or null to hang up on a frame that is not one.</summary>
        private static string Answer(string plain, string peer)
        {
            // "REP" + 2-digit version + address + key (16) + CRC (4) + "*"
            if (!plain.StartsWith("REP") || plain.Length < 3 + 2 + 16 + 4 + 1)
            {
                Log(peer + " not a greeting: " + plain.Substring(0, Math.Min(3, plain.Length)));
                return null;
            }
            string body = plain.Substring(0, plain.Length - 5);
            string crc = plain.Substring(plain.Length - 5, 4);
            if (Basicfs.ToHexString(Crc16(Encoding.ASCII.GetBytes(body))) != crc)
            {
                Log(peer + " bad CRC");
                return null;
            }
            string version = plain.Substring(3, 2);
            string key = body.Substring(body.Length - 16);
            string address = body.Substring(5, body.Length - 5 - 16);

            // Short form: "RES", start time (14), client max (2), clients now (2), test status (2),
            // 2 unused, days left (2), licence date (8), expiry (8), dongle id (20). Test status "00"
            // and no dongle: not licensed.
            string res = "RES" + DateTime.Now.ToString("yyyyMMddHHmmss") + "00"
                + Math.Min(99, clients).ToString("00") + "00" + "00" + "00"
                + "00000000" + "00000000" + new string('0', 20);
            Log(string.Format("{0} REP{1} from {2}: licence refused (RES, test status 00)", peer, version, address));
            return Encryptclass.Encrypt(res, key);
        }

        // The client's CRC16 (socketappbas.CRC16_C): high byte first.
        private static byte[] Crc16(byte[] data)
        {
            byte lo = 0xff, hi = 0xff;
            foreach (byte b in data)
            {
                lo ^= b;
                for (int i = 0; i <= 7; i++)
                {
                    byte h = hi, l = lo;
                    hi >>= 1;
                    lo >>= 1;
                    if ((h & 1) == 1) lo |= 0x80;
                    if ((l & 1) == 1)
                    {
                        hi ^= 0xA0;
                        lo ^= 0x01;
                    }
                }
            }
            return new byte[] { hi, lo };
        }

        private static void Log(string msg)
        {
            Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + msg);
        }
    }
}
