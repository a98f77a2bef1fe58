/*
 * Supplies Rx schedulers: Dispatcher is DefaultScheduler and TaskPool is ThreadPoolScheduler.
 */
using System.Reactive.Concurrency;

namespace PhotoPresentation.Services
{
  public sealed class ConcurrencyService : IConcurrencyService
  {
    public IScheduler Dispatcher => DefaultScheduler.Instance;
    public IScheduler TaskPool => ThreadPoolScheduler.Instance;
  }
}
