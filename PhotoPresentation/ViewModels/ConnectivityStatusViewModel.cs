/*
 * Turns the photo session service's connection-status stream into bindable Server, Status and
 * Disconnected values. The constructor subscribes once and sends each ConnectionInfo to
 * OnStatusChange on the dispatcher scheduler. Errors from the stream are only logged. LoggedAs is
 * computed from the user provider rather than stored, so each update re-announces it.
 */
using System;
using System.Reactive.Linq;
using PhotoPresentation.Comms.Transport;
using log4net;
using PhotoPresentation.Services;

namespace PhotoPresentation.ViewModels;

public class ConnectivityStatusViewModel : ViewModelBase
{
    private string server;

    private string status;

    private string version;

    private bool disconnected;

    private IUserProvider m_userProvider;

    private static readonly ILog log = LogManager.GetLogger(typeof(ConnectivityStatusViewModel) );

    public ConnectivityStatusViewModel(IAvailablePhotoSessionService photoService, IConcurrencyService concurrencyService, IUserProvider userProvider)
    {
        m_userProvider = userProvider;

        // ObserveOn moves each notification onto the dispatcher so the property setters run there,
        // while SubscribeOn only chooses where the subscription is made.
        photoService.ConnectionStatusStream.ObserveOn(concurrencyService.Dispatcher)
            .SubscribeOn(concurrencyService.TaskPool).Subscribe(OnStatusChange, ex =>
            {
                log.Error("An error occurred within the connection status stream.", ex);
            });
    }

    private void OnStatusChange(ConnectionInfo connectionInfo)
    {
        Server = connectionInfo.Server;

        // LoggedAs has no backing field, so it is re-announced on each update to make bound views
        // re-read the user.
        OnPropertyChanged(nameof(LoggedAs));

        switch (connectionInfo.ConnectionStatus)
        {
            case ConnectionStatus.Connecting:
                Status = "Łączenie...";
                // Connecting counts as disconnected, so Disconnected is false only in the
                // Connected state.
                Disconnected = true;
                break;
            case ConnectionStatus.Connected:
                Status = "Połączono";
                Disconnected = false;
                break;
            case ConnectionStatus.Closed:
                Status = "Rozłączono";
                Disconnected = true;
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    public string Server
    {
        get => server;
        set => SetProperty(ref server, value);
    }

    public string Status
    {
        get => status;
        set => SetProperty(ref status, value);
    }

    public bool Disconnected
    {
        get => disconnected;
        set => SetProperty(ref disconnected, value);
    }

    public string Version => App.Version;

    /// <summary>
    /// A null provider or UserInfo leaves both parts empty, giving "() - ".
    /// </summary>
    public string LoggedAs => $"({m_userProvider?.UserInfo?.Username}) - {m_userProvider?.UserInfo?.Fullname}";
}
