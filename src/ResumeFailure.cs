/*
 * Failure kinds that callers pass to ContinueButton.Failed.
 */
namespace ContinueGame
{
    internal enum ResumeFailure
    {
        Connection,
        Password,
        Refused
    }
}
