/*
 * Entry point: sets up log4net's basic console logging, then starts the Avalonia app with the
 * classic desktop lifetime, platform-detected backends and trace logging.
 */
using System;
using Avalonia;
using log4net.Config;

namespace PhotoPresentation;

internal class Program
{
    [STAThread]
    public static void Main(string[] args)
    {
        BasicConfigurator.Configure();
        BuildAvaloniaApp().StartWithClassicDesktopLifetime(args);
    }

    public static AppBuilder BuildAvaloniaApp()
        => AppBuilder.Configure<App>()
            .UsePlatformDetect()
            .LogToTrace();
}
