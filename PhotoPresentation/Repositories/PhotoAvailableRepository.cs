/*
 * Wraps the client's refresh-notice stream so that an error ends quietly and the source is
 * subscribed again, with one subscription shared by all observers.
 */
using Common;
using log4net;
using PhotoPresentation.Comms;
using PhotoPresentation.ViewModels;
using System;
using System.Reactive.Linq;

namespace PhotoPresentation.Repositories
{
  internal class PhotoAvailableRepository : IPhotoSessionAvailableRepository
  {
    private readonly IAvailablePhotoClient availablePhotoClient;
    
    public PhotoAvailableRepository(IAvailablePhotoClient availablePhotoClient)
    {
      this.availablePhotoClient = availablePhotoClient;
    }

    public IObservable<NewPhotoSessionsChanged> GetUpdatePhotosRequiredStream()
    {
      // Defer runs the client call again on each Repeat; Catch turns an error into completion so
      // that Repeat restarts it.
      return Observable.Defer(() => availablePhotoClient.GetUpdatePhotosRequiredStream()).Catch<NewPhotoSessionsChanged, Exception>(e => Observable.Empty<NewPhotoSessionsChanged>()).Repeat().Publish().RefCount();
    }
  }
}
