/*
 * Supplies a stream of NewPhotoSessionsChanged notices.
 */
using System;
using Common;

namespace PhotoPresentation.Comms
{
    public interface IAvailablePhotoClient
    {
        IObservable<NewPhotoSessionsChanged> GetUpdatePhotosRequiredStream();
    }
}
