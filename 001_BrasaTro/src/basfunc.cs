/*
 * Static helpers convert byte arrays to upper-case hex text and back, compute an additive
 * checksum, an XOR check and a 16-bit CRC over byte frames, build zero-padded date/time strings,
 * and run DES over hex-encoded data. The hex helpers are layered: fsLen pads each byte's hex to
 * two characters, ChangeByte and GetBytes parse character pairs into bytes, and xstoint maps
 * single digits for the integer converters. The DES methods take and return hex text through
 * GetBytes and hex formatting. The only static state is the read-only hexDigits table, so the
 * methods need no call order; printfeerec is a separate plain record for printed fee lines.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using DevComponents.DotNetBar;
using System.IO;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data;
using System.Windows.Forms;


namespace BrasaTro
{
    public class basfunc 
    {
        public basfunc()
        {
        }

        /// <summary>
        /// Keeps a 16-bit register as CRC_Hi:CRC_Lo, starting at 0xFFFF. It is returned as {Hi,
        /// Lo}, and empty input returns {0xFF, 0xFF}.
        /// </summary>
        public static byte[] CRC16_C(byte[] data)
        {
            byte CRC_Hi = 0xFF;
            byte CRC_Lo = 0xFF;
            byte XMODE = 0x01;    //反射模式
            byte POLYY = 0xA0;    //正多项式
            byte olddi;
            byte oldcd;
            byte[] chuan = data;
            int i, j;
            for (i = 0; i < chuan.Length; i++)
            {
                // Each input byte is XORed into the low half of the register before its eight
                // shift rounds.
                CRC_Lo = (byte)(CRC_Lo ^ chuan[i]);
                for (j = 0; j <= 7; j++)
                {
                    olddi = CRC_Hi;
                    oldcd = CRC_Lo;
                    // The next four statements shift the whole 16-bit register right by one: Hi's
                    // old bit 0 moves into Lo's bit 7.
                    CRC_Hi = (byte)(CRC_Hi >> 1);
                    CRC_Lo = (byte)(CRC_Lo >> 1);
                    if ((olddi & 0x01) == 0x01)
                    {
                        CRC_Lo = (byte)(CRC_Lo | 0x80);
                    }
                    // If the bit shifted out of Lo was 1, the register is XORed with 0xA0 in the
                    // high byte and 0x01 in the low byte.
                    if ((oldcd & 0x01) == 0x01)
                    {
                        CRC_Hi = (byte)(CRC_Hi ^ POLYY);
                        CRC_Lo = (byte)(CRC_Lo ^ XMODE);
                    }
                }
            }
            return new byte[] { CRC_Hi, CRC_Lo };
        
        }


        #region 字符拼接
        #region 默认大小写
        /// <summary>
        /// Builds one "table.column AS alias," item for a SELECT list. The Last variant ends the
        /// final item with a space instead of a comma, so the list has no trailing comma.
        /// </summary>
        public static String sAddSelectText(String sTable, String sColumnName, String sDataName)
        {
            return sTable + "." + sColumnName + " AS " + sDataName + ",";
        }
        public static String sAddSelectTextLast(String sTable, String sColumnName, String sDataName)
        {

            return sTable + "." + sColumnName + " AS " + sDataName + " ";
        }
        #endregion
        #endregion

        #region 发送命令

        #region 字节数组add

        /// <summary>
        /// Fills the second-to-last byte, in place, with the sum of all bytes before it, wrapping
        /// modulo 256; the last byte is left as is. For example, 10 20 F0 ?? ?? sums to 0x120 and
        /// stores 0x20. Arrays shorter than 2 throw on the index.
        /// </summary>
        public static byte[] bsCheckSum(ref byte[] bs)
        {
            int nMax;
            nMax = bs.Length;
            Byte CrcByte = 0x00;
            for (int i = 0; i < nMax - 2; i++)
            {
                CrcByte += bs[i];
            }
            bs[nMax - 2] = CrcByte;
            return bs;
        }
        /// <summary>
        /// Checks a frame by the same rule bsCheckSum writes. Null or frames under 3 bytes are
        /// rejected instead of throwing.
        /// </summary>
        public static bool IsCheckSum(byte[] bs)
        {
            if (bs == null) return false;
            if (bs.Length < 3) return false;
            int nMax;
            nMax = bs.Length ;
            Byte CrcByte = 0x00;
            for (int i = 0; i < nMax - 2; i++)
            {
                CrcByte += bs[i];
            }
            if (bs[nMax - 2] == CrcByte)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        
        #endregion

        #endregion

        #region Byte to HexString

        /// <summary>
        /// Lookup table indexed by a nibble value 0–15, giving upper-case hex digits.
        /// </summary>
        private static char[] hexDigits =
    {
        '0', '1', '2', '3', '4', '5', '6', '7',
        '8', '9', 'A', 'B', 'C', 'D', 'E', 'F'
    };

        public static string ToHexString(byte[] bytes) // 0xae00cf => "AE00CF"
        {
            char[] chars = new char[bytes.Length * 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                int b = bytes[i];
                // The high nibble goes first, so each byte becomes two characters in reading
                // order.
                chars[i * 2] = hexDigits[b >> 4];
                chars[i * 2 + 1] = hexDigits[b & 0xF ];
            }
            return new string(chars);
        }
        #endregion

        #region 获取当前时间



        /// <summary>
        /// Returns the current local time as "yyyy-MM-dd HH:mm:ss". Every part is left-padded with
        /// zeros by fsLen, e.g. month 3 becomes "03".
        /// </summary>
        public static string GetTimeString() //格式化时间
        {
             return fsLen(4, "0", System.DateTime.Now.Year.ToString()) + "-" + fsLen(2, "0", System.DateTime.Now.Month.ToString()) + "-" + fsLen(2, "0", System.DateTime.Now.Day.ToString()) + " " + fsLen(2, "0", System.DateTime.Now.Hour.ToString()) + ":" + fsLen(2, "0", System.DateTime.Now.Minute.ToString()) + ":" + fsLen(2, "0", System.DateTime.Now.Second.ToString());
        }

        /// <summary>
        /// Same layout plus ":" and a three-digit millisecond, e.g. 7 ms becomes "007".
        /// </summary>
        public static string GetTimeStrings() //格式化时间
        {
             return fsLen(4, "0", System.DateTime.Now.Year.ToString()) + "-" + fsLen(2, "0", System.DateTime.Now.Month.ToString()) + "-" + fsLen(2, "0", System.DateTime.Now.Day.ToString()) + " " + fsLen(2, "0", System.DateTime.Now.Hour.ToString()) + ":" + fsLen(2, "0", System.DateTime.Now.Minute.ToString()) + ":" + fsLen(2, "0", System.DateTime.Now.Second.ToString()) + ":" + fsLen(3, "0", System.DateTime.Now.Millisecond.ToString());
        }
 
        /// <summary>
        /// Returns only the date with no separators, as "yyyyMMdd".
        /// </summary>
        public static string GetDateStrings() //格式化时间
        {
            return fsLen(4, "0", System.DateTime.Now.Year.ToString()) + fsLen(2, "0", System.DateTime.Now.Month.ToString()) + fsLen(2, "0", System.DateTime.Now.Day.ToString());
        }
        /// <summary>
        /// Same format as the parameterless GetTimeString, taken from the given value instead of
        /// the clock.
        /// </summary>
        public static string GetTimeString(DateTime dt)
        {
            return fsLen(4, "0", dt.Year.ToString()) + "-" + fsLen(2, "0", dt.Month.ToString()) + "-" + fsLen(2, "0", dt.Day.ToString()) + " " + fsLen(2, "0", dt.Hour.ToString()) + ":" + fsLen(2, "0", dt.Minute.ToString()) + ":" + fsLen(2, "0", dt.Second.ToString());
        }
        #endregion

        #region 字节数组转数字型hexstring

        public static string bytestostring(byte[] bytestr)
        {
            StringBuilder rs = new StringBuilder();
            for (int i = 0; i < bytestr.Length; i++)
            {
                // ToString("X") gives a single digit for values below 0x10, so fsLen pads it: 0x0A
                // becomes "0A".
                rs.Append(fsLen(2, "0", bytestr[i].ToString("X")));
            }
            return rs.ToString();
        }

        #endregion

        #region 字节大小端转换
        /// <summary>
        /// Reverses the order of two-character groups, e.g. "12345678" becomes "78563412". An
        /// odd-length input returns an empty string.
        /// </summary>
        public static string diandaostring(string rstr)
        {
            int i = rstr.Length % 2;
            if (i != 0) return "";
            int iCount = rstr.Length / 2;
            StringBuilder rs = new StringBuilder();
            for (int j = 0; j < iCount; j++)
            {
                rs.Append(rstr.Substring(2 * (iCount - j - 1), 2));
            }
            return rs.ToString();
        }
        /// <summary>
        /// 包含"AF"这样的字符串转换
        /// </summary>
        /// <param name="bytestr"></param>
        /// <returns></returns>
        public static byte[] GetBytes(string bytestr)
        {
            // Integer division drops a trailing odd character, so "ABC" yields one byte, 0xAB.
            int iLen = bytestr.Length/2;
            byte[] rb = new byte[iLen];
            for (int i = 0; i < iLen; i++)
            {
                rb[i] = ChangeByte(bytestr.Substring(2 * i, 2));

            }
            return rb;
        }
        /// <summary>
        /// Reads the first two characters as high and low hex digits: "AF" gives 10*16+15 = 175.
        /// Digits 0–9 go through Convert.ToByte, so any other character throws a FormatException.
        /// </summary>
        public static byte ChangeByte(string tempstr)
        {
            byte bs1 = 0;
            byte bs2 = 0;
            string str1 = tempstr.Substring(0, 1);
            string str2 = tempstr.Substring(1, 1);
            if (str1 == "A" || str1 == "a")
            {
                bs1 = 10;
            }
            else if (str1 == "B" || str1 == "b")
            {
                bs1 = 11;
            }
            else if (str1 == "C" || str1 == "c")
            {
                bs1 = 12;
            }
            else if (str1 == "D" || str1 == "d")
            {
                bs1 = 13;
            }
            else if (str1 == "E" || str1 == "e")
            {
                bs1 = 14;
            }
            else if (str1 == "F" || str1 == "f")
            {
                bs1 = 15;
            }
            else
            {
                bs1 = Convert.ToByte(str1);
            }
            if (str2 == "A" || str2 == "a")
            {
                bs2 = 10;
            }
            else if (str2 == "B" || str2 == "b")
            {
                bs2 = 11;
            }
            else if (str2 == "C" || str2 == "c")
            {
                bs2 = 12;
            }
            else if (str2 == "D" || str2 == "d")
            {
                bs2 = 13;
            }
            else if (str2 == "E" || str2 == "e")
            {
                bs2 = 14;
            }
            else if (str2 == "F" || str2 == "f")
            {
                bs2 = 15;
            }
            else
            {
                bs2 = Convert.ToByte(str2);
            }
            return (byte)(bs1 * 0x10 + bs2);
        }
        #endregion

        #region 字节数组转数字型hexstring(字节间有空格)
        public static string bytestostringwithblank(byte[] bytestr)
        {
            StringBuilder rs = new StringBuilder();
            for (int i = 0; i < bytestr.Length; i++)
            {
                // Every byte, including the last, is followed by a space, e.g. {0x01, 0xFF}
                // becomes "01 FF ".
                rs.Append(fsLen(2, "0", bytestr[i].ToString("X")) + " ");
            }
            return rs.ToString();
        }
        #endregion

        #region 字节数组转10进制int
        /// <summary>
        /// Reads the bytes as one big-endian number by going through hex text: {0x01, 0x02} becomes
        /// "0102", then 1*256 + 2 = 258. An empty array gives 0.
        /// </summary>
        public static int bytestoint(byte[] bts)
        {
            int ii = 0;
            string rstr = bytestostring(bts);
            for (int i = 0; i < rstr.Length; i++)
            {
                ii += (int)(xstoint(rstr.Substring(i, 1)) * (int)Math.Pow(16.0, rstr.Length - i - 1));
            }
            return ii;
        }
        #endregion
        #region 16进制转10进制
        /// <summary>
        /// Sums each hex digit times 16 to the power of its distance from the right end, e.g. "1F"
        /// gives 1*16 + 15 = 31. Characters that are not hex count as 0 through xstoint.
        /// </summary>
        public static int hexstoint(string ss)
        {
            int ii = 0;
            string rstr = ss;
            for (int i = 0; i < rstr.Length; i++)
            {
                ii += (int)(xstoint(rstr.Substring(i, 1)) * (int)Math.Pow(16.0, rstr.Length - i - 1));
            }
            return ii;
        }
        #endregion
        #region 和校验
        /// <summary>
        /// Adds every byte in an int and keeps the low 8 bits, e.g. {0xFF, 0x02} sums to 0x101 and
        /// returns 0x01.
        /// </summary>
        public static byte CheckSum(byte[] bs)
        {
            int ibs = 0;
            for (int i = 0; i < bs.Length; i++)
            {
                ibs += bs[i];
            }
            return (byte)ibs;
        }
        #endregion

        #region 异或校验 最后一位为校验字节
        /// <summary>
        /// XORs every byte except the last and compares the result with the last byte: {0x01, 0x02,
        /// 0x03} passes because 1^2 = 3. A one-byte array always passes, and an empty array throws
        /// on bs[0].
        /// </summary>
        public static bool CheckSumWithXOR(byte[] bs)
        {
            byte iAdd = bs[0];
            for (int i = 1; i < bs.Length - 1; i++)
            {
                iAdd ^= bs[i];
            }
            if (iAdd == bs[bs.Length - 1])
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        #endregion

        #region xstr转int
        /// <summary>
        /// Maps one hex character in either case to its value. Anything else, including empty or
        /// longer strings, returns 0. The double return type lets callers multiply it directly by
        /// Math.Pow.
        /// </summary>
        public static double xstoint(string ax)
        {
            if (ax == "0")
            {
                return 0;
            }
            else if (ax == "1")
            {
                return 1;
            }
            else if (ax == "2")
            {
                return 2;
            }
            else if (ax == "3")
            {
                return 3;
            }
            else if (ax == "4")
            {
                return 4;
            }
            else if (ax == "5")
            {
                return 5;
            }
            else if (ax == "6")
            {
                return 6;
            }
            else if (ax == "7")
            {
                return 7;
            }
            else if (ax == "8")
            {
                return 8;
            }
            else if (ax == "9")
            {
                return 9;
            }
            else if (ax == "A" || ax == "a")
            {
                return 10;
            }
            else if (ax == "B" || ax == "b")
            {
                return 11;
            }
            else if (ax == "C" || ax == "c")
            {
                return 12;
            }
            else if (ax == "D" || ax == "d")
            {
                return 13;
            }
            else if (ax == "E" || ax == "e")
            {
                return 14;
            }
            else if (ax == "F" || ax == "f")
            {
                return 15;
            }
            else
            {
                return 0;
            }
        }
        #endregion

        #region Getstr
        /// <summary>
        /// Gives the 4-bit binary text of one upper-case hex digit; lower-case or other input
        /// returns "0000".
        /// </summary>
        public static string GetBitString(string sk)
        {
            if (sk == "0") return "0000";
            else if (sk == "1") return "0001";
            else if (sk == "2") return "0010";
            else if (sk == "3") return "0011";
            else if (sk == "4") return "0100";
            else if (sk == "5") return "0101";
            else if (sk == "6") return "0110";
            else if (sk == "7") return "0111";
            else if (sk == "8") return "1000";
            else if (sk == "9") return "1001";
            else if (sk == "A") return "1010";
            else if (sk == "B") return "1011";
            else if (sk == "C") return "1100";
            else if (sk == "D") return "1101";
            else if (sk == "E") return "1110";
            else if (sk == "F") return "1111";
            else return "0000";

        }
        /// <summary>
        /// Reverse of GetBitString: exactly four binary characters give one upper-case hex digit,
        /// and any other input gives "0".
        /// </summary>
        public static string GetHexString(string sk)
        {
            if (sk == "0000") return "0";
            else if (sk == "0001") return "1";
            else if (sk == "0010") return "2";
            else if (sk == "0011") return "3";
            else if (sk == "0100") return "4";
            else if (sk == "0101") return "5";
            else if (sk == "0110") return "6";
            else if (sk == "0111") return "7";
            else if (sk == "1000") return "8";
            else if (sk == "1001") return "9";
            else if (sk == "1010") return "A";
            else if (sk == "1011") return "B";
            else if (sk == "1100") return "C";
            else if (sk == "1101") return "D";
            else if (sk == "1110") return "E";
            else if (sk == "1111") return "F";
            else return "0";
        }
        #endregion

        /// <summary>
        /// Left-pads tmpstr with jiachar up to len, or keeps only its first len characters when it
        /// is already long enough. For example fsLen(2,"0","7") gives "07" and fsLen(2,"0","123")
        /// gives "12". A multi-character jiachar is added once per missing character.
        /// </summary>
        public static string fsLen(int len, string jiachar, string tmpstr)
        {
            if (tmpstr.Length >= len)
            {
              return tmpstr.Substring(0,len);
            }
            else
            {
                string strret = "";
                for (int i = 0; i < len - tmpstr.Length; i++)
                {
                    strret = jiachar + strret;
                }
                return strret + tmpstr;
            }
        }

        /// <summary>
        /// Same as fsLen, but the padding goes on the right: fsLenLast(4,"0","12") gives "1200".
        /// </summary>
        public static string fsLenLast(int len, string jiachar, string tmpstr)
        {
            if (tmpstr.Length >= len)
            {
                return tmpstr.Substring(0, len);
            }
            else
            {
                string strret = "";
                for (int i = 0; i < len - tmpstr.Length; i++)
                {
                    strret = strret + jiachar;
                }
                return tmpstr + strret;
            }
        }


        #region 重载字节长度 GetLength    V1.0.3
        /// <summary>
        /// 重载取得指定字符串的字节长度
        /// </summary>


        /// <param name="sText">指定判断的字符串</param>
        /// <returns>指定判断的字符串的字节长度</returns>
        public static int GetLength(string sText)
        {
            if (sText == "") return 0;
            // Counts UTF-16 bytes, two per character (four for a surrogate pair), so "abc" gives
            // 6.
            return System.Text.Encoding.Unicode.GetBytes(sText).Length;
        }
        #endregion


        #region 反置 NotData 0=F 1=E 2=D 3=C 4=B 5=A 6=9 7=8 8=7 9=6 A=5 B=4 C=3 D=2 E=1 F=0
        /// <summary>
        /// Replaces each hex digit d with 15-d, which is a bitwise NOT of the hex text: "0A"
        /// becomes "F5". Output is upper case, and characters that are not hex become "0".
        /// </summary>
        public static String NotData(String sData)
        {
            string strrt = "";
            for (int i = 0; i < sData.Length; i++)
            {
                strrt += sNot(sData.Substring(i, 1));

            }
            return strrt;
        }
        public static String sNot(String sData)
        {
            if (sData == "0")
            {
                return "F";
            }
            else if (sData == "1")
            {
                return "E";
            }
            else if (sData == "2")
            {
                return "D";
            }
            else if (sData == "3")
            {
                return "C";
            }
            else if (sData == "4")
            {
                return "B";
            }
            else if (sData == "5")
            {
                return "A";
            }
            else if (sData == "6")
            {
                return "9";
            }
            else if (sData == "7")
            {
                return "8";
            }
            else if (sData == "8")
            {
                return "7";
            }
            else if (sData == "9")
            {
                return "6";
            }
            else if (sData == "A" || sData == "a")
            {
                return "5";
            }
            else if (sData == "B" || sData == "b")
            {
                return "4";
            }
            else if (sData == "C" || sData == "c")
            {
                return "3";
            }
            else if (sData == "D" || sData == "d")
            {
                return "2";
            }
            else if (sData == "E" || sData == "e")
            {
                return "1";
            }
            else if (sData == "F" || sData == "f")
            {
                return "0";
            }
            else
            {
                return "0";
            }

        }
        #endregion

        #region 将stochange以2个字符为单位用空格隔开
        /// <summary>
        /// Splits even-length text into two-character groups, each followed by a space: "A1B2"
        /// becomes "A1 B2 ". Odd-length input is returned unchanged.
        /// </summary>
        public static string schangebyteswithblank(string stochange)
        {
            string rss="";
            int ileng = stochange.Length / 2;
            if (stochange.Length % 2 != 0) return stochange;
            for (int i = 0; i < ileng; i++)
            {
                rss = rss + stochange.Substring(2 * i, 2) + " ";

            }
            return rss;
        }
        #endregion








        #region 通用加密解密函数
        /// <summary>
        /// 加密 16进制字符串密钥加密
        /// </summary>
        /// <param name="pToEncrypt"></param>
        /// <param name="sKey"></param>
        /// <returns></returns>
        public static string DESEncrypt(string pToEncrypt, string sKey)
        {

            DESCryptoServiceProvider des = new DESCryptoServiceProvider();



            des.Mode = CipherMode.ECB;

            // With zero padding, plaintext that is not a multiple of 8 bytes is filled with zero
            // bytes, so the ciphertext is always a whole number of 8-byte blocks.
            des.Padding = PaddingMode.Zeros;

            // Both plaintext and key arrive as hex text. The key must decode to 8 bytes (16 hex
            // characters) for DES, or setting Key throws.
            byte[] inputByteArray = GetBytes(pToEncrypt);

            des.Key = GetBytes(sKey);



            MemoryStream ms = new MemoryStream();

            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);

            cs.Write(inputByteArray, 0, inputByteArray.Length);

            cs.FlushFinalBlock();

            StringBuilder ret = new StringBuilder();

            foreach (byte b in ms.ToArray())
            {
                // The ciphertext comes back as upper-case hex, two characters per byte, ready for
                // DESDecrypt.
                ret.AppendFormat("{0:X2}", b);
            }
            return ret.ToString();

        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="pToDecrypt"></param>
        /// <param name="sKey"></param>
        /// <returns></returns>
        public static string DESDecrypt(string pToDecrypt, string sKey)
        {

            DESCryptoServiceProvider des = new DESCryptoServiceProvider();


            des.Mode = CipherMode.ECB;

            des.Padding = PaddingMode.Zeros;
            // The ciphertext hex should decode to a multiple of 8 bytes, the DES block size.
            byte[] inputByteArray = GetBytes(pToDecrypt);

            des.Key = GetBytes(sKey);

            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            cs.FlushFinalBlock();

            // Zero padding is not removed on decryption, so zero bytes added by DESEncrypt stay in
            // the returned hex.
            return ToHexString(ms.ToArray());
        }
        #endregion
        #region  判是不不是数字
        /// <summary>
        /// True only for non-empty text made entirely of ASCII digits 0–9; signs, spaces and
        /// decimal points fail.
        /// </summary>
        public static bool isnumber(string sResp)
        {
            if (sResp.Length < 1) return false;
            int i = 0;
            while (i < sResp.Length)
            {
                string strrr = sResp.Substring(i, 1);
                if (strrr == "0" || strrr == "1" || strrr == "2" || strrr == "3" || strrr == "4" || strrr == "5" || strrr == "6" || strrr == "7" || strrr == "8" || strrr == "9")
                {
                }
                else return false;
                i++;
            }
            return true;
        }

        /// <summary>
        /// Like isnumber, but also accepts A–F in either case.
        /// </summary>
        public static bool ishex(string sResp)
        {
            if (sResp.Length < 1) return false;
            int i = 0;
            while (i < sResp.Length)
            {
                string strrr = sResp.Substring(i, 1);
                if (strrr == "0" || strrr == "1" || strrr == "2" || strrr == "3" || strrr == "4" || strrr == "5" || strrr == "6" || strrr == "7" || strrr == "8" || strrr == "9"
                    || strrr == "A" || strrr == "B" || strrr == "C" || strrr == "D" || strrr == "E" || strrr == "F" || strrr == "a" || strrr == "b" || strrr == "c" || strrr == "d" || strrr == "e" || strrr == "f")
                {
                }
                else return false;
                i++;
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Returns false only when the text splits on '.' into exactly four all-digit parts; the
        /// parts are not range-checked. Every other shape, including three parts or letters in any
        /// part, counts as a host name.
        /// </summary>
        public static bool IsHostName(string saddress)
        {
            //认为是域名
            string[] ll = saddress.Split('.');
            if(ll.Length ==4)
            {
                if(isnumber(ll[0]) && isnumber(ll[1]) && isnumber(ll[2]) && isnumber(ll[3]))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }


    }

    #region 打印水费明细 测试数据句

    /// <summary>
    /// 水费明细结构
    /// </summary>
    public class printfeerec
    {
        public string fee_name = "";         //水费名称
        public string time_start = "";       //水费起始抄表时间
        public string time_end = "";         //水费结束抄表时间
        public string fee_price = "";        //水费单价
        public string fee_bl = "";           //水费倍率
        public string fee_num = "";          //水费使用量
        public string fee_lastnum = "";      //上月表底
        public string fee_thisnum = "";      //本月表底
        public string fee_total = "";        //水费总金额
        public string fee_note = "";         //水费备注

        public printfeerec()
        {

        }

        /// <summary>
        /// Clears every field back to an empty string so one instance can be reused for the next
        /// fee line.
        /// </summary>
        public void reset()
        {
            fee_name = "";         //水费名称
            time_start = "";       //水费起始抄表时间
            time_end = "";         //水费结束抄表时间
            fee_price = "";        //水费单价
            fee_bl = "";           //水费倍率
            fee_num = "";          //水费使用量
            fee_lastnum = "";      //上月表底
            fee_thisnum = "";      //本月表底
            fee_total = "";        //水费总金额
            fee_note = "";         //水费备注
        
        }

    }

    #endregion

}
