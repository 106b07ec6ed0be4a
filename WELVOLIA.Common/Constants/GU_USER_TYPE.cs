namespace Bralavia.Enums
{
  /// <summary>
  /// The type of a user (GUI_USERS.GU_USER_TYPE). The system users have one user per type; the
  /// numbers of the system user match the domain's UserType.
  /// </summary>
  public enum GU_USER_TYPE
  {
    SYS_SYSTEM = 1,
    KIOSK = 2
  }
}
