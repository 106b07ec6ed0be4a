using System;
using System.Resources;

namespace WELVOLIA.Common
{
  /// <summary>
  /// The library's string table (Resources/Strings.resx). An id the table does not hold comes back
  /// as it was given.
  /// </summary>
  public static class Resource
  {
    private static readonly ResourceManager m_resource_manager = new ResourceManager("WELVOLIA.Common.Resources.Strings", typeof(Resource).Assembly);

    public static string String(string Id)
    {
      return m_resource_manager.GetString(Id) ?? Id;
    }

    /// <summary>
    /// The text of Id with its {0}, {1}, ... replaced by Args.
    /// </summary>
    public static string String(string Id, params Object[] Args)
    {
      return string.Format(String(Id), Args);
    }
  }
}
