// Stand-in for the Firebase Realtime Database server: each database is one JSON file $FIREBASE_DATA/<host>.json,
// read and written under a lock per file; the folder is read from the environment at every operation.
using System.Collections.Concurrent;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Firebase.Database;

internal static class Store
{
    private const string PushChars = "-0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ_abcdefghijklmnopqrstuvwxyz";
    private static readonly ConcurrentDictionary<string, object> Locks = new();
    private static readonly object PushLock = new();
    private static readonly int[] LastRandom = new int[12];
    private static long lastPushTime;

    private static string FileOf(string host) =>
        Path.GetFullPath(Path.Combine(Environment.GetEnvironmentVariable("FIREBASE_DATA") ?? ".", host + ".json"));

    /// <summary>Copy of the node at <paramref name="path"/>, or null when absent.</summary>
    internal static JToken Read(string host, string[] path)
    {
        var file = FileOf(host);
        lock (Locks.GetOrAdd(file, _ => new object()))
        {
            var node = Load(file);
            foreach (var key in path)
                node = node switch
                {
                    JObject o => o[key],
                    JArray a when int.TryParse(key, out var i) && i >= 0 && i < a.Count => a[i],
                    _ => null
                };
            return node == null || node.Type == JTokenType.Null ? null : node.DeepClone();
        }
    }

    /// <summary>Sets the node at <paramref name="path"/> (with <paramref name="push"/>, a new push-id child of it) to
    /// <paramref name="value"/>; null removes it (and parents left empty). Returns the last key.</summary>
    internal static string Write(string host, string[] path, JToken value, bool push = false)
    {
        var file = FileOf(host);
        lock (Locks.GetOrAdd(file, _ => new object()))
        {
            if (push) path = [.. path, PushId()];
            var chain = new List<JObject> { AsObject(Load(file)) };
            for (var i = 0; i < path.Length - 1; i++)
            {
                var existing = chain[i][path[i]];
                if (existing is not JObject child)
                    chain[i][path[i]] = child = AsObject(existing);
                chain.Add(child);
            }
            if (value == null || value.Type == JTokenType.Null)
            {
                chain[^1].Remove(path[^1]);
                for (var i = chain.Count - 1; i > 0 && !chain[i].HasValues; i--)
                    chain[i - 1].Remove(path[i - 1]);
            }
            else
                chain[^1][path[^1]] = value;
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, chain[0].ToString(Formatting.Indented));
            return path[^1];
        }
    }

    /// <summary>A Firebase push id: 8 characters of milliseconds, 12 random ones (incremented within one millisecond).</summary>
    private static string PushId()
    {
        lock (PushLock)
        {
            var now = Math.Max(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), lastPushTime);
            if (now == lastPushTime)
            {
                var i = LastRandom.Length - 1;
                for (; i >= 0 && LastRandom[i] == 63; i--) LastRandom[i] = 0;
                if (i >= 0) LastRandom[i]++;
            }
            else
                for (var i = 0; i < LastRandom.Length; i++) LastRandom[i] = Random.Shared.Next(64);
            lastPushTime = now;
            var id = new char[20];
            for (var i = 7; i >= 0; i--, now /= 64) id[i] = PushChars[(int)(now % 64)];
            for (var i = 0; i < LastRandom.Length; i++) id[8 + i] = PushChars[LastRandom[i]];
            return new string(id);
        }
    }

    private static JToken Load(string file)
    {
        if (!File.Exists(file)) return null;
        var text = File.ReadAllText(file);
        if (string.IsNullOrWhiteSpace(text)) return null;
        using var reader = new JsonTextReader(new StringReader(text)) { DateParseHandling = DateParseHandling.None };
        return JToken.ReadFrom(reader);
    }

    // Firebase stores arrays as objects keyed "0", "1", ...; a primitive under a written child is replaced.
    private static JObject AsObject(JToken token) => token switch
    {
        JObject o => o,
        JArray a => new JObject(a.Select((v, i) => new JProperty(i.ToString(), v)).Where(p => p.Value.Type != JTokenType.Null)),
        _ => new JObject()
    };
}
