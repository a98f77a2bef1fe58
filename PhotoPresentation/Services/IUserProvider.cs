/*
 * Logs in and holds UserInfo, which stays null after failed logins.
 */
using System.Threading.Tasks;

namespace PhotoPresentation.Services
{
  public interface IUserProvider
  {
    UserInfo UserInfo { get; }
    Task Login(string username, string password);
  }
}
