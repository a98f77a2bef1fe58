/*
 * Code-behind of MainView; it only loads its XAML layout.
 */
using Avalonia.Controls;

namespace PhotoPresentation.Views;

public partial class MainView : UserControl
{
    public MainView()
    {
        InitializeComponent();
    }
}
