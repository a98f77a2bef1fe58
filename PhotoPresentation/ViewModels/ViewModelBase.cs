/*
 * A common base that gives view models ObservableObject's change notification.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace PhotoPresentation.ViewModels
{
  public class ViewModelBase: ObservableObject
  {
  }
}
