/*
 * Drives the main screen. The load command logs in, retrying every five seconds until a token
 * comes back, then initializes the session service and subscribes to its refresh stream. Each
 * refresh notice waits the configured delay, fetches one page of photo sessions and replaces the
 * bound PhotoSessions collection. A static flag stops fetches from overlapping, and the closing
 * command logs out, then disposes the subscription and the service.
 */
using CommunityToolkit.Mvvm.Input;
using Common;
using Common.Models;
using Common.Models.Photo;
using log4net;
using PhotoPresentation.Comms.Transport;
using PhotoPresentation.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PhotoPresentation.ViewModels
{
  public class MainViewModel : ViewModelBase, IDisposable
  {
    private readonly static ILog m_logger = LogManager.GetLogger(typeof(MainViewModel));
    private IDisposable? m_imageChangesRequired;
    /// <summary>
    /// Static, so all instances share it: 1 while a fetch runs and 0 otherwise.
    /// </summary>
    private static int m_sync = 0;

    public string Greeting => "Welcome to Avalonia@!";
    public ConnectivityStatusViewModel ConnectivityStatusViewModel { get; private set; }
    public string Version { get; set; }
    public IAsyncRelayCommand OnLoadCommand { get; }
    public IAsyncRelayCommand OnClosingCommand { get; }

    public bool IsInitialized { get; private set; }
    public bool IsError { get; private set; }
    public int DisplayColumns { get; set; }
    public string ErrorMessage { get; private set; }

    public ObservableCollection<PhotoPresentationViewModel> PhotoSessions { get; private set; } = new();

    private IConcurrencyService m_concurrencyService;
    private IAvailablePhotoSessionService m_availablePhotoSession;
    private IUserProvider m_userProvider;

    public MainViewModel(IAvailablePhotoSessionService availablePhotoSession, IUserProvider userProvider, ConnectivityStatusViewModel connectivityStatusViewModel, IConcurrencyService concurrencyService)
    {
      m_availablePhotoSession = availablePhotoSession;
      m_userProvider = userProvider;
      ConnectivityStatusViewModel = connectivityStatusViewModel;
      m_concurrencyService = concurrencyService;

      OnLoadCommand = new AsyncRelayCommand(Load);
      OnClosingCommand = new AsyncRelayCommand(Closing);

      // Half the configured photo count, rounded down by integer division: 8 gives 4 columns and 7
      // gives 3.
      DisplayColumns = App.Configuration.DisplayCountPhotos / 2;
    }

    /// <summary>
    /// Logout runs first; if it throws, the empty catch also skips disposing the subscription and
    /// the service.
    /// </summary>
    private async Task Closing()
    {
      try
      {
        await m_availablePhotoSession.Logout();
        m_imageChangesRequired?.Dispose();
        m_availablePhotoSession?.Dispose();
      }
      catch { }
    }

    private async Task Load()
    {
      try
      {
        Dictionary<string, Type> topics;
        // The loop exits only once a non-empty token is set. Login reports rejected credentials
        // and server errors on its status stream instead of throwing, so these keep the loop
        // retrying.
        while (true)
        {
          m_logger.Debug($"Logowanie: {App.Configuration.ApiSettings.Address}, {App.Configuration.ApiSettings.UserName}...");

          await m_userProvider.Login(App.Configuration.ApiSettings.UserName, App.Configuration.ApiSettings.Password);
          topics = new Dictionary<string, Type>
          {
            { Topics.NewPhotoSessions.ToString(), typeof(NewPhotoSessionsChanged) },
          };
          if (!String.IsNullOrEmpty(m_userProvider.UserInfo?.Token)) break;
          await Task.Delay(5000);
        }
        // The cache callback only writes each update to the console.
        var lastValueCache = new DefaultLastValueCache<object>(topics.Keys, (t, k, o) =>
        {
          Console.WriteLine($"Client Cache Updated. Topic:{t} Key:{k} Value:{o} ClientTime:{DateTime.Now.ToString("hh:mm:ss.fff")}");
        });

        // The service receives only the single configured address.
        m_availablePhotoSession.Initialize(m_userProvider.UserInfo.Token, new[] { App.Configuration.ApiSettings.Address }, App.KnownTypes, topics, lastValueCache);
        SubscribeImageChanges();

      }
      catch (Exception ex)
      {
        // Any failure in login or setup sets the error text and flag, and change notifications are
        // raised by hand for both.
        m_logger.Error("Problem z dostępem do serwera.", ex);
        ErrorMessage = "Problem z dostępem do serwera.";
        IsError = true;
        OnPropertyChanged(nameof(ErrorMessage));
        OnPropertyChanged(nameof(IsError));
      }
    }

    private void SubscribeImageChanges()
    {
      // Notices are handled on the Dispatcher scheduler and the subscription is made on the task
      // pool. An error is only logged, and it ends this subscription.
      m_imageChangesRequired = m_availablePhotoSession.PhotoSessionAvailableRepository.GetUpdatePhotosRequiredStream().ObserveOn(m_concurrencyService.Dispatcher).SubscribeOn(m_concurrencyService.TaskPool).Subscribe(
          photoSessionsChanged => UpdateImages(photoSessionsChanged),
          ex => m_logger.Error("An error occurred within the trade stream", ex)
        );
    }

    private void UpdateImages(NewPhotoSessionsChanged photoSessionsChanged)
    {
      // Blocks the handling thread for the delay before fetching; a delay of 3 sleeps for 3000 ms.
      if (App.Configuration.DeleayDisplaySeconds > 0)
      {
        Thread.Sleep(App.Configuration.DeleayDisplaySeconds * 1000);
      }
      UpdateImagesDelay(photoSessionsChanged);
    }

    private void UpdateImagesDelay(NewPhotoSessionsChanged photoSessionsChanged)
    {

      // A notice that arrives while another fetch runs is dropped, not queued.
      if (Interlocked.CompareExchange(ref m_sync, 1, 0) != 0)
      {
        return;
      }

      try
      {
        // Requests sessions from the configured delay ago; a delay of 3 sets Date to now minus 3
        // seconds.
        var displayPhotoSessionTask = m_availablePhotoSession.DisplayPhotoSessions(new DisplayPhotoSession
        {
          Date = DateTime.Now.AddSeconds(-1 * App.Configuration.DeleayDisplaySeconds),
          Page = App.Configuration.StartPage,
          PageSize = App.Configuration.DisplayCountPhotos,
          PhotoSize = PhotoSize.Small,
          DeviceIds = App.Configuration.DisplayIds
        });

        // Waits synchronously, so the handling thread is held until a reply or an error comes
        // back.
        displayPhotoSessionTask.Wait();

        // Removes the items one by one while looping over a copy, because a collection can't
        // change during its own enumeration.
        foreach (var photoSession in PhotoSessions.ToList())
        {
          PhotoSessions.Remove(photoSession);
        }

        foreach (var photoSession in displayPhotoSessionTask.Result.Results)
        {
          // Only the first photo of each session is shown; a session with no photos throws here,
          // and the catch logs it.
          var photo = photoSession.Photos.First();
          PhotoSessions.Add(new PhotoPresentationViewModel
          {
            CreatedAt = photoSession.CreatedAt,
            Id = photoSession.Id,
            Number = photoSession.Number,
            TimeStamp = photoSession.TimeStamp,
            PhotoId = photo.Id,
            Index = photo.Index,
            Data = photo.Data,
            OryginalHeight = photo.OryginalHeight,
            OryginalWidth = photo.OryginalWidth,
            PhotoDeviceId = photo.DeviceId
          });
        }
      }
      catch (Exception ex)
      {
        m_logger.Error("Problem z aktualizacją zdjęć...", ex);
      }
      finally
      {
        // Reset in finally so that a failed fetch does not block later notices.
        Interlocked.Exchange(ref m_sync, 0);
      }
    }

    public void Dispose()
    {
      if (m_imageChangesRequired != null)
      {
        m_imageChangesRequired.Dispose();
        m_imageChangesRequired = null;
      }
    }
  }
}
