/*
 * Forwards button clicks, resume failures and password confirmations to one shared
 * ConnectionAttempts tracker, timed with Time.realtimeSinceStartup; each frame, Update asks the
 * tracker whether to begin an attempt and, if so, calls Connect.
 */
using System;
using UnityEngine;

namespace ContinueGame
{
    /// <summary>
    /// The script on the menu's Continue button: resumes the last game and drives its attempts each
    /// frame.
    /// </summary>
    internal sealed class ContinueButton : MonoBehaviour
    {
        internal readonly ConnectionAttempts Attempts = new ConnectionAttempts();
        /// <summary>
        /// Must be set before Click or the first Update, since both this and MenuReady are invoked
        /// directly.
        /// </summary>
        internal Action<bool> Connect;
        internal Func<bool> MenuReady;

        internal void Click()
        {
            Attempts.Start();
            Connect(false);
        }

        internal bool Failed(ResumeFailure failure)
        {
            return Attempts.Fail(failure, Time.realtimeSinceStartup);
        }

        internal void PasswordConfirmed()
        {
            Attempts.ConfirmPassword(Time.realtimeSinceStartup);
        }

        private void Update()
        {
            if (Attempts.TryBegin(Time.realtimeSinceStartup, MenuReady()))
            {
                // Click's first attempt always passes false; here NeedsPassword is read before
                // PasswordEntered is called.
                Connect(Attempts.NeedsPassword);
                Attempts.PasswordEntered();
            }
        }
    }
}
