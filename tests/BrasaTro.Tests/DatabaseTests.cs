using System;
using System.Data;
using System.Data.Odbc;
using BrasaTro;
using Xunit;

namespace BrasaTro.Tests
{
    /// <summary>The program's DataOdbc on DSN BrasaTro (services.sh: MariaDB behind stubs/sqlfront),
    /// on the database test.sh loads from schema.sql and seed.sql.</summary>
    public class DatabaseTests
    {
        // As the program builds it: the password is kept encrypted and decrypted by the constructor.
        static DataOdbc Db() => new DataOdbc("BrasaTro", "brasatro", Encryptclass.Encrypt("brasatro"));

        static DataTable Read(DataOdbc db, string sql)
        {
            var ds = new DataSet();
            Assert.True(db.Readdata(sql, ref ds) >= 0, db.sMsg);
            return ds.Tables[0];
        }

        [Fact]
        public void SelectTopOneWithOrderByReturnsTheFirstRow()
        {
            var db = Db();
            var ds = new DataSet();
            Assert.Equal(1, db.Readdata("select top 1 * from sysPower where role_id='01' order by page_id desc", ref ds));
            Assert.Equal("frmzqsfstatus", ds.Tables[0].Rows[0]["page_id"].ToString());
        }

        [Fact]
        public void ReaddataCountsRowsAndGivesMinusOneWithMessageOnBadSql()
        {
            var db = Db();
            db.Execcommand("delete from wg_building where wb_id like 'dbt%'");
            for (int i = 1; i <= 3; i++)
                Assert.Equal(1, db.Execcommand("insert into wg_building(wb_id,city_id,wb_name) values('dbt" + i + "','01','" + i + "号楼')"));
            var ds = new DataSet();
            Assert.Equal(3, db.Readdata("select * from wg_building where wb_id like 'dbt%'", ref ds));
            ds = new DataSet();
            Assert.Equal(-1, db.Readdata("select * from no_such_table", ref ds));
            Assert.Contains("no_such_table", db.sMsg);
            Assert.Equal(3, db.Execcommand("delete from wg_building where wb_id like 'dbt%'"));
        }

        [Fact]
        public void ExeccommandWithParametersInsideTransactionCommitsAndRollsBack()
        {
            var db = Db();
            Assert.True(db.CreateDataSource(), db.sMsg);
            db.Execcommand("delete from T_PREFee where prefee_id in ('dbtP1','dbtP2')");
            foreach (var id in new[] { "dbtP1", "dbtP2" })
            {
                OdbcTransaction tr = db.odbcconnection.BeginTransaction();
                OdbcCommand cmd = db.odbcconnection.CreateCommand();
                cmd.Transaction = tr;
                cmd.CommandText = "insert into T_PREFee(prefee_id,user_id,fee_amount,fee_status,fee_desp) values(?,?,?,?,?)";
                cmd.Parameters.Add("@prefee_id", OdbcType.VarChar, 50, "@prefee_id").Value = id;
                cmd.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = "0101";
                cmd.Parameters.Add("@fee_amount", OdbcType.Decimal, 18, "@fee_amount").Value = 12.5m;
                cmd.Parameters.Add("@fee_status", OdbcType.Int, 4, "@fee_status").Value = 1;
                cmd.Parameters.Add("@fee_desp", OdbcType.VarChar, 50, "@fee_desp").Value = "预收款";
                Assert.Equal(1, cmd.ExecuteNonQuery());
                if (id == "dbtP1") tr.Commit(); else tr.Rollback();
            }
            DataTable t = Read(db, "select * from t_prefee where prefee_id like 'dbtP%'");
            Assert.Equal(1, t.Rows.Count);
            Assert.Equal("dbtP1", t.Rows[0]["prefee_id"].ToString());
            Assert.Equal(12.5m, Convert.ToDecimal(t.Rows[0]["fee_amount"]));
            Assert.Equal("预收款", t.Rows[0]["fee_desp"].ToString());
            Assert.Equal(1, db.Execcommand("delete from t_prefee where prefee_id=?", new[] {
                new DataOdbcParameter("@prefee_id", OdbcType.VarChar, 50, "@prefee_id", "dbtP1") }));
        }

        [Fact]
        public void ChineseTextRoundTrips()
        {
            var db = Db();
            db.Execcommand("delete from wg_city where city_id='dbt1'");
            Assert.Equal(1, db.Execcommand("insert into wg_city(city_id,city_name) values('dbt1','阳光花园·二期')"));
            Assert.Equal("阳光花园·二期", Read(db, "select city_name from wg_city where city_id='dbt1'").Rows[0][0].ToString());
            Assert.Equal(1, Read(db, "select * from wg_city where city_name='阳光花园·二期'").Rows.Count);
            db.Execcommand("delete from wg_city where city_id='dbt1'");
        }

        [Fact]
        public void GetdateAndConvert120Work()
        {
            var db = Db();
            Assert.IsType<DateTime>(Read(db, "select getdate()").Rows[0][0]);
            Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d$", Read(db, "select CONVERT(varchar, getdate(), 120)").Rows[0][0].ToString());
        }

        [Fact]
        public void DefaultPasswordKeyMatchesTheSeededLogin()
        {
            DataTable t = Read(Db(), "select * from sysUser where user_id='admin' and user_status=1");
            Assert.Equal(1, t.Rows.Count);
            Assert.Equal(t.Rows[0]["user_password"].ToString(), MD5Key.GetKeyPass("666666"));
            Assert.NotEqual(t.Rows[0]["user_password"].ToString(), MD5Key.GetKeyPass("666667"));
        }

        [Fact]
        public void EncryptclassRoundTripsWithAndWithoutKey()
        {
            string c = Encryptclass.Encrypt("brasatro");
            Assert.NotEqual("brasatro", c);
            Assert.Equal("brasatro", Encryptclass.Decrypt(c));
            string key = "0011223344556677";
            string ck = Encryptclass.Encrypt("授权信息*2024", key);
            Assert.Equal("授权信息*2024", Encryptclass.Decrypt(ck, key));
            Assert.NotEqual("授权信息*2024", Encryptclass.Decrypt(ck));
            Assert.Equal("", Encryptclass.Decrypt("not cipher text"));
        }
    }
}
