using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using Bralavia.Database;

namespace WELVOLIA.Common
{
  /// <summary>
  /// General parameters (table GENERAL_PARAMS), read from the database on every call with a
  /// connection of their own. A missing row, a null value or one that does not parse gives the
  /// caller's default.
  /// </summary>
  public static class GeneralParam
  {
    public static Int32 GetInt32(String Group, String Subject, Int32 Default)
    {
      Int32 _value;

      return Int32.TryParse(ReadValue(Group, Subject), NumberStyles.Integer, CultureInfo.InvariantCulture, out _value) ? _value : Default;
    }

    public static Decimal GetDecimal(String Group, String Subject, Decimal Default)
    {
      Decimal _value;

      return Decimal.TryParse(ReadValue(Group, Subject), NumberStyles.Number, CultureInfo.InvariantCulture, out _value) ? _value : Default;
    }

    /// <summary>
    /// "1" or "true" is true, "0" or "false" is false (any case).
    /// </summary>
    public static Boolean GetBoolean(String Group, String Subject, Boolean Default)
    {
      String _value;

      _value = (ReadValue(Group, Subject) ?? String.Empty).Trim();

      if (_value == "1" || String.Equals(_value, bool.TrueString, StringComparison.OrdinalIgnoreCase))
      {
        return true;
      }
      if (_value == "0" || String.Equals(_value, bool.FalseString, StringComparison.OrdinalIgnoreCase))
      {
        return false;
      }

      return Default;
    }

    public static String GetString(String Group, String Subject, String Default)
    {
      return ReadValue(Group, Subject) ?? Default;
    }

    private static String ReadValue(String Group, String Subject)
    {
      StringBuilder _sql_sb;
      Object _value;

      _sql_sb = new StringBuilder();
      _sql_sb.AppendLine("SELECT  GP_KEY_VALUE                 ");
      _sql_sb.AppendLine("  FROM  GENERAL_PARAMS               ");
      _sql_sb.AppendLine(" WHERE  GP_GROUP_KEY   = @pGroup     ");
      _sql_sb.AppendLine("   AND  GP_SUBJECT_KEY = @pSubject   ");

      using (SqlConnection _sql_conn = WGDB.Connection())
      {
        using (SqlCommand _cmd = new SqlCommand(_sql_sb.ToString(), _sql_conn))
        {
          _cmd.Parameters.Add("@pGroup", SqlDbType.NVarChar, 50).Value = Group;
          _cmd.Parameters.Add("@pSubject", SqlDbType.NVarChar, 50).Value = Subject;

          _value = _cmd.ExecuteScalar();
        }
      }

      return (_value == null || _value == DBNull.Value) ? null : _value.ToString();
    }
  }
}
