using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Bralavia.Database;

namespace WELVOLIA.Common
{
  /// <summary>
  /// The cashier functionalities granted to each user (GUI_USER_PERMISSIONS).
  /// </summary>
  public static class ProfilePermissions
  {
    /// <summary>
    /// True when the user is granted the functionality. Reads on a connection of its own.
    /// </summary>
    public static Boolean IsGranted(Int32 UserId, Int32 Functionality)
    {
      StringBuilder _sql_sb;

      _sql_sb = new StringBuilder();
      _sql_sb.AppendLine("SELECT  COUNT(*)                              ");
      _sql_sb.AppendLine("  FROM  GUI_USER_PERMISSIONS                  ");
      _sql_sb.AppendLine(" WHERE  GUP_USER_ID = @pUserId                ");
      _sql_sb.AppendLine("   AND  GUP_FUNCTIONALITY = @pFunctionality   ");

      using (SqlConnection _sql_conn = WGDB.Connection())
      {
        using (SqlCommand _cmd = new SqlCommand(_sql_sb.ToString(), _sql_conn))
        {
          _cmd.Parameters.Add("@pUserId", SqlDbType.Int).Value = UserId;
          _cmd.Parameters.Add("@pFunctionality", SqlDbType.Int).Value = Functionality;

          return Convert.ToInt32(_cmd.ExecuteScalar()) > 0;
        }
      }
    }
  }
}
