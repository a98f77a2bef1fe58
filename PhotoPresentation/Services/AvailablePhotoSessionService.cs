/*
 * Connects to the photo server through a reliable subscriber and decodes pushed messages with the
 * known-type table. It stores each decoded message in the last-value cache and republishes
 * photo-session notices on a replay subject. Callbacks from the client feed connection states into
 * a status subject. Initialize must run first, because it sets the token, the topics and the
 * client that the other members use, and it builds the repository that MainViewModel listens to.
 * Request calls such as logout and the session listing each open a short-lived PhotoClient on an
 * address derived from the subscriber address.
 */
using Common;
using Common.Models;
using Common.Models.List;
using Common.Models.Photo;
using Common.Models.Product;
using log4net;
using PhotoPresentation.Comms;
using PhotoPresentation.Comms.Transport;
using PhotoPresentation.Repositories;
using PhotoPresentation.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Channels;
using System.Threading.Tasks;

namespace PhotoPresentation.Services
{
    public class AvailablePhotoSessionService : IAvailablePhotoSessionService, IDisposable
  {
    private readonly static ILog m_logger = LogManager.GetLogger(typeof(AvailablePhotoSessionService));

    private ReliableClient _client;

    /// <summary>
    /// Maps a message type to its serializer and key extractor; HandleUpdate looks it up for each
    /// message.
    /// </summary>
    private IDictionary<Type, TypeConfig> _knownTypes;

    /// <summary>
    /// Maps topic text to its message type; its keys are also the topics subscribed in Initialize.
    /// </summary>
    private IDictionary<string, Type> _topics;

    private ILastValueCache _lastValueCache;

    /// <summary>
    /// A plain subject, so a connection state raised before anyone subscribes is lost.
    /// </summary>
    Subject<ConnectionInfo> m_subject = new ();

    // Replays the last notice: the refresh pushed on connect may come before the grid subscribes.
    ReplaySubject<NewPhotoSessionsChanged> m_photoSessionSubject = new (1);
    Subject<ProductCatalog> m_productCatalogSubject = new();
    private string m_server;
    private string m_token;

    public void Initialize(string token, IEnumerable<string> server, IDictionary<Type, TypeConfig> knownTypes, IDictionary<string, Type> topics, ILastValueCache lastValueCache)
    {
      _knownTypes = knownTypes;
      _topics = topics;
      m_token = token;
      _lastValueCache = lastValueCache;

      m_server = server.First();
      // Only the first address is kept and reported as connecting, while the client receives all
      // of them.
      m_subject.OnNext(new ConnectionInfo(ConnectionStatus.Connecting, server.First()));

      // Notices come from StreamingProtocol.Port; request calls use SnapshotProtocol.Port, reached
      // by swapping the port text in the subscriber address.
      _client = ReliableClient.CreateInstance(token, server.Select(x => $"{x}:{StreamingProtocol.Port}"), HandleUpdate, (x, m)  => {
        // Failure callback with an exception and a message; it marks the connection closed at the
        // current subscriber address.
        m_logger.Fatal($"Problem z połączeniem. Połączenie zamknięte. Komunikat: {m}", x);
        m_subject.OnNext(new ConnectionInfo(ConnectionStatus.Closed, _client.SubscriberAddress));
      }, GetSnapshots, 
        () => 
        {
          // Reconnect-attempt callback; the status goes back to Connecting.
          m_logger.Warn($"Próba ponownego połączenia.");
          m_subject.OnNext(new ConnectionInfo(ConnectionStatus.Connecting, _client.SubscriberAddress));
        }, () => {
          m_logger.Fatal($"Połączenie zostało zamknięte.");
          m_subject.OnNext(new ConnectionInfo(ConnectionStatus.Closed, _client.SubscriberAddress));
        });

      foreach (var item in _topics.Keys)
      {
        // Each subscription combines topic and token as "topic|token".
        _client.Subscribe($"{item}|{token}");
      }

      // Created anew on each Initialize call, so callers must read the property afterwards.
      PhotoSessionAvailableRepository = new PhotoAvailableRepository(new AvailablePhotoClient(this));
    }

    /// <summary>
    /// Lets other code push a notice into the same replay stream that server messages feed.
    /// </summary>
    public void PublishChange(NewPhotoSessionsChanged photo)
    {
      m_logger.Debug($"Enter to PublishChange, AvailablePhotoSession: {photo}");
      if (m_photoSessionSubject != null)
      {
        m_photoSessionSubject.OnNext(photo);
      }
    }

