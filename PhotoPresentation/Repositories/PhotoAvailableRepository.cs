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
    private readonly IAvailablePhotoClient tickerClient;
    
    public PhotoAvailableRepository(IAvailablePhotoClient tickerClient)
    {
      this.tickerClient = tickerClient;
    }

    public IObservable<NewPhotoSessionsChanged> GetUpdatePhotosRequiredStream()
    {
      // Defer gets a fresh stream for each subscription; an error ends it quietly and Repeat
      // subscribes again, so observers never see OnError. Publish with RefCount shares a single
      // upstream subscription.
      return Observable.Defer(() => tickerClient.GetUpdatePhotosRequiredStream()).Catch<NewPhotoSessionsChanged, Exception>(e => Observable.Empty<NewPhotoSessionsChanged>()).Repeat().Publish().RefCount();
    }
  }
}
