using System;
using System.Data;
using BrasaTro;
using brasatroup;
using Xunit;

namespace BrasaTro.Tests
{
    /// <summary>The shared helpers (Dataapps, commonclass, DecimalToUpper, Basicfs) through the
    /// calls the screens make, on the database test.sh loads.</summary>
    public class HelpersTests
    {
        static void Init()
        {
            if (AppStart.DataResp == null)
                AppStart.DataResp = new DataOdbc("BrasaTro", "brasatro", Encryptclass.Encrypt("brasatro"));
            Assert.True(AppStart.DataResp.CreateDataSource(), AppStart.DataResp.sMsg);
            AppStart.sLoginId = "admin";
        }

        static int Exec(string sql) => AppStart.DataResp.Execcommand(sql);

        /// <summary>
        /// All columns are strings, the shape GET_FEEMX_LSX_YS fills through its ref tables.
        /// </summary>
        static DataTable FeeTable()
        {
            var t = new DataTable();
            foreach (var c in new[] { "listid", "RM_ID", "FS_ID", "LR_STATUS", "REC_CLASS", "FEE_NO", "FEE_NAME", "START_TIME", "END_TIME",
                "LAST_NUM", "THIS_NUM", "FEE_NUM", "FEE_BL", "FEE_PRICE", "FEE_TOTAL", "FEE_ZNJ", "FEE_YOUHUI", "FEE_YOUHUI_DJSTATUS",
                "FEE_PARTAMOUNT", "FEE_SS", "FEE_NOTE", "FEE_ZNJSDATE" })
                t.Columns.Add(c, typeof(string));
            return t;
        }

        [Fact]
        public void ShortSequenceCountsFromOneAndWrapsAtItsEnd()
        {
            Init();
            Exec("delete from wg_sysseq where table_id='htest_seq'");
            string s = "";
            // A table_id with no wg_sysseq row starts at 1, padded to five digits.
            Assert.True(Dataapps.getsequence_short("htest_seq", ref s));
            Assert.Equal("00001", s);
            Assert.True(Dataapps.getsequence_short("htest_seq", ref s));
            Assert.Equal("00002", s);
            // With end_index 2 the counter has reached its end, so the next call wraps to 00001.
            Exec("update wg_sysseq set end_index=2 where table_id='htest_seq'");
            Assert.True(Dataapps.getsequence_short("htest_seq", ref s));
            Assert.Equal("00001", s);
        }

        [Fact]
        public void DatedSequenceStartsWithTheServerDate()
        {
            Init();
            Exec("delete from wg_sysseq where table_id='htest_seq2'");
            DateTime now = DateTime.MinValue;
            // Server time, not local time, so the date prefix matches even if the clocks differ.
            Assert.True(Dataapps.getserver_time(AppStart.DataResp, ref now));
            string s = "";
            Assert.True(Dataapps.getsequence("htest_seq2", ref s));
            Assert.Equal(now.ToString("yyyyMMdd") + "00001", s);
        }

        [Fact]
        public void FeeRoundingAndFormulas()
        {
            Assert.Equal(12.4m, commonclass.getFeeTranlate("角", 12.35m));
            // 2.5 gives 3, so halves are rounded up rather than to even.
            Assert.Equal(3m, commonclass.getFeeTranlate("元", 2.5m));
            Assert.Equal(1.01m, commonclass.getFeeTranlate("分", 1.005m));
            // 100 x 1.5 + 3 x 2 = 156, so the first value feeds {建筑面积} and the fourth {人数}.
            Assert.Equal(156m, commonclass.cal_bycalgs(100m, 80m, 0m, 3m, 5m, "{建筑面积}*1.5+{人数}*2"));
            Assert.True(commonclass.check_calgs("({套内面积}+{计费面积})*{楼层数}"));
            // An unbalanced bracket fails the check.
            Assert.False(commonclass.check_calgs("{建筑面积}*(2"));
            // A placeholder that is not a known field name fails the check.
            Assert.False(commonclass.check_calgs("{面积}*2"));
        }

