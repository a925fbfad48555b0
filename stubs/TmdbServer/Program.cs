// Stand-in for the TMDb web API, as a console program: dotnet run --project stubs/TmdbServer -- <port>
// serves the catalogue named by TMDB_DATA on 127.0.0.1 until the process is stopped.
internal static class Program
{
    private static async Task Main(string[] args)
    {
        var catalogue = Environment.GetEnvironmentVariable("TMDB_DATA");
        if (string.IsNullOrEmpty(catalogue))
        {
            Console.Error.WriteLine("Set TMDB_DATA to the catalogue file, e.g. 002_FenreLor/data/tmdb/catalogue.json");
            Environment.Exit(2);
        }
        using var server = TmdbServer.Start(catalogue, args.Length > 0 ? int.Parse(args[0]) : 0);
        Console.WriteLine($"TMDb stand-in on {server.BaseUrl} (images: {server.ImageBaseUrl}<poster_path>)");
        await Task.Delay(Timeout.Infinite);
    }
}
