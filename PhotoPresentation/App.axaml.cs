/*
 * Starts the desktop app by reading appsettings.json beside the executable into the static
 * Configuration. It then builds the dependency container and sets the resolved MainViewModel as
 * the main window's data context. KnownTypes holds the serializer, key extractor and comparer used
 * for NewPhotoSessionsChanged notices.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Markup.Xaml;
using Common;
using Microsoft.Extensions.DependencyInjection;
using PhotoPresentation.IOC;
using PhotoPresentation.ViewModels;
using PhotoPresentation.Views;

namespace PhotoPresentation;

public partial class App : Application
{
    /// <summary>
    /// Static and settable, so any class can read it and tests can assign it directly.
    /// </summary>
    public static AppSettings Configuration { get; set; }

    /// <summary>
    /// Null when the assembly carries no version.
    /// </summary>
    public static string Version => typeof(App).Assembly.GetName().Version?.ToString();

    /// <summary>
    /// How each notice type is read from the wire, keyed and compared.
    /// </summary>
    public static IDictionary<Type, TypeConfig> KnownTypes { get; } = new Dictionary<Type, TypeConfig>
    {
        {
            typeof(NewPhotoSessionsChanged), new TypeConfig
            {
                Serializer = new WireSerializer(),
                KeyExtractor = new DefaultKeyExtractor<NewPhotoSessionsChanged>(x => x.Key),
                Comparer = new DefaultComparer<NewPhotoSessionsChanged>()
            }
        }
    };

    public override void Initialize()
    {
        AvaloniaXamlLoader.Load(this);
    }

    public override void OnFrameworkInitializationCompleted()
    {
        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
        {
            // Runs only under the classic desktop lifetime; a missing settings file throws here.
            Configuration = JsonSerializer.Deserialize<AppSettings>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "appsettings.json")));
            var services = new ServiceCollection();
            services.AddCommonServices();
            desktop.MainWindow = new MainWindow
            {
                DataContext = services.BuildServiceProvider().GetRequiredService<MainViewModel>()
            };
        }

        base.OnFrameworkInitializationCompleted();
    }
}
