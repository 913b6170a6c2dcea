/*
 * Loads the current role's permissions for one page from the sysPower table into four integer
 * fields. The constructor runs the lookup right away, using AppStart.sRoleId and the given page
 * ID. Only the first returned row is read, and any value that cannot be read stays 0.
 */
using System;
using System.Data;

namespace BrasaTro
{
    /// <summary>
    /// 页面权限，作为页面上的公共属性
    /// </summary>
   public class PagePower
   {
       /// <summary>
       /// power_view comes from the iPower column, and the other three come from modifypower,
       /// deletepower and insertpower; each holds the parsed number as-is.
       /// </summary>
       public int power_view = 0;
       public int power_modify = 0;
       public int power_delete = 0;
       public int power_insert = 0;
       /// <summary>
       /// 构造函数
       /// </summary>
       /// <param name="page">页面ID</param>
       public PagePower(String page)
       {
           getpower(page);
       }
       /// <summary>
       /// 转义SQL字符串中的单引号
       /// </summary>
       private static string SqlText(object value)
       {
           // Doubles each single quote so the value stays inside its quoted literal, e.g. a'b
           // becomes a''b; null becomes an empty string.
           return value == null ? "" : value.ToString().Replace("'", "''");
       }
       /// <summary>
       /// 根据页面ID，角色号（全局变量AppStart.sRoleId）获取页面权限如果不设置，则为0
       /// </summary>
       /// <param name="spage_id">页面ID</param>
       private void getpower(String spage_id)
       {
           DataSet dret = new DataSet();
           int ret_value = AppStart.DataResp.Readdata("select * from sysPower where Role_id='" + SqlText(AppStart.sRoleId) + "' and Page_Id='" + SqlText(spage_id)
            + "'", ref dret);
           // A Readdata result below 1 resets all four fields to 0.
           if (ret_value < 1)
           {
               power_view = 0;
               power_modify = 0;
               power_delete = 0;
               power_insert = 0;
           }
           else
           {
               // Each column is parsed in its own try block, so a missing column, DBNull (whose
               // ToString is empty) or non-numeric text zeroes just that field; an empty table
               // throws on Rows[0] and zeroes all four.
               try
               {
                   power_view = int.Parse(dret.Tables[0].Rows[0]["iPower"].ToString());
               }
               catch
               {
                   power_view = 0;
               }
               try
               {
                   power_insert = int.Parse(dret.Tables[0].Rows[0]["insertpower"].ToString());
               }
               catch
               {
                   power_insert = 0;
               }
               try
               {
                   power_delete = int.Parse(dret.Tables[0].Rows[0]["deletepower"].ToString());
               }
               catch
               {
                   power_delete = 0;
               }
               try
               {
                   power_modify = int.Parse(dret.Tables[0].Rows[0]["modifypower"].ToString());
               }
               catch
               {
                   power_modify = 0;
               }

           }
       }
   }
}
