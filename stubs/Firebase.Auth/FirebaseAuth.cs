// Stand-in for FirebaseAuthentication.net 3.x types: FirebaseConfig, FirebaseAuth, FirebaseAuthLink, User,
// FirebaseAuthException and AuthErrorReason (only what the app uses).
namespace Firebase.Auth;

public class FirebaseConfig
{
    public FirebaseConfig(string apiKey)
    {
        ApiKey = apiKey;
    }

    public string ApiKey { get; set; }
}

/// <summary>A signed-in session: tokens and the account it belongs to.</summary>
public class FirebaseAuth
{
    public string FirebaseToken { get; set; }

    public string RefreshToken { get; set; }

    public int ExpiresIn { get; set; }

    public DateTime Created { get; set; }

    public User User { get; set; }
}

public class FirebaseAuthLink : FirebaseAuth
{
}

public class User
{
    public string LocalId { get; set; }

    public string Email { get; set; }

    public string DisplayName { get; set; }

    public string PhotoUrl { get; set; }
}

public enum AuthErrorReason
{
    Undefined,
    EmailExists,
    WrongPassword,
    UnknownEmailAddress,
    InvalidIDToken
}

public class FirebaseAuthException : Exception
{
    public FirebaseAuthException(AuthErrorReason reason, string code)
        : base($"Exception occured while authenticating.\nReason: {reason} ({code})")
    {
        Reason = reason;
    }

    public AuthErrorReason Reason { get; }
}
