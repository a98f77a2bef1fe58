/*
 * Supplies the two Rx schedulers, Dispatcher and TaskPool.
 */
using System.Reactive.Concurrency;

namespace PhotoPresentation.Services
{
  public interface IConcurrencyService
  {
    IScheduler Dispatcher { get; }
    IScheduler TaskPool { get; }
  }
}
