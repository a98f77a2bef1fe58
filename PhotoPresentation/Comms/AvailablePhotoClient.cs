/*
 * Passes the session service's update-photos-required notifications to callers as a shared stream.
 * The underlying service stream is subscribed only when the first observer arrives.
 * Publish().RefCount() lets later observers share that one subscription, and it is disposed when
 * the last observer leaves.
 */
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
        private IAvailablePhotoSessionService m_availablePhotoSession;

        public AvailablePhotoClient(IAvailablePhotoSessionService availablePhotoSession)
        {
            m_availablePhotoSession = availablePhotoSession;
        }

        public IObservable<NewPhotoSessionsChanged> GetUpdatePhotosRequiredStream()
        {
            return Observable.Create((IObserver<NewPhotoSessionsChanged> observer) =>
            {
                var underlyingSub = m_availablePhotoSession
                    .GetUpdatePhotosRequiredStream()
                    .Subscribe(observer);

                var d = new CompositeDisposable();
                d.Add(underlyingSub);
                return d;
            }).Publish().RefCount();
        }
    }
}
