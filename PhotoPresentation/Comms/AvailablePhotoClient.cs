using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Common;
using PhotoPresentation.Services;

namespace PhotoPresentation.Comms
{
    public class AvailablePhotoClient : IAvailablePhotoClient
    {
        private IAvailablePhotoSessionService m_client;

        public AvailablePhotoClient(IAvailablePhotoSessionService client)
        {
            m_client = client;
        }

        public IObservable<NewPhotoSessionsChanged> GetUpdatePhotosRequiredStream()
        {
            return Observable.Create((IObserver<NewPhotoSessionsChanged> observer) =>
            {
                var underlyingSub = m_client
                    .GetUpdatePhotosRequiredStream()
                    .Subscribe(observer);

                var d = new CompositeDisposable();
                d.Add(underlyingSub);
                return d;
            }).Publish().RefCount();
        }
    }
}