    /// <summary>
    /// The first frame of a message carries the topic text and the last frame carries the
    /// serialized body.
    /// </summary>
    private void HandleUpdate(NetMQ.NetMQMessage m)
    {
      m_logger.DebugFormat("Enter to HandleUpdate. Komunikat z subscriber: {0}", m?.First?.ConvertToString());

      var topic = m.First.ConvertToString();
      var msg = m.Last.Buffer;
      // The dictionary indexer throws for an unknown topic, so the null check below only catches a
      // topic mapped to a null type.
      var t = _topics[topic];

      if (t != null)
      {
        var typeConfig = _knownTypes[t];

        var obj = typeConfig.Serializer.Deserialize(msg);
        var key = typeConfig.KeyExtractor.Extract(obj);
        m_logger.Debug($"HandleUpdate: Type: {typeConfig}, Key: {key}, obiekt: {obj}");

        // Only photo-session messages go to the stream, but every decoded message of any topic
        // updates the cache.
        if (topic == Topics.NewPhotoSessions.ToString())
        {
          var photoSession = obj as NewPhotoSessionsChanged;
          if (photoSession != null)
          {
            m_photoSessionSubject.OnNext(photoSession);
          }
        }
        
        _lastValueCache.AddOrUpdateOrRemove(topic, key, obj);
      }
    }

    /// <summary>
    /// Reports Connected and then pushes a RefreshRequired notice with id -1. Each notice makes
    /// MainViewModel fetch its list again, so a reconnect reloads the screen.
    /// </summary>
    public void GetSnapshots()
    {
      try
      {
        m_logger.InfoFormat("Enter to GetSnapshots. Nawiązano ponownie połączenie z adresem: {0}", _client.SubscriberAddress);
        m_subject.OnNext(new ConnectionInfo(ConnectionStatus.Connected, _client.SubscriberAddress));

        m_photoSessionSubject.OnNext(new NewPhotoSessionsChanged(-1, UpdateStreamStatus.RefreshRequired));

      }
      catch (Exception ex)
      {
        m_logger.Fatal($"problem z pobraniem zdjec.", ex);
      }

    }


    /// <summary>
    /// Opens a new request client for each call and disposes it afterwards. An auth failure returns
    /// Success = false; any other error is logged and rethrown.
    /// </summary>
    public async Task<LogoutResponseData> Logout()
    {
      m_logger.Info($"Enter to Logout. ");
      // Replace swaps every occurrence of the port text, including inside the host part.
      var adr = _client.SubscriberAddress.Replace(StreamingProtocol.Port.ToString(), SnapshotProtocol.Port.ToString());
      var client = new PhotoClient(TimeSpan.FromSeconds(30), adr);
      using (client)
      {
        client.Connect();
        try
        {
          return await client.Logout(m_token);
        }
        catch (AuthResponseException AuEx)
        {
          m_logger.Warn("Problem z zalogowaniem - musisz ponownie się zalogować.", AuEx);
          return new LogoutResponseData { Success = false };
        }
        catch (ErrorResponseException ex)
        {
          m_logger.Warn("Serwer zwrócił błąd: ", ex);
          throw ex;
        }
        catch (Exception ex)
        {
          m_logger.Warn("Nieoczekiwany błąd: ", ex);
          throw ex;
        }
      }
    }

    public IObservable<NewPhotoSessionsChanged> GetUpdatePhotosRequiredStream()
    {
      return m_photoSessionSubject.AsObservable();
    }

    /// <summary>
    /// Each get builds a new shared pipeline: the first subscriber attaches it to m_subject and the
    /// last one to leave detaches it. Subscribers only see states raised after they attach.
    /// </summary>
    public IObservable<ConnectionInfo> ConnectionStatusStream
    {
      get
      {
        return Observable.Create<ConnectionInfo>(observer =>
        {
          var subscription = m_subject.Subscribe(observer);
          var disposables = new System.Reactive.Disposables.CompositeDisposable();

          disposables.Add(subscription);

          return disposables;
        }).Repeat().Publish().RefCount();
      }
    }

    public IPhotoSessionAvailableRepository PhotoSessionAvailableRepository { get; private set; }

    /// <summary>
    /// Disposes only the client; the subjects stay open.
    /// </summary>
    public void Dispose()
    {
      if (_client != null)
        _client.Dispose();
    }

    /// <summary>
    /// Works like Logout, except that every failure, auth included, is logged and rethrown to the
    /// caller.
    /// </summary>
    public async Task< SearchListResponseData< AvailablePhotoSession> > DisplayPhotoSessions( DisplayPhotoSession request)
    {
      m_logger.InfoFormat("Enter to SearchPhotoSessions....");
      var adr = _client.SubscriberAddress.Replace(StreamingProtocol.Port.ToString(), SnapshotProtocol.Port.ToString());
      var client = new PhotoClient(TimeSpan.FromSeconds(30), adr);
      using (client)
      {
        client.Connect();
        try
        {
          return await client.DisplayPhotoSessions(m_token, request);
        }
        catch (AuthResponseException AuEx)
        {
          m_logger.Warn("Problem z zalogowaniem - musisz ponownie się zalogować.", AuEx);
          throw;
        }
        catch (ErrorResponseException ex)
        {
          m_logger.Warn("Serwer zwrócił błąd: ", ex);
          throw;
        }
        catch (Exception ex)
        {
          m_logger.Warn("Nieoczekiwany błąd: ", ex);
          throw;
        }
      }

    }
  }
}
