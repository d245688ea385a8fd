// Stand-in for the ironSource SDK's error (the SDK is not on this machine): its description.
/// <summary>
/// Why a load or show failed.
/// </summary>
public class IronSourceError
{
    private readonly string description;

    public IronSourceError(string description)
    {
        this.description = description;
    }

    public string getDescription()
    {
        return description;
    }
}
