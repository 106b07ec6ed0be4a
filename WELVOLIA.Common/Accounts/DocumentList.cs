using System;
using System.Collections.Generic;

namespace WELVOLIA.Common
{
  /// <summary>
  /// The scanned documents of an account holder or beneficiary.
  /// </summary>
  public class DocumentList : List<ScannedDocument>
  {
  }

  public class ScannedDocument
  {
    public String Name { get; set; }
    public Byte[] Content { get; set; }
  }
}
