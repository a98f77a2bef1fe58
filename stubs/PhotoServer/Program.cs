// Stand-in for the photo server, which can't be had here: serves a folder of photos to the display
// program on loopback. Usage: PhotoServer <photo folder> [settings file]
using System.Text.Json;
using PhotoServer;

if (args.Length < 1)
{
    Console.WriteLine("Użycie: PhotoServer <katalog ze zdjęciami> [plik ustawień]");
    return 1;
}

var settingsFile = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "stubsettings.json");
var settings = JsonSerializer.Deserialize<StubSettings>(File.ReadAllText(settingsFile));
using var server = new StubServer(settings, args[0], Console.WriteLine);
server.Start();
Console.WriteLine($"Serwer zastępczy działa: {args[0]}. Ctrl+C kończy.");
var done = new ManualResetEventSlim();
Console.CancelKeyPress += (_, e) => { e.Cancel = true; done.Set(); };
done.Wait();
return 0;
