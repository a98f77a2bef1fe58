/*
 * Logs in against the server's request port and publishes each stage of the login (in progress,
 * invalid, error, success) on a status subject. A successful login stores a DeviceUserInfo holding
 * the returned token, which callers read from UserInfo after awaiting Login. A rejected login or a
 * caught error sets UserInfo to null.
 */
using Common;
using Common.Auth;
using log4net;
using PhotoPresentation.Comms;
using PhotoPresentation.Comms.Transport;
using PhotoPresentation.Utils;
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;

namespace PhotoPresentation.Services
{
  public class UserProvider : IUserProvider
  {
    private readonly static ILog m_logger = LogManager.GetLogger(typeof(UserProvider));
    string m_address;

    /// <summary>
    /// A plain subject, so the Idle state sent from the constructor reaches no one; nothing can
    /// subscribe before construction ends.
    /// </summary>
    Subject<LoginInfo> m_subject = new Subject<LoginInfo>();

    public UserProvider(string address)
    {
      m_address = address;
      m_subject.OnNext(new LoginInfo(LoginStatus.Idle));
    }

    public UserInfo UserInfo { get; private set; }

    public async Task Login(string username, string password)
    {
      m_logger.DebugFormat("Login with username: {0}", username);
      // Blank or whitespace credentials stop here with an Error status and no server call, and
      // UserInfo keeps its previous value.
      if (string.IsNullOrWhiteSpace(username) || string.IsNullOrWhiteSpace(password))
      {
        m_subject.OnNext(new LoginInfo(LoginStatus.Error, "Login i hasło jest wymagane."));
        return;
      }
      m_subject.OnNext(new LoginInfo(LoginStatus.InProgress, "Trwa logowanie..."));

      // Login goes to the request port with a 10 second timeout.
      var client = new PhotoClient(TimeSpan.FromSeconds(10), Address);

      using (client)
      {
        client.Connect();
        try
        {
          var response = await client.Login(username, password);
          // A reply with IsSuccess false is a rejected login, reported as Invalid with the
          // server's message.
          if (!response.IsSuccess)
          {
            UserInfo = null;
            m_subject.OnNext(new LoginInfo(LoginStatus.Invalid, response.Message));
            return;
          }


          // Login always produces a DeviceUserInfo, so the PersonUserInfo ids are never set here.
          UserInfo = new DeviceUserInfo
          {
            Token = response.Token,
            DeviceId = response.DeviceId,
            Fullname = response.Fullname,
            Username = response.Username,
          };

          m_subject.OnNext(new LoginInfo(LoginStatus.Success));
        }
        catch (ErrorResponseException ex)
        {
          UserInfo = null;
          // Shows the server's user message when there is one, otherwise a generic text.
          m_subject.OnNext(new LoginInfo(LoginStatus.Error, ex.ErrorDetail?.UserMessage ?? "Serwer zwrócił błąd."));
        }
        catch (Exception)
        {
          UserInfo = null;
          m_subject.OnNext(new LoginInfo(LoginStatus.Error, "Nieprawidłowa odpowiedź z serwera..."));
        }
      }
    }

    /// <summary>
    /// Each get builds a new shared pipeline over m_subject; subscribers see only states raised
    /// after they attach.
    /// </summary>
    public IObservable<LoginInfo> LoginStatusStream
    {
      get
      {
        return Observable.Create<LoginInfo>(observer =>
        {
          var subscription = m_subject.Subscribe(observer);
          var disposables = new System.Reactive.Disposables.CompositeDisposable();

          disposables.Add(subscription);

          return disposables;
        }).Repeat().Publish().RefCount();
      }
    }

    /// <summary>
    /// Appends the snapshot port to the stored host, giving "host:port".
    /// </summary>
    public string Address
    {
      get
      {
        return string.Format( "{0}:{1}", m_address, SnapshotProtocol.Port);
      }
    }
  }
}
