/*
 * Reads license fields from the sysconfig table and the database clock, and requires the stored
 * start-key timestamp to lie close to the server time. It then builds a hex key from the start key
 * and its timestamp, decrypts the license value stored in sysApplication, and splits the result
 * into fixed-width fields on a usbdogclass object. The tail of that text is decrypted again with a
 * key taken from one of those fields, and its first 60 characters must match the outer text. Only
 * when every step passes does getsqinfo set dogstatus "01" and teststatus "02" and copy the id,
 * department and date into srvdoginfo. Each failure sets both statuses to "00" and returns at
 * once.
 */
using System;
using System.Text;
using System.Data;

namespace BrasaTro
{
    public class dbsqbas
    {
        public dbsqbas()
        { }

        /// <summary>
        /// 取授权信息
        /// </summary>
        /// <param name="DataResp">数据连接</param>
        /// <param name="srvdoginfo">授权信息</param>
        public static void getsqinfo(DataOdbc DataResp,ref socketsrvinfo srvdoginfo,ref string server_time)
        {
            //从系统配置表中取授权字段
            DataSet ds = new DataSet();
            // A result below 1 ends the method with both statuses "00" before server_time is
            // assigned, so the caller's value is left as it was passed in.
            if (DataResp.Readdata("select * from sysconfig where key_id in('server_startkey', 'server_starttime'," +
                "'server_depart', 'server_snid', 'server_sqdate', 'server_ver')", ref ds) < 1)
            {
                //当授权字段读取失败
                srvdoginfo.server_dogstatus = "00";
                srvdoginfo.server_teststatus = "00";
                return;
            }

            //授权信息数据集初始化
            string s_ckey = "";
            string s_ckeytime = "";
            string s_cdept = "";
            string s_csndept="";
            string s_cauthdate = "";
            string s_gxstr = "";
            #region 授权信息数据集初始化
            // Each key is taken only when exactly one row matches; a missing or repeated key_id
            // leaves its variable as "", which for server_startkey or server_starttime then fails
            // the checks below.
            DataRow[] dr = ds.Tables[0].Select("key_id='server_startkey'");
            if (dr != null)
            {
                if (dr.Length == 1)
                {
                    s_ckey = dr[0]["key_value"].ToString();
                }
            }
            dr = ds.Tables[0].Select("key_id='server_starttime'");
            if (dr != null)
            {
                if (dr.Length == 1)
                {
                    s_ckeytime = dr[0]["key_value"].ToString();
                }
            }
            dr = ds.Tables[0].Select("key_id='server_depart'");
            if (dr != null)
            {
                if (dr.Length == 1)
                {
                    s_cdept = dr[0]["key_value"].ToString();
                }
            }
            dr = ds.Tables[0].Select("key_id='server_snid'");
            if (dr != null)
            {
                if (dr.Length == 1)
                {
                    s_csndept = dr[0]["key_value"].ToString();
                }
            }
            dr = ds.Tables[0].Select("key_id='server_sqdate'");
            if (dr != null)
            {
                if (dr.Length == 1)
                {
                    s_cauthdate = dr[0]["key_value"].ToString();
                }
            }
            dr = ds.Tables[0].Select("key_id='server_ver'");
            if (dr != null)
            {
                if (dr.Length == 1)
                {
                    s_gxstr = dr[0]["key_value"].ToString();
                }
            }
            #endregion

            // server_time is cleared first, so a failed clock query leaves it empty and the
            // time-window check below is skipped. SQL Server style 120 gives the "yyyy-mm-dd
            // hh:mi:ss" form.
            server_time="";
            DataSet serdt = new DataSet();
            if (DataResp.Readdata("select CONVERT(varchar, getdate(), 120)", ref serdt) == 1)
            {
                server_time = serdt.Tables[0].Rows[0][0].ToString();
            }

            //服务端验证 本地上传的授权信息组
            if (s_ckey == "")
            {
                srvdoginfo.server_dogstatus = "00";
                srvdoginfo.server_teststatus = "00";
                return;
            }
            // Requiring exactly 16 characters keeps the Substring calls below in range, since the
            // timestamp parsing reads up to index 15.
            if (s_ckey.Length != 16 || s_ckeytime.Length != 16)
            {
                srvdoginfo.server_dogstatus = "00";
                srvdoginfo.server_teststatus = "00";
                return;
            }

            if (s_ckeytime != "" && server_time != "")
            {
                // The first two characters are dropped and the remaining 14 are read as
                // yyyyMMddHHmmss, then rewritten as "yyyy-MM-dd HH:mm:ss" so both values parse the
                // same way.
                string s_sttime = s_ckeytime.Substring(2);
                s_sttime = s_sttime.Substring(0, 4) + "-" + s_sttime.Substring(4, 2) + "-" + s_sttime.Substring(6, 2)
                    + " " + s_sttime.Substring(8, 2) + ":" + s_sttime.Substring(10, 2) + ":" + s_sttime.Substring(12, 2);
                DateTime kk = Basicfs.getdatetime_long(s_sttime);
                DateTime dd = Basicfs.getdatetime_long(server_time);
                // The stored time may run at most 5 minutes ahead of the database clock and at
                // most 100 minutes behind it. For example, 6 minutes ahead or 101 minutes behind
                // gives "00", while equal times pass both tests.
                if (kk>dd)
                {
                    TimeSpan ts = kk - dd;
                    if (ts.TotalMilliseconds > 5 * 60 * 1000)//5分钟
                    {
                        srvdoginfo.server_dogstatus = "00";
                        srvdoginfo.server_teststatus = "00";
                        return;
                    }
                }
                if (dd>kk)
                {
                    TimeSpan ts = dd - kk;
                    if (ts.TotalMilliseconds > 100 * 60 * 1000)//100分钟
                    {
                        srvdoginfo.server_dogstatus = "00";
                        srvdoginfo.server_teststatus = "00";
                        return;
                    }
                }
            }

            //动态加密密钥
            byte[] ckey = Basicfs.GetBytes(s_ckeytime);
            byte[] ckey1 = Basicfs.GetBytes(s_ckey);
            int isp = 0;
            // The bytes of s_ckey are added to those of s_ckeytime position by position, and the
            // byte cast keeps only the low 8 bits. For example, 0x90 + 0x80 = 0x110 is stored as
            // 0x10.
            for (isp = 0; isp < ckey.Length; isp++)
            {
               ckey[isp] = (byte)((int)(ckey[isp]) + (int)(ckey1[isp]));
            }
            // The hex text of these summed bytes is the key for decrypting the stored value.
            string s_key = Basicfs.ToHexString(ckey);

            DataSet dt=new DataSet();
            byte[] dogbz = null;
            try
            {
                // Only the first column of the first row is used; any exception while reading or
                // casting it to byte[] ends with "00".
                if (DataResp.Readdata("select CORP_DOGSTATUS from sysApplication", ref dt) >= 1)
                {
                    dogbz = (byte[])dt.Tables[0].Rows[0][0];
                }
            }
            catch
            {
                //授权码读取错误
                srvdoginfo.server_dogstatus = "00";
                srvdoginfo.server_teststatus = "00";
                return;
            }
            if (dogbz == null)
            {
                srvdoginfo.server_dogstatus = "00";
                srvdoginfo.server_teststatus = "00";
                return;
            }
            string s_dsdog = Basicfs.ToHexString(dogbz);
            // A value whose hex form is sixteen F characters, that is eight 0xFF bytes, is
            // rejected in the same way as a missing one.
            if (s_dsdog == "FFFFFFFFFFFFFFFF")
            {
                srvdoginfo.server_dogstatus = "00";
                srvdoginfo.server_teststatus = "00";
                return;
            }

            //解密并解析授权信息
            string s_destr=Encryptclass.Decrypt(System.Text.Encoding.Default.GetString(dogbz), s_key);
            // If decryption returns an empty string, the raw stored text is parsed instead.
            if (s_destr == "") s_destr = System.Text.Encoding.Default.GetString(dogbz);
            usbdogclass s_clsdog = new usbdogclass();
            string str = s_destr;
            int s_len = 12;
            #region 解析
            // With a "$$" prefix, characters 2-3 give the length of sn_id, which starts at index
            // 10. The text is then shifted left by s_len minus 2 so the fixed offsets below line
            // up; for example, "$$13" takes 13 characters from index 10 and drops the first 11
            // characters. Lengths other than 13 to 15 get no shift.
            if (str.StartsWith("$$"))//非加密狗授权
            {
                s_len = Basicfs.getint(str.Substring(2, 2));
                s_clsdog.sn_id = str.Substring(10, s_len);
                if (s_len == 13)
                {
                    str = str.Substring(11);
                }
                else if (s_len == 14)
                {
                    str = str.Substring(12);
                }
                else if (s_len == 15)
                {
                    str = str.Substring(13);
                }
            }
            else
            {
                s_clsdog.sn_id = str.Substring(0, 12);//临时存储机器编码
            }
            //狗的解密初始化
            s_clsdog.k_fangan = str.Substring(12, 2);
            s_clsdog.s_softindex = str.Substring(14, 2);
            s_clsdog.s_ver = str.Substring(16, 2);
            s_clsdog.is_pc = str.Substring(18, 2);
            s_clsdog.s_writedate = str.Substring(20, 8);
            s_clsdog.s_random = str.Substring(28, 16);
            s_clsdog.s_srckey = str;
            s_clsdog.s_random = str.Substring(28, 16);
            s_clsdog.s_otherinfo = str.Substring(44, 16);
            s_clsdog.srv_info.init_srv_dog_info(s_clsdog.s_otherinfo);
            // The static defaultKey is set to the 16-character field at 28 so that the
            // one-argument Decrypt uses it; the value stays set after this method returns.
            Encryptclass.defaultKey = s_clsdog.s_random;
            string ss = Encryptclass.Decrypt(str.Substring(60));
            // The inner text gets the same s_len shift as the outer text, so its first 60
            // characters can be compared with the outer header.
            if (ss.StartsWith("$$"))
            {
                if (s_len == 13)
                {
                    ss = ss.Substring(11);
                }
                else if (s_len == 14)
                {
                    ss = ss.Substring(12);
                }
                else if (s_len == 15)
                {
                    ss = ss.Substring(13);
                }
            }
            if (ss.Length < 60)
            {
                srvdoginfo.server_dogstatus = "00";
                srvdoginfo.server_teststatus = "00";
                return;
            }
            // The inner plaintext must repeat the outer 60-character header exactly; any
            // difference gives status "00".
            if (ss.Substring(0, 60) != str.Substring(0, 60))
            {
                srvdoginfo.server_dogstatus = "00";
                srvdoginfo.server_teststatus = "00";
                return;
            }
            // The characters after the header pass through Basicfs.GetBytes and are decoded with
            // the system default code page.
            s_clsdog.s_write_depart = System.Text.Encoding.Default.GetString(Basicfs.GetBytes(ss.Substring(60)));

            srvdoginfo.server_dogid = s_clsdog.sn_id;
            srvdoginfo.server_dogdept = s_clsdog.s_write_depart;
            srvdoginfo.server_authdate = s_clsdog.s_writedate;
            srvdoginfo.srv_info.init_srv_dog_info(s_clsdog.s_otherinfo);
            //服务端检查 与上传的其他信息
            srvdoginfo.server_dogstatus = "01";
            srvdoginfo.server_teststatus = "02";
            #endregion
            
        }

        /// <summary>
        /// Sums the ASCII bytes of sdata modulo 256 and returns the total as two uppercase hex
        /// digits. For example, "AB" gives 0x41 + 0x42 = 0x83, which returns "83"; an empty string
        /// gives "00".
        /// </summary>
        private static string getcheck(string sdata)
        {
            byte[] s_b = Encoding.ASCII.GetBytes(sdata);
            byte count = 0x00;
            for (int i = 0; i < s_b.Length; i++)
            {
                count = (Byte)(count + s_b[i]);
            }
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0:X2}", count);
            return sb.ToString();
        }
    }
}
