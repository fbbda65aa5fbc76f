namespace Polenter.AutoUpdate
{
    public enum UpdateState
    {
        /// <summary>
        /// No check runs
        /// </summary>
        WaitingForAskUser,
        Checking
    }
}
