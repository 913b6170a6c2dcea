/*
 * Holds plain data: usbdogclass groups string settings with a srv_dog_info instance, and
 * rec_building holds building strings. Neither class has any logic, and every string field starts
 * empty.
 */
using System.Data.OleDb;
using System.Windows.Forms;
using System.Management;

namespace BrasaTro
{
	public class usbdogclass
	{
        /// <summary>
        /// Created when the object is built, so a new instance never has a null srv_info.
        /// </summary>
        public srv_dog_info srv_info = new srv_dog_info();//使用期限

        public string sn_id="";//软件序列号
		public string k_fangan="";//加密方案:EV J P H
		public string s_softindex="";//软件特征索引:2222 2221 1002 1001
		public string s_ver="";//软件版本
		public string is_pc="";//是否单机
		public string s_writedate="";
		public string s_random="";
		public string s_write_depart="";//写入单位
		public string s_otherinfo="";//其他信息
		public string s_srckey="";

		public usbdogclass()
		{
		}
	}

    public class rec_building
    {
        public string city_id = "";//段属性
        public string city_name = "";
        public string wb_id = "";//系统唯一编号
        public string wb_name = "";
        public string wb_note = "";

        public rec_building()
        {
        }
    }


}