        [Fact]
        public void TemporaryChargeIsListedWithItsLateFeeRounded()
        {
            Init();
            Exec("delete from wg_feeitem where fee_no='HT01'");
            Exec("delete from wg_feerecs where fs_id='HTFS1'");
            Assert.Equal(1, Exec("insert into wg_feeitem(fee_no,fee_name,fee_sffs,fee_type,fee_dotsize,fee_znjbl) values('HT01','临时测试费','临时性','普通费用','角',5)"));
            string fee_end = DateTime.Now.AddDays(-10).ToString("yyyy-MM-dd");
            // fee_end ten days back gives ten days of late fee on the 123.00 charge.
            Assert.Equal(1, Exec("insert into wg_feerecs(fs_id,fee_no,fee_name,user_id,start_time,end_time,fee_total,rec_status,fee_end,fee_sffs,fee_type) values('HTFS1','HT01','临时测试费','HT-R1','2024-01-01','2024-01-31',123,'0','" + fee_end + "','临时性','普通费用')"));
            DataTable list = FeeTable(), mx = FeeTable();
            var config = new autocreatefeerecconfig { sysFeeshsfee = "0", CORP_FEEDOTSIZE = 2 };
            Dataapps.GET_FEEMX_LSX_YS(config, new roomitem { RM_ID = "HT-R1" }, "HT01", "", "", ref list, ref mx);
            Assert.Single(mx.Rows);
            // 10 days x 123.00 x 5/10000 = 0.615 -> 0.62 -> to jiao 0.6.
            Assert.Equal("0.60", mx.Rows[0]["FEE_ZNJ"]);
            // 123.00 + 0.60 late fee.
            Assert.Equal("123.60", mx.Rows[0]["FEE_SS"]);
            Assert.Equal("HTFS1", list.Rows[0]["FS_ID"]);
            Exec("delete from wg_feerecs where fs_id='HTFS1'");
            Exec("delete from wg_feeitem where fee_no='HT01'");
        }

        [Fact]
        public void AmountsInChineseCapitals()
        {
            Assert.Equal("零元整", DecimalToUpper.ToUpper(0m));
            Assert.Equal("伍角整", DecimalToUpper.ToUpper(0.5m));
            Assert.Equal("壹元零伍分", DecimalToUpper.ToUpper(1.05m));
            Assert.Equal("壹拾贰元叁角肆分", DecimalToUpper.ToUpper(12.34m));
            // Runs of zero digits are read as a single 零.
            Assert.Equal("壹万零壹拾元整", DecimalToUpper.ToUpper(10010m));
            Assert.Equal("壹拾贰万叁仟肆佰伍拾陆元整", DecimalToUpper.ToUpper(123456m));
        }

        [Fact]
        public void StringLengthCountsChineseAsTwo()
        {
            Assert.Equal(3, Basicfs.getstrlen("abc"));
            Assert.Equal(4, Basicfs.getstrlen("张三"));
            // 1 for A, 2 for 栋 and 3 for 101.
            Assert.Equal(6, Basicfs.getstrlen("A栋101"));
        }

        [Fact]
        public void SeededLoginSeesItsEstateAndItsRolePages()
        {
            Init();
            Assert.Contains("'01'", Dataapps.get_access_valid_cities().Split(','));
            AppStart.sLoginId = "nobody";
            // An unknown login gets a quoted empty value, not an empty string.
            Assert.Equal("''", Dataapps.get_access_valid_cities());
            AppStart.sLoginId = "admin";
            if (AppStart.fsApp == null) AppStart.fsApp = new frmMain();
            var ds = new DataSet();
            int pages = AppStart.DataResp.Readdata("select * from syspower where role_id='01'", ref ds);
            Assert.True(pages > 0);
            // ListPower reports as many pages as syspower holds for role 01.
            Assert.Equal(pages, AppStart.fsApp.ListPower("admin"));
        }

        [Fact]
        public void DuplicatePositionNameIsRefused()
        {
            Init();
            Exec("delete from bas_zwlx where zwlx_name='测试岗位H'");
            var rec = new rec_zwlx { zwlx_name = "测试岗位H" };
            Assert.Equal(1, Dataapps.zwlx_add(ref rec));
            Assert.NotEqual("", rec.zwlx_id);
            var dup = new rec_zwlx { zwlx_name = "测试岗位H" };
            // 2 means the name already exists; no second record is added.
            Assert.Equal(2, Dataapps.zwlx_add(ref dup));
            // Code 2 turns the kind and the name into the 已存在 message.
            Assert.Equal("岗位类型<测试岗位H>已存在!", Dataapps.get_msg("岗位类型", dup.zwlx_name, 2));
            Assert.Equal(1, Dataapps.zwlx_del(rec));
        }
    }
}
