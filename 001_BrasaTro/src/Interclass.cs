/*
 * Two static connectivity checks: one asks WinINet whether Windows reports an internet connection,
 * the other pings a host once.
 */
using System.Runtime.InteropServices;
using System.Net.NetworkInformation;

namespace BrasaTro
{
    public class Interclass
    {
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int connectionDescription, int reservedValue);

        /// <summary>
        /// 方法功能说明：判断系统是否连接到互联网
        /// </summary>
        /// <returns></returns>
        public static bool IsInternetConnected()
        {
            int description = 0;
            // The connection flags are discarded; only the boolean result is used.
            bool isConnected = InternetGetConnectedState(out description, 0);
            return isConnected;
        }

        ///   <summary>      
        ///   判断指定地址是否能ping通      
        ///   </summary>      
        ///   <returns></returns>      
        public static bool IsPingStatus(string sIp)
        {

            Ping ping = new Ping();
            // Send throws instead of returning false for some failures, such as an unresolvable
            // host.
            PingReply PR = ping.Send(sIp);
            if (PR.Status == IPStatus.Success)
                return true;
            else return false;


        }
    }
}
