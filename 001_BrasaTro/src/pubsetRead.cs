namespace BrasaTro
{
    /// <summary>
    /// Every field starts as "", never null. psr_type holds "0" for not uploaded or "1" for
    /// uploaded.
    /// </summary>
    public class pubsetRead
    {

        public string psr_id = "";  //ID
        public string rp_id = "";  // 代收员编码
        public string ps_id = "";  //表用户编码
        public string ps_setid = "";  //抄表编号
        public string ps_name = "";  //表用户姓名
        public string ps_lc = "";  //住房类型
        public string ps_addr = "";  //表用户地址
        public string psr_qd = "";  //起度
        public string psr_zd = "";  //止度
        public string psr_bl = "";  //倍率
        public string psr_num = "";  //电量
        public string psr_price = "";  //电价
        public string psr_total = "";  //金额
        public string psr_date = "";  //抄表日期
        public string psr_creatime = "";  //建单时间
        public string psr_note = "";  //备注
        public string psr_type = "";  //上传否类型 （0未上传 1已上传）
    }
}
