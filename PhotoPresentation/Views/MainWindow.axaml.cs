/*
 * Main Avalonia window whose constructor only loads its declared markup.
 */
using Avalonia.Controls;

namespace PhotoPresentation.Views;

public partial class MainWindow : Window
{
    public MainWindow()
    {
        InitializeComponent();
    }
}
