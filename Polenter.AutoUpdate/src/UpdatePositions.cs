/*
 * Names the two update channels that update settings can allow and report.
 */
namespace Polenter.AutoUpdate
{
    public enum UpdatePositions
    {
        Stable,
        Unstable
    }
}
