using System;
using System.Windows.Forms;
using System.IO;
using System.Net.Sockets;
using System.Data;

namespace brasatroup
{
	public static partial class Basicfs
	{
		static char[] hexDigits = { '0','1', '2', '3', '4', '5', '6', '7', '8', '9','A', 'B', 'C', 'D','E', 'F'};
		// DES 密钥: the deskey of the program's .config appSettings, not fixed in the code
		public static string sDESKey { get { return System.Configuration.ConfigurationManager.AppSettings["deskey"] ?? ""; } }
		public static string sAddSelectText(string sTable,string sColumnName,string sDataName)
		{
			return sTable+"."+sColumnName+" AS "+sDataName+",";
		}
		public static string sAddSelectTextLast(string sTable,string sColumnName,string sDataName)
		{
			return sTable+"."+sColumnName+" AS "+sDataName+" ";
		}
		
		/// <summary>
		/// 计算并写入校验和
		/// </summary>
		/// <param name="bs"></param>
		/// <returns></returns>
		public static byte[] bsCheckSum(ref byte[] bs){
			int length = bs.Length;
			byte b = (byte)0x00;
			for(int i=0;i<length-2;i++){
				b+=bs[i];
			}
			bs[length-2]=b;
			return bs;
		}
		/// <summary>
		/// 校验和是否正确
		/// </summary>
		/// <param name="bs"></param>
		/// <returns></returns>
		public static bool IsCheckSum(byte[] bs){
			if(bs == null)return false;
			if(bs.Length<3) return false;
			int length = bs.Length;
			byte b = (byte)0x00;
			for(int i=0;i<length-2;i++){
				b+=bs[i];
			}
			if(bs[length-2]==b){
				return true;
			}else{
				return false;
			}
		}
		public static string ToHexString(byte[] bytes) 
		{
			char[] chars = new char[bytes.Length * 2];
			for (int i = 0; i < bytes.Length; i++) 
			{
				int b = bytes[i];
				chars[i * 2] = hexDigits[b >> 4];
				chars[i * 2 + 1] = hexDigits[b & 0xF];
			}
			return new string(chars);
		}

		public static string GetTimeString()
		{
			return fsLen(4,"0",Convert.ToString(System.DateTime.Now.Year))+"-"+fsLen(2,"0",Convert.ToString(System.DateTime.Now.Month))+"-"+fsLen(2,"0",Convert.ToString(System.DateTime.Now.Day))+" "+fsLen(2,"0",Convert.ToString(System.DateTime.Now.Hour))+":"+fsLen(2,"0",Convert.ToString(System.DateTime.Now.Minute))+":"+fsLen(2,"0",Convert.ToString(System.DateTime.Now.Second));
		}
		public static string GetTimeStrings(){
			return fsLen(4,"0",Convert.ToString(System.DateTime.Now.Year))+"-"+fsLen(2,"0",Convert.ToString(System.DateTime.Now.Month))+"-"+fsLen(2,"0",Convert.ToString(System.DateTime.Now.Day))+" "+fsLen(2,"0",Convert.ToString(System.DateTime.Now.Hour))+":"+fsLen(2,"0",Convert.ToString(System.DateTime.Now.Minute))+":"+fsLen(2,"0",Convert.ToString(System.DateTime.Now.Second))+":"+fsLen(3,"0",Convert.ToString(System.DateTime.Now.Millisecond));
		}
		public static string GetDateStrings(){
			return fsLen(4,"0",Convert.ToString(System.DateTime.Now.Year))+fsLen(2,"0",Convert.ToString(System.DateTime.Now.Month))+fsLen(2,"0",Convert.ToString(System.DateTime.Now.Day));
		}
		
