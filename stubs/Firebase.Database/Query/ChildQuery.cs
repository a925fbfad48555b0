// Stand-in for FirebaseDatabase.net's ChildQuery: a path in one database, read and written through Store.
using Newtonsoft.Json.Linq;

namespace Firebase.Database.Query;

/// <summary>Reference to a node of a database; each operation reads or writes the database file.</summary>
public class ChildQuery
{
    private readonly string host;
    private readonly string[] path;

    internal ChildQuery(string host, string[] path)
    {
        this.host = host;
        this.path = path;
    }

    public ChildQuery Child(string pathElement) => new ChildQuery(host, [.. path, pathElement]);

    /// <summary>The node's children, each as key + value; an absent or plain-value node has none.</summary>
    public Task<IReadOnlyCollection<FirebaseObject<T>>> OnceAsync<T>()
    {
        var items = Store.Read(host, path) switch
        {
            JObject o => o.Properties().Where(p => p.Value.Type != JTokenType.Null)
                .Select(p => new FirebaseObject<T>(p.Name, p.Value.ToObject<T>())).ToList(),
            JArray a => a.Select((v, i) => (v, i)).Where(x => x.v.Type != JTokenType.Null)
                .Select(x => new FirebaseObject<T>(x.i.ToString(), x.v.ToObject<T>())).ToList(),
            _ => new List<FirebaseObject<T>>()
        };
        return Task.FromResult<IReadOnlyCollection<FirebaseObject<T>>>(items);
    }

    /// <summary>The node's value; default when absent.</summary>
    public Task<T> OnceSingleAsync<T>()
    {
        var node = Store.Read(host, path);
        return Task.FromResult(node == null ? default : node.ToObject<T>());
    }

    /// <summary>Adds <paramref name="obj"/> under a new unique, time-ordered key.</summary>
    public Task<FirebaseObject<T>> PostAsync<T>(T obj)
    {
        var key = Store.Write(host, path, ToToken(obj), push: true);
        return Task.FromResult(new FirebaseObject<T>(key, obj));
    }

    /// <summary>Replaces the node's value (null removes it).</summary>
    public Task PutAsync<T>(T obj)
    {
        Store.Write(host, path, ToToken(obj));
        return Task.CompletedTask;
    }

    public Task DeleteAsync()
    {
        Store.Write(host, path, null);
        return Task.CompletedTask;
    }

    private static JToken ToToken(object obj) => obj == null ? null : JToken.FromObject(obj);
}
