// Stand-in for the ironSource SDK's placement (the SDK is not on this machine): the reward it gives.
/// <summary>
/// A rewarded video's placement and its reward.
/// </summary>
public class IronSourcePlacement
{
    private readonly string rewardName;
    private readonly int rewardAmount;

    public IronSourcePlacement(string rewardName, int rewardAmount)
    {
        this.rewardName = rewardName;
        this.rewardAmount = rewardAmount;
    }

    public string getRewardName()
    {
        return rewardName;
    }

    public int getRewardAmount()
    {
        return rewardAmount;
    }
}
