/*
 * Holds identity data for a logged-in client: a token and names shared by all, plus person or
 * device ids in subclasses.
 */
namespace PhotoPresentation.Services
{
  public abstract class UserInfo
  {
    public string Token { get; set; }
    public string Fullname { get; set; }
    public string Username { get; set; }

  }
  public class PersonUserInfo : UserInfo
  {
    public int CashId { get; set; }
    public int PersonId { get; set; }
  }

  public class DeviceUserInfo : UserInfo
  {
    public int DeviceId { get; set; }
  }
}
