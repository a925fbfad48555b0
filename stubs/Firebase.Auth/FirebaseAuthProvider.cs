// Stand-in for FirebaseAuthentication.net 3.x FirebaseAuthProvider (the e-mail sign-in service): accounts
// (e-mail, password hash, local id, display name) and refresh tokens kept in $FIREBASE_DATA/auth-accounts.json.
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace Firebase.Auth;

public class FirebaseAuthProvider
{
    private static readonly object FileLock = new();

    /// <summary>
    /// authConfig is kept, but its ApiKey is never sent anywhere: the real provider calls the
    /// Firebase Auth REST service with it, while here every account lives in a local JSON file.
    /// </summary>
    public FirebaseAuthProvider(FirebaseConfig authConfig)
    {
        AuthConfig = authConfig;
    }

    public FirebaseConfig AuthConfig { get; }

    /// <summary>Creates an account and signs it in; an e-mail already registered throws EmailExists.</summary>
    public Task<FirebaseAuthLink> CreateUserWithEmailAndPasswordAsync(string email, string password, string displayName = "", bool sendVerificationEmail = false) =>
        Update(data =>
        {
            // sendVerificationEmail is ignored, so no verification mail goes out even when it is
            // true, unlike in the library.
            if (data.Accounts.Values.Any(a => string.Equals(a.Email, email, StringComparison.OrdinalIgnoreCase)))
                throw new FirebaseAuthException(AuthErrorReason.EmailExists, "EMAIL_EXISTS");
            var localId = Guid.NewGuid().ToString("N")[..28];
            var account = new Account { Email = email, DisplayName = displayName, PasswordHash = Hash(localId, password) };
            data.Accounts[localId] = account;
            return NewSession(data, localId, Guid.NewGuid().ToString("N"));
        });

    /// <summary>Signs in; an unknown e-mail or a wrong password throws.</summary>
    public Task<FirebaseAuthLink> SignInWithEmailAndPasswordAsync(string email, string password) =>
        Update(data =>
        {
            var (localId, account) = data.Accounts.FirstOrDefault(a => string.Equals(a.Value.Email, email, StringComparison.OrdinalIgnoreCase));
            if (account == null)
                throw new FirebaseAuthException(AuthErrorReason.UnknownEmailAddress, "EMAIL_NOT_FOUND");
            if (account.PasswordHash != Hash(localId, password))
                throw new FirebaseAuthException(AuthErrorReason.WrongPassword, "INVALID_PASSWORD");
            return NewSession(data, localId, Guid.NewGuid().ToString("N"));
        });

    /// <summary>Renews a saved session; a missing, null or unknown session throws.</summary>
    public Task<FirebaseAuthLink> RefreshAuthAsync(FirebaseAuth auth) =>
        Update(data =>
        {
            if (auth?.RefreshToken == null || !data.Sessions.TryGetValue(auth.RefreshToken, out var localId) || !data.Accounts.ContainsKey(localId))
                throw new FirebaseAuthException(AuthErrorReason.InvalidIDToken, "INVALID_REFRESH_TOKEN");
            return NewSession(data, localId, auth.RefreshToken);
        });

    private static FirebaseAuthLink NewSession(AccountsFile data, string localId, string refreshToken)
    {
        var account = data.Accounts[localId];
        data.Sessions[refreshToken] = localId;
        // FirebaseToken is a random hex string, not the signed JWT that Firebase returns, so
        // nothing can verify it.
        return new FirebaseAuthLink
        {
            FirebaseToken = Guid.NewGuid().ToString("N"),
            RefreshToken = refreshToken,
            ExpiresIn = 3600,
            Created = DateTime.Now,
            User = new User { LocalId = localId, Email = account.Email, DisplayName = account.DisplayName, PhotoUrl = "" }
        };
    }

    private static string Hash(string localId, string password) =>
        Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(localId + ":" + password)));

    // Reads the accounts file, applies the change and writes it back, all under one lock.
    private static Task<FirebaseAuthLink> Update(Func<AccountsFile, FirebaseAuthLink> change)
    {
        var file = Path.Combine(Environment.GetEnvironmentVariable("FIREBASE_DATA") ?? ".", "auth-accounts.json");
        lock (FileLock)
        {
            var data = File.Exists(file) ? JsonConvert.DeserializeObject<AccountsFile>(File.ReadAllText(file)) ?? new AccountsFile() : new AccountsFile();
            try
            {
                var link = change(data);
                File.WriteAllText(file, JsonConvert.SerializeObject(data, Formatting.Indented));
                return Task.FromResult(link);
            }
            catch (FirebaseAuthException e)
            {
                return Task.FromException<FirebaseAuthLink>(e);
            }
        }
    }

    private class AccountsFile
    {
        public Dictionary<string, Account> Accounts { get; set; } = new();

        /// <summary>Refresh token to local id.</summary>
        public Dictionary<string, string> Sessions { get; set; } = new();
    }

    private class Account
    {
        public string Email { get; set; }

        public string PasswordHash { get; set; }

        public string DisplayName { get; set; }
    }
}
