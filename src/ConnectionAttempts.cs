/*
 * Runs a bounded retry cycle for resuming a connection, keyed on a caller-supplied clock. Start
 * begins at attempt 1. Fail either waits for a password, schedules a retry Delay seconds later, or
 * cancels. ConfirmPassword schedules an immediate retry. TryBegin releases a scheduled retry once
 * its time has come and the menu is ready.
 */
namespace ContinueGame
{
    internal sealed class ConnectionAttempts
    {
        internal const int Maximum = 3;
        internal const double Delay = 5.0;

        internal bool Active { get; private set; }
        internal int Attempt { get; private set; }
        internal bool WaitingForRetry { get; private set; }
        internal bool WaitingForPassword { get; private set; }
        internal bool NeedsPassword { get; private set; }
        internal double NextAt { get; private set; }

        internal void Start()
        {
            Cancel();
            Active = true;
            Attempt = 1;
        }

        /// <summary>
        /// Returns true while the cycle is still alive. A failure reported while already waiting is
        /// ignored. Any failure kind other than Password or Connection cancels the cycle.
        /// </summary>
        internal bool Fail(ResumeFailure failure, double now)
        {
            if (!Active)
            {
                return false;
            }
            if (WaitingForPassword || WaitingForRetry)
            {
                return true;
            }
            if (failure == ResumeFailure.Password)
            {
                NeedsPassword = true;
                WaitingForPassword = true;
                return true;
            }
            // Only a connection failure retries; with Maximum 3, attempts 1 and 2 schedule a
            // retry and a third failure cancels.
            if (failure == ResumeFailure.Connection && Attempt < Maximum)
            {
                WaitingForRetry = true;
                NextAt = now + Delay;
                return true;
            }
            Cancel();
            return false;
        }

        internal void ConfirmPassword(double now)
        {
            if (!Active || !WaitingForPassword)
            {
                return;
            }
            WaitingForPassword = false;
            // Zero rather than one, because TryBegin increments before the retry runs, so counting
            // restarts at 1 after a password.
            Attempt = 0;
            WaitingForRetry = true;
            NextAt = now;
        }

        /// <summary>
        /// Example: a failure at now 10 sets NextAt to 15. A call at 14 returns false. A call at 15
        /// with the menu ready returns true and moves Attempt from 1 to 2.
        /// </summary>
        internal bool TryBegin(double now, bool menuReady)
        {
            if (!Active || !WaitingForRetry || !menuReady || now < NextAt)
            {
                return false;
            }
            WaitingForRetry = false;
            Attempt++;
            return true;
        }

        /// <summary>
        /// Clears only the prompt flag. WaitingForPassword stays set until ConfirmPassword runs.
        /// </summary>
        internal void PasswordEntered()
        {
            NeedsPassword = false;
        }

        internal void Cancel()
        {
            Active = false;
            Attempt = 0;
            WaitingForRetry = false;
            WaitingForPassword = false;
            NeedsPassword = false;
            NextAt = 0;
        }
    }
}