		public static string GetTimeString(System.DateTime dt)
		{
			return fsLen(4,"0",Convert.ToString(dt.Year))+"-"+fsLen(2,"0",Convert.ToString(dt.Month))+"-"+fsLen(2,"0",Convert.ToString(dt.Day))+" "+fsLen(2,"0",Convert.ToString(dt.Hour))+":"+fsLen(2,"0",Convert.ToString(dt.Minute))+":"+fsLen(2,"0",Convert.ToString(dt.Second));
		}
		public static string bytestostring(byte[] bytestr)
		{
			System.Text.StringBuilder str = new System.Text.StringBuilder();
			for(int i=0; i<bytestr.Length; i++)
			{
				//大写；小写-x
				str.Append(fsLen(2,"0",bytestr[i].ToString("X")));
			}
			return str.ToString();
		}
		//字符串逆序
		public static string diandaostring(string rstr)
		{
			int f = rstr.Length%2;
			if(f != 0)return "";
			int l = rstr.Length/2;
			System.Text.StringBuilder str = new System.Text.StringBuilder();
			for(int i=0;i<l;i++){
				str.Append(rstr.Substring(2*(l-i-1),2));
			}

			return str.ToString();
			
		}
		public static byte[] GetBytes(string bytestr)
		{
			int iLen = bytestr.Length/2;
			byte[] b_data = new byte[iLen];
			for(int i=0; i<iLen; i++)
			{
				b_data[i] = ChangeByte(bytestr.Substring(2*i,2));
			}
			return b_data;
		}
		public static string bytestostringwithblank(byte[] bytestr)
		{
			System.Text.StringBuilder str = new System.Text.StringBuilder();
			for(int i=0; i<bytestr.Length; i++)
			{
				//大写；小写-x
				str.Append(fsLen(2,"0",bytestr[i].ToString("X"))+" ");
			}
			return str.ToString();
		}
		/// <summary>
		/// byte[]转为整数
		/// </summary>
		/// <param name="bts"></param>
		/// <returns></returns>
		public static int bytestoint(byte[] bts)
		{
            int v = 0;
			string tmpstr = bytestostring(bts);
			for(int i=0;i<tmpstr.Length;i++)
			{
				v += (int)((int)xstoint(tmpstr.Substring(i,1))*(int)Math.Pow(16,tmpstr.Length-i-1));
			}
            return v;
		}
		/// <summary>
		/// 求byte校验和
		/// </summary>
		/// <param name="bs"></param>
		/// <returns></returns>
		public static byte CheckSum(byte[] bs)
		{
			int b = 0;
			for(int i=0;i<bs.Length;i++)
			{
				b+=bs[i];
			}
			return (byte)b;
		}
		/// <summary>
		/// 校验异或和
		/// </summary>
		/// <param name="bs"></param>
		/// <returns></returns>
		public static bool CheckSumWithXOR(byte[] bs)
		{
			byte v = bs[0];
            for(int i=1;i<bs.Length-1;i++)
			{
				v ^= bs[i];
			}
			if(v == bs[bs.Length-1])
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// 字符转为byte
		/// </summary>
		/// <param name="tempstr"></param>
		/// <returns></returns>
		public static byte ChangeByte(string tempstr)
		{
			if(tempstr.Length!=2)
				tempstr = fsLen(2,"0",tempstr);
			byte tmp = (byte)0x00;
			byte bb = 0;
			string s1 = tempstr.Substring(0,1);
			string s2 = tempstr.Substring(1,1);
			if(s1 == "A")
			{
				tmp = 0x0A;
			}
			else if(s1 == "B")
			{
				tmp = 0x0B;
			}
			else if(s1 == "C")
			{
				tmp = 0x0C;
			}
			else if(s1 == "D")
			{
				tmp = 0x0D;
			}
			else if(s1 == "E")
			{
				tmp = 0x0E;
			}
			else if(s1 == "F")
			{
				tmp = 0x0F;
			}
			else
			{
				tmp = Convert.ToByte(s1);
			}
			if(s2 == "A")
			{
				bb = 0x0A;
			}
			else if(s2 == "B")
			{
				bb = 0x0B;
			}
			else if(s2 == "C")
			{
				bb = 0x0C;
			}
			else if(s2 == "D")
			{
				bb = 0x0D;
			}
			else if(s2 == "E")
			{
				bb = 0x0E;
			}
			else if(s2 == "F")
			{
				bb = 0x0F;
			}
			else
			{
				bb = Convert.ToByte(s2);
			}

			return (byte)((tmp*16)+bb);
		}
		/// <summary>
		/// 一个字符转为十进制
		/// </summary>
		/// <param name="ax"></param>
		/// <returns></returns>
		public static double xstoint(string ax)
		{
			if(ax == "0")
			{
				return 0;
			}
			else if(ax == "1")
			{
				return 1;
			}
			else if(ax == "2")
			{
				return 2;
			}
			else if(ax == "3")
			{
				return 3;
			}
			else if(ax == "4")
			{
				return 4;
			}
			else if(ax == "5")
			{
				return 5;
			}
			else if(ax == "6")
			{
				return 6;
			}
			else if(ax == "7")
			{
				return 7;
			}
			else if(ax == "8")
			{
				return 8;
			}
			else if(ax == "9")
			{
				return 9;
			}
			else if(ax == "A")
			{
				return 10;
			}
			else if(ax == "B")
			{
				return 11;
			}
			else if(ax == "C")
			{
				return 12;
			}
			else if(ax == "D")
			{
				return 13;
			}
			else if(ax == "E")
			{
				return 14;
			}
			else if(ax == "F")
			{
				return 15;
			}
			return 0;
		}
		/// <summary>
		/// 拿到HEX对应的二进制字符串
		/// </summary>
		/// <param name="sk"></param>
		/// <returns></returns>
		public static string GetBitString(string sk)
		{
			if(sk == "0")
				return "0000";
			if(sk == "1")
				return "0001";
			if(sk == "2")
				return "0010";
			if(sk == "3")
				return "0011";
			if(sk == "4")
				return "0100";
			if(sk == "5")
				return "0101";
			if(sk == "6")
				return "0110";
			if(sk == "7")
				return "0111";
			if(sk == "8")
				return "1000";
			if(sk == "9")
				return "1001";
			if(sk == "A")
				return "1010";
			if(sk == "B")
				return "1011";
			if(sk == "C")
				return "1100";
			if(sk == "D")
				return "1101";
			if(sk == "E")
				return "1110";
			if(sk == "F")
				return "1111";
			return "0000";
		}
		/// <summary>
		/// 拿到二进制对应的HEX
		/// </summary>
		/// <param name="sk"></param>
		/// <returns></returns>
		public static string GetHexString(string sk)
		{
			if(sk == "0000")
				return "0";
			if(sk == "0001")
				return "1";
			if(sk == "0010")
				return "2";
			if(sk == "0011")
				return "3";
			if(sk == "0100")
				return "4";
			if(sk == "0101")
				return "5";
			if(sk == "0110")
				return "6";
			if(sk == "0111")
				return "7";
			if(sk == "1000")
				return "8";
			if(sk == "1001")
				return "9";
			if(sk == "1010")
				return "A";
			if(sk == "1011")
				return "B";
			if(sk == "1100")
				return "C";
			if(sk == "1101")
				return "D";
			if(sk == "1110")
				return "E";
			if(sk == "1111")
				return "F";
			return "0";
		}
		/// <summary>
		/// 填字符在前
		/// </summary>
		/// <param name="len"></param>
		/// <param name="jiachar"></param>
		/// <param name="tmpstr"></param>
		/// <returns></returns>
		public static string  fsLen(int len,string jiachar,string tmpstr)
		{
			if(tmpstr.Length >= len){
				return tmpstr.Substring(0,len);
			}

			string jiastr = "";

			for(int i=0;i<len-tmpstr.Length;i++)
			{
				jiastr = jiachar+jiastr;
			}
			return jiastr+tmpstr;
		}
		/// <summary>
		/// 填字符在后
		/// </summary>
		/// <param name="len"></param>
		/// <param name="jiachar"></param>
		/// <param name="tmpstr"></param>
		/// <returns></returns>
		public static string fsLenLast(int len,string jiachar,string tmpstr)
		{
			if(tmpstr.Length >= len){
				
				return tmpstr.Substring(0,len);
			}
			string jiastr = "";

			for(int i=0;i<len-tmpstr.Length;i++)
			{
				jiastr = jiastr+jiachar;
			}
			return tmpstr+jiastr;
		}
		public static int GetLength(string sText){
			if(sText == "")return 0;
			return System.Text.Encoding.Unicode.GetBytes(sText).Length;
		}
			//获取页应缴格式化数据
		public static decimal getformatprice(decimal price){
			string s = price.ToString();
			string[] arrs;
			string arr;
			arrs = s.Split('.');
			if(arrs.Length == 1)return price;
			arr = arrs[1];
			if(arr.Length <= 2)return price;
			while(true){
				if(arr.Length-1<=1)break;
                if(arr.Substring(arr.Length-1,1)=="0"){
					arr = arr.Substring(0,arr.Length-1);
				}else{
					break;
				}
			}
			return decimal.Parse(arrs[0]+"."+arr);;
		}
		//获取电费解释列宽度
		public static int getfeenocollength(string scolname){
			int ilen = scolname.Length;
			if(scolname == "")return 100;
			int ilen1 = (ilen+1)*15;

			if(ilen1<80)
				ilen1 = 80;
			return ilen1;
		}
		/// <summary>
		/// 获取正确格式的日期
		/// </summary>
		/// <returns></returns>
		public static string get_date_string(string s_data_value)
		{
			s_data_value = s_data_value.Trim();
			if(!checkdata_isvalid_date_ys(s_data_value)) return "";
			try
			{
				string[] dates_arr = s_data_value.Split('-');
				System.DateTime dt_value = new DateTime(int.Parse(dates_arr[0]) ,int.Parse(dates_arr[1]) ,int.Parse(dates_arr[2]),0,0,0);
				return dt_value.ToString("yyyy-MM-dd");
			}catch{
				return "";
			}
		}
		/// <summary>
		/// 获取转换后的时间
		/// </summary>
		/// <param name="s_date"></param>
		/// <returns></returns>
		public static DateTime getdatetime_long(string s_date)
		{
			try{
				return new DateTime(int.Parse(s_date.Substring(0,4)),int.Parse(s_date.Substring(5,2)),int.Parse(s_date.Substring(8,2)),int.Parse(s_date.Substring(11,2)),int.Parse(s_date.Substring(14,2)),int.Parse(s_date.Substring(17,2)));
			}catch
			{
				return DateTime.Now;
			}
		}
		/// <summary>
		/// 是否是1990-01-01格式date
		/// </summary>
		/// <param name="s_data_value"></param>
		/// <returns></returns>
		public static bool checkdata_isvalid_date_ys(string s_data_value)
		{
			if(s_data_value == "")return false;
			string[] dates_arr = s_data_value.Split('-');
			if(dates_arr.Length != 3) return false;
			try
			{	
				DateTime dt_value = new DateTime(int.Parse(dates_arr[0]) ,int.Parse(dates_arr[1]) ,int.Parse(dates_arr[2]));
				return true;
			}catch{
				return false;
			}
		}
		/// <summary>
		/// 获取保存路径名
		/// </summary>
		/// <returns></returns>
		public static string GetSavePathName(string default_name)
		{
			System.Windows.Forms.SaveFileDialog  dialog=new SaveFileDialog();
			dialog.DefaultExt="xls";
			dialog.Filter   = "Excel文件 (*.xls)|*.xls";
			dialog.RestoreDirectory=true;
			dialog.FileName=default_name;
            if(dialog.ShowDialog()!=DialogResult.OK)return "";
			return dialog.FileName;
		}
		
		/// <summary>
		/// 获取两个时间之间的月数（精确到天数/该月天数）
		/// </summary>
		/// <param name="dtstart"></param>
		/// <param name="dtend"></param>
		/// <returns></returns>
		public static decimal getmonthnums(this DateTime dtstart,DateTime dtend)
		{
			string sday = dtstart.ToString("yyyy-MM-dd").Substring(8,2);
			if(dtstart>dtend)return 0.00M;
			if(dtstart.Year==dtend.Year&&dtstart.Month==dtend.Month)
			{
				TimeSpan tsx = dtend-dtstart;
				DateTime dx   = new DateTime(dtstart.Year,dtstart.Month,1);
				DateTime dx1  = dx.AddMonths(1).AddDays(-1);
				TimeSpan tsx2 = dx1-dx;
				decimal dtsx1=Convert.ToDecimal(tsx2.TotalDays)+1.00M;
				decimal dtsx2=Convert.ToDecimal(tsx.TotalDays)+1.00M;
				decimal nums = 0.00M;
				nums = dtsx2/dtsx1;
				nums = decimal.Round(nums,2,MidpointRounding.AwayFromZero);
				decimal iem = 0.00M;
				iem  = getdecimal(nums.ToString("0.00"));
				return iem;

			}
			else{
				decimal allnum = 0.00M;
				DateTime dx   = dtstart;
				bool isf = false;
				while(true){
					DateTime dx1  = dx.AddMonths(1).AddDays(-1);

					if(isf){
						dx = dx.AddDays(-1);isf = false;
					}
					if(dx1==dtend)
					{
						allnum++;
						break;
					}
					else if(dx1<dtend){
						allnum++;
						if(sday=="29"||sday=="30"||sday=="31"){
							string ss = dx.ToString("yyyy-MM-dd");
							if(ss.Substring(5)=="02-28")
							{
								if(sday=="29"){
									dx  = dx.AddMonths(1).AddDays(1);
								}else if(sday=="30"){
									dx  = dx.AddMonths(1).AddDays(2);isf = true;
								}else if(sday=="31"){
									dx  = dx.AddMonths(1).AddDays(3);
								}
							}else{
								dx = dx.AddMonths(1);
							}
						}else{
							dx = dx.AddMonths(1);
						}
					}
					else if(dx1>dtend){
						if(dx.Month==dtend.Month)
						{
							if(dx.Day==dtend.Day){

							}
							else if(dx.Day<dtend.Day){
								DateTime d1   = new DateTime(dtend.Year,dtend.Month,1).AddMonths(1);
								DateTime d1x  = d1.AddDays(-1);
								DateTime d2   = new DateTime(dtend.Year,dtend.Month,1);
								TimeSpan tsx  = dtend-dx;
								decimal x1    = System.Convert.ToDecimal((d1x-d2).TotalDays)+1.00M;
								decimal x2    = Convert.ToDecimal(((dtend-dx)).TotalDays)+1.00M;
								allnum+=(x2/x1);
							}
						}
						else{
							if(dx.Day==dtend.Day)
							{
							}
							else
							{
								DateTime d1   = new DateTime(dx.Year,dx.Month,1).AddMonths(1);
								DateTime d1x  = d1.AddDays(-1);
								DateTime d2   = new DateTime(dx.Year,dx.Month,1);
								decimal x1    = System.Convert.ToDecimal((d1x-d2).TotalDays)+1.00M;
								TimeSpan tsx  = d1x-dx;
								decimal x2    = Convert.ToDecimal(tsx.TotalDays)+1.00M;
								allnum+=(x2/x1);

								d1   = new DateTime(dx.Year,dx.Month,1).AddMonths(2);
								d1x  = d1.AddDays(-1);
								d2   = new DateTime(dtend.Year,dtend.Month,1);
								x1   = Convert.ToDecimal((d1x-d2).TotalDays)+1.00M;
								tsx  = dtend-d2;
								x2   = Convert.ToDecimal(tsx.TotalDays)+1.00M;
								allnum+=(x2/x1);
							}
						}

						break;
					}
					
				}
				allnum = decimal.Round(allnum,2,MidpointRounding.AwayFromZero);
				return allnum;
			}

			

		}
		/// <summary>
		/// 判断是否是闰年
		/// 闰年公式为：(yN能被4整除但不能被100整除)或(yN能被400整除但不能被3200整除)
		/// 或yN能被172800整除
		/// </summary>
		/// <param name="yN">任意年份数</param>
		/// <returns>是否闰年</returns>
		public static bool IsLeap(int yN)
		{
			if( (yN%4==0 && yN%100!=0) || (yN%400==0 && yN%3200!=0) || yN%172800==0)
			{ return true; }
			return false;
		}
		/// <summary>
		/// 将字符串转为decimal 默认精度2
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		public static decimal getdecimal(this string str)
		{
			try{
				return decimal.Parse(str);
			}catch{
				return 0.00M;
			}
		}
		/// <summary>
		/// 将字符串转当int
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		public static int getint(this string str)
		{
			try{
				return int.Parse(str);
			}catch{
				return 0;
			}
		}
		public static string NotData(string sData)
		{
			string sKDateTime = "";
			for(int i=0; i<sData.Length ;i++)
			{
				sKDateTime = sKDateTime + sNot(sData.Substring(i,1));
			}
			return sKDateTime;
		}
		public static string sNot(string sData)
		{
			if(sData == "0")
			{
				return "F";
			}
			if(sData == "1")
			{
				return "E";
			}
			if(sData == "2")
			{
				return "D";
			}
			if(sData == "3")
			{
				return "C";
			}
			if(sData == "4")
			{
				return "B";
			}
			if(sData == "5")
			{
				return "A";
			}
			if(sData == "6")
			{
				return "9";
			}
			if(sData == "7")
			{
				return "8";
			}
			if(sData == "8")
			{
				return "7";
			}
			if(sData == "9")
			{
				return "6";
			}
			if(sData == "A")
			{
				return "5";
			}
			if(sData == "B")
			{
				return "4";
			}
			if(sData == "C")
			{
				return "3";
			}
			if(sData == "D")
			{
				return "2";
			}
			if(sData == "E")
			{
				return "1";
			}
			if(sData == "F")
			{
				return "0";
			}
			return "0";
		}
		/// <summary>
		/// 加空格
		/// </summary>
		/// <param name="stochange"></param>
		/// <returns></returns>
		public static string schangebyteswithblank(string stochange)
		{
			string ret = "";
			int len = stochange.Length/2;
			if(stochange.Length%2 != 0)return stochange;
			for(int i=0;i<len;i++){
				ret+= stochange.Substring(2*i,2)+" ";
			}
			return ret;	
		}
		/// <summary>
		/// 需要提交给water数据进行DES加密 sKEY为密钥
		/// </summary>
		/// <param name="pToEncrypt"></param>
		/// <param name="sKey"></param>
		/// <returns></returns>
		public static string DESEncrypt(string pToEncrypt,string sKey)
		{
			System.Security.Cryptography.DESCryptoServiceProvider DESProvider=new System.Security.Cryptography.DESCryptoServiceProvider();
			DESProvider.Mode=System.Security.Cryptography.CipherMode.ECB;
			DESProvider.Padding=System.Security.Cryptography.PaddingMode.Zeros;
			byte[] ByteValue=GetBytes(pToEncrypt);
            DESProvider.Key=GetBytes(sKey);
			System.IO.MemoryStream MemStem=new System.IO.MemoryStream();
			System.Security.Cryptography.CryptoStream CyStream=new System.Security.Cryptography.CryptoStream(MemStem,DESProvider.CreateEncryptor(),System.Security.Cryptography.CryptoStreamMode.Write);
			CyStream.Write(ByteValue,0,ByteValue.Length);
			CyStream.FlushFinalBlock();
			System.Text.StringBuilder Ret=new System.Text.StringBuilder();
			byte v;
			foreach(byte v_loopVariable in MemStem.ToArray())
			{
				v = v_loopVariable;
	            Ret.AppendFormat("{0:X2}",v);
			}
			return Ret.ToString();
		}
		/// <summary>
		/// 对水司返回的DES加密数据解密
		/// </summary>
		/// <param name="pToDecrypt"></param>
		/// <param name="sKey"></param>
		/// <returns></returns>
		public static string DESDecrypt(string pToDecrypt,string sKey)
		{				
			System.Security.Cryptography.DESCryptoServiceProvider DESProvider=new System.Security.Cryptography.DESCryptoServiceProvider();
			DESProvider.Mode=System.Security.Cryptography.CipherMode.ECB;
			DESProvider.Padding=System.Security.Cryptography.PaddingMode.Zeros;
			byte[] ByteValue=GetBytes(pToDecrypt);
			DESProvider.Key=GetBytes(sKey);
			System.IO.MemoryStream MemStem=new System.IO.MemoryStream();
			System.Security.Cryptography.CryptoStream CyStream=new System.Security.Cryptography.CryptoStream(MemStem,DESProvider.CreateDecryptor(),System.Security.Cryptography.CryptoStreamMode.Write);
			CyStream.Write(ByteValue,0,ByteValue.Length);
			CyStream.FlushFinalBlock();
			return ToHexString(MemStem.ToArray());
		}
		/// <summary>
		/// 通过阴查计算限值
		/// </summary>
		/// <returns></returns>
		public static decimal getlimi(decimal yincun)
		{
			return yincun*(decimal)2.54/(decimal)100.00;
		}
		/// <summary>
		/// 用int计算限制
		/// </summary>
		/// <param name="yincun"></param>
		/// <returns></returns>
		public static decimal getlimi(int yincun)
		{
			decimal ds = (decimal)1.00*(decimal)yincun;
			return ds*(decimal)2.54/(decimal)100.00;
		}
		public static decimal getyincun(decimal limi)
		{

			return decimal.Parse((limi*(decimal)0.3937*(decimal)100.00).ToString("0.00"));
		}
		public static bool isnumber(string sResp)
		{
			if(sResp.Length < 1)return false;
			for(int i=0;i<sResp.Length;i++)
			{
				if(sResp.Substring(i,1) == "0" || sResp.Substring(i,1) == "1" || sResp.Substring(i,1) == "2" || sResp.Substring(i,1) == "3"|| sResp.Substring(i,1) == "4" || sResp.Substring(i,1) == "5" || sResp.Substring(i,1) == "6" || sResp.Substring(i,1) == "7" || sResp.Substring(i,1) == "8" || sResp.Substring(i,1) == "9")
				{

				}else{
					return false;
				}
			}
			return true;
		}
		public static bool ishex(string sResp)
		{
			if(sResp.Length < 1)return false;
			for(int i=0;i<sResp.Length;i++)
			{
				if(sResp.Substring(i,1) == "0" || sResp.Substring(i,1) == "1" || sResp.Substring(i,1) == "2" || sResp.Substring(i,1) == "3"|| sResp.Substring(i,1) == "4" || sResp.Substring(i,1) == "5" || sResp.Substring(i,1) == "6" || sResp.Substring(i,1) == "7" || sResp.Substring(i,1) == "8" || sResp.Substring(i,1) == "9" || sResp.Substring(i,1) == "A"|| sResp.Substring(i,1) == "B"|| sResp.Substring(i,1) == "C"|| sResp.Substring(i,1) == "D"|| sResp.Substring(i,1) == "E"|| sResp.Substring(i,1) == "F")
				{
				}else{
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// 获取转换后的时间
		/// </summary>
		/// <param name="s_date"></param>
		/// <returns></returns>
		public static DateTime getdatetime(this string s_date)
		{
			try{
				return new DateTime(int.Parse(s_date.Substring(0,4)),int.Parse(s_date.Substring(5,2)),int.Parse(s_date.Substring(8,2)));
			}catch
			{
				return DateTime.Now;
			}
		}
		/// <summary>
		/// 根据位置获取串
		/// </summary>
		/// <param name="str"></param>
		/// <param name="pos"></param>
		/// <returns></returns>
		public static string getstringbypos(string str,int pos)
		{
			try{
				string[] arr = str.Split('|');
				return arr[pos];
			}catch{
				return str;
			}
		}
		/// <summary>
		/// 计算阶梯水价
		/// </summary>
		/// <param name="t_num"></param>
		/// <returns></returns>
		public static decimal get_steptotal(this decimal t_num,DataSet ds_stepprice)
		{
			try{
				decimal rettotal  = 0.00M;

				decimal ws_minp   = decimal.Parse(ds_stepprice.Tables[0].Rows[0]["ws_minp"].ToString());
				decimal ws_maxp   = decimal.Parse(ds_stepprice.Tables[0].Rows[0]["ws_maxp"].ToString());
				decimal ws_prices = decimal.Parse(ds_stepprice.Tables[0].Rows[0]["ws_price"].ToString());
				//第一阶梯计算
				if(t_num<=ws_maxp)
				{
					rettotal  = Math.Round(t_num*ws_prices,2,MidpointRounding.AwayFromZero);
				}
				else{
					rettotal  = Math.Round(ws_maxp*ws_prices,2,MidpointRounding.AwayFromZero);
					for(int i=1;i<ds_stepprice.Tables[0].Rows.Count;i++)
					{
						decimal ws_minp1   = decimal.Parse(ds_stepprice.Tables[0].Rows[i]["ws_minp"].ToString());
						decimal ws_maxp1   = decimal.Parse(ds_stepprice.Tables[0].Rows[i]["ws_maxp"].ToString());
						decimal ws_prices1 = decimal.Parse(ds_stepprice.Tables[0].Rows[i]["ws_price"].ToString());
						if(t_num<=ws_maxp1)
						{
							rettotal  +=  Math.Round((t_num-ws_maxp)*ws_prices1,2,MidpointRounding.AwayFromZero);
							break;
						}
						rettotal      +=  Math.Round((ws_maxp1-ws_maxp)*ws_prices1,2,MidpointRounding.AwayFromZero);
						ws_maxp        =  ws_maxp1;
					}
				}
				return rettotal;
			}catch{
				return 0.00M;
			}
			
		}
		/// <summary>
		/// 获取decimal值
		/// </summary>
		/// <param name="sdata"></param>
		/// <returns></returns>
		public static decimal get_decimal_fromstr(string sdata)
		{
			try{
				return decimal.Parse(sdata);
			}
			catch{
				return 0.00M;
			}
		}
		/// <summary>
		/// 计算滞纳金（根据起计日期，年月日格式，滞纳金比例，实缴金额，应缴金额）
		/// </summary>
		/// <param name="start_date"></param>
		/// <param name="fee_date"></param>
		/// <param name="fee_total"></param>
		/// <returns></returns>
		public static decimal getznj(string start_date,string fee_date,decimal znj_bl,decimal fee_total)
		{
			if(start_date=="")return 0;
			if(znj_bl==0)return 0;
			if(fee_total==0)return 0;
			if(brasatroup.Basicfs.getdatetime(start_date)>=brasatroup.Basicfs.getdatetime(fee_date)){
				return 0;
			}
			znj_bl = znj_bl/(decimal)10000.00;
			System.DateTime data_start = new DateTime(int.Parse(start_date.Substring(0,4)),int.Parse(start_date.Substring(5,2)),int.Parse(start_date.Substring(8,2)),0,0,0);
			System.DateTime data_end   = new DateTime(int.Parse(fee_date.Substring(0,4)),int.Parse(fee_date.Substring(5,2)),int.Parse(fee_date.Substring(8,2)),0,0,0);
			System.TimeSpan tsx        = data_end-data_start;
			int iDays = tsx.Days;
			decimal agenznj = (decimal)0.00;
			if(iDays>0)
			{
				agenznj   = Math.Round(iDays*fee_total*znj_bl,2,MidpointRounding.AwayFromZero);
			}
			return agenznj;
		}
		/// <summary>
		/// 根据小数点位数获取数据
		/// </summary>
		/// <param name="CORP_FEEDOTSIZE"></param>
		/// <param name="FEE_TOTAL"></param>
		/// <returns></returns>
		public static decimal getysformatdata(int CORP_FEEDOTSIZE,decimal FEE_TOTAL)
		{
			decimal decs = (decimal)0.00;
			if(CORP_FEEDOTSIZE==0)// 精确到个位数(元)
			{
				decs  = Math.Round(FEE_TOTAL,0,MidpointRounding.AwayFromZero);
			}else if(CORP_FEEDOTSIZE==1)// 精确到小数点(角)
			{
				decs  = Math.Round(FEE_TOTAL,1,MidpointRounding.AwayFromZero);
			}else if(CORP_FEEDOTSIZE==2)// 精确到小数点(分)
			{
				decs  = Math.Round(FEE_TOTAL,2,MidpointRounding.AwayFromZero);
			}else{
				decs  = Math.Round(FEE_TOTAL,2,MidpointRounding.AwayFromZero);
			}
			return getdecimal(decs.ToString("0.00"));;
		}
		/// <summary>
		/// 检查短信是否签名
		/// </summary>
		/// <param name="smsg"></param>
		/// <returns></returns>
		public static bool check_sms_issignature(string smsg)
		{
			if(smsg=="")return false;
			bool isS = false;
			if(smsg.StartsWith("【"))
			{
				if(smsg.IndexOf('】')>0)
				{
					isS = true;
				}
			}
			if(!isS){
				if(smsg.EndsWith("】"))
				{
					if(smsg.IndexOf('【')>0)
					{
						isS = true;
					}
				}
			}
		
			return isS;
		}
	}
}
