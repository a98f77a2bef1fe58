/*
 * Contract of the display's server service. Initialize supplies the token, server addresses,
 * notice type settings, topic-to-type map and last-value cache; after that the service searches
 * photo sessions, logs out, and streams connection status and new-session notices.
 */
using Common;
using Common.Models;
using Common.Models.List;
using Common.Models.Photo;
using PhotoPresentation.Comms.Transport;
using PhotoPresentation.Repositories;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PhotoPresentation.Services
{
  public interface IAvailablePhotoSessionService : IDisposable
  {
    void Initialize(string token, IEnumerable<string> server, IDictionary<Type, TypeConfig> knownTypes, IDictionary<string, Type> topics, ILastValueCache lastValueCache);
    Task<SearchListResponseData<AvailablePhotoSession>> DisplayPhotoSessions(DisplayPhotoSession request);
    Task<LogoutResponseData> Logout();
    IObservable<ConnectionInfo> ConnectionStatusStream { get; }
    IPhotoSessionAvailableRepository PhotoSessionAvailableRepository { get; }
    IObservable<NewPhotoSessionsChanged> GetUpdatePhotosRequiredStream();
  }
}
