/*
 * Drives ContinueButtonHover and ContinueButton as the host does: pointer calls, failures, and a
 * hand-moved clock followed by Update. The Connect callback and Failed's result append to one log,
 * so each expected string encodes the exact order of attempts, waits and give-ups.
 */
using UnityEngine;
using Xunit;
using static ContinueGame.ResumeFailure;

namespace ContinueGame
{
    public sealed class JobTests
    {
        private readonly ContinueButton button = new ContinueButton();
        private string log = "";

        public JobTests()
        {
            button.Connect = password => log += button.Attempts.Attempt + (password ? "+password " : " ");
            button.MenuReady = () => true;
        }

        private void Fail(ResumeFailure failure) => log += button.Failed(failure) ? "waiting " : "given up ";

        private void Wait(float seconds)
        {
            Time.realtimeSinceStartup += seconds;
            button.SendMessage("Update");
        }

        [Fact]
        public void Hover()
        {
            var hover = new ContinueButtonHover();
            hover.OnPointerEnter(null);
            Assert.True(hover.IsHovered);
            hover.OnPointerExit(null);
            Assert.False(hover.IsHovered);
            hover.OnPointerEnter(null);
            hover.SendMessage("OnDisable");
            Assert.False(hover.IsHovered);
        }

        [Fact]
        public void ResumeRetriesThenGivesUpOrCancels()
        {
            button.Click();
            Fail(Connection);
            Wait(4);
            button.MenuReady = () => false;
            // Five seconds in all, with the menu not ready, must still bring no second attempt.
            Wait(1);
            Assert.Equal("1 waiting ", log);
            button.MenuReady = () => true;
            Wait(0);
            // Attempt 2 came at the zero-second wait above, before this failure, as the final
            // log's order shows.
            Fail(Connection);
            Wait(5);
            Fail(Connection);
            button.Click();
            // Refused gives up at once, without a retry.
            Fail(Refused);
            button.Click();
            Fail(Connection);
            button.Attempts.Cancel();
            Wait(5);
            Assert.Equal("1 waiting 2 waiting 3 given up 1 given up 1 waiting ", log);
        }

        [Fact]
        public void ResumeWithPassword()
        {
            button.Click();
            Fail(Password);
            Fail(Connection);
            // No attempt may happen during the nine seconds; once PasswordConfirmed runs, the next
            // Update connects attempt 1 with the password flag.
            Wait(9);
            button.PasswordConfirmed();
            Wait(0);
            Assert.Equal("1 waiting waiting 1+password ", log);
            Assert.False(button.Attempts.NeedsPassword);
        }
    }
}
