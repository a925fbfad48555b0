// Stand-in for FirebaseDatabase.net's FirebaseClient and FirebaseObject<T>: the database named by the URL's host
// is the JSON file $FIREBASE_DATA/<host>.json (see Store.cs).
using Firebase.Database.Query;

namespace Firebase.Database;

/// <summary>Client of one Realtime Database, named by the host of its URL.</summary>
public class FirebaseClient
{
    private readonly string host;

    public FirebaseClient(string baseUrl)
    {
        host = new Uri(baseUrl).Host;
    }

    /// <summary>Reference to the top-level node <paramref name="resourceName"/>.</summary>
    public ChildQuery Child(string resourceName) => new ChildQuery(host, [resourceName]);
}

/// <summary>A child node read from the database: its key and its value.</summary>
public class FirebaseObject<T>
{
    internal FirebaseObject(string key, T obj)
    {
        Key = key;
        Object = obj;
    }

    public string Key { get; }

    public T Object { get; }
}
