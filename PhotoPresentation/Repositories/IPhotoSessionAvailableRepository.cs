/*
 * Supplies the stream of new-photo-session notices.
 */
using System;
using Common;

namespace PhotoPresentation.Repositories
{
  public interface IPhotoSessionAvailableRepository
  {
    IObservable<NewPhotoSessionsChanged> GetUpdatePhotosRequiredStream();
  }
}
