/*
 * Wraps advert callbacks so that callers can invoke them without null checks and without a
 * callback's exception escaping. PlatformRequestAction holds a load request's complete and failed
 * callbacks. PlatformDisplayAction holds a display's outcome callbacks and decides on completion
 * whether the advert counts as watched or cancelled.
 */
using System;

namespace DallaVo.Utilities.Adverts
{
    public abstract class PlatformAction : IDebugLogType
    {
        /// <summary>
        /// Null callbacks are skipped, and any exception the callback throws is caught and not
        /// rethrown, so the caller carries on.
        /// </summary>
        protected void CallAction(Action action, string methodName)
        {
            if (action != null)
            {
                try
                {
                    action();
                }
                catch (Exception)
                {
                }
            }
        }

        protected void CallErrorAction(Action<string> action, string error, string methodName)
        {
            if (action != null)
            {
                try
                {
                    action(error);
                }
                catch (Exception)
                {
                }
            }
        }
    }

    public class PlatformRequestAction : PlatformAction
    {
        private readonly Action Complete;
        private readonly Action<string> Failed;

        public PlatformRequestAction(Action onComplete, Action<string> onFailed)
        {
            Complete = onComplete;
            Failed = onFailed;
        }

        public void CallComplete()
        {
            CallAction(Complete, nameof(CallComplete));
        }

        public void CallFailed(string error)
        {
            CallErrorAction(Failed, error, nameof(CallFailed));
        }
    }

    public class PlatformDisplayAction : PlatformAction
    {
        private readonly Action Watched;
        private readonly Action Cancelled;
        private readonly Action<string> Error;
        private readonly Action<string, double> RewardGiven;
        /// <summary>
        /// True for rewarded video; in that case completion counts as watched only after a reward
        /// has been given.
        /// </summary>
        private readonly bool RewardRequired;

        /// <summary>
        /// Set by CallRewardGiven and never cleared for the life of this display.
        /// </summary>
        private bool rewardValid;

        public PlatformDisplayAction(Action onWatched, Action onCancelled, Action<string> onError, Action<string, double> onRewardGiven,
            bool rewardRequired)
        {
            Watched = onWatched;
            Cancelled = onCancelled;
            Error = onError;
            RewardGiven = onRewardGiven;
            RewardRequired = rewardRequired;
        }

        /// <summary>
        /// For example, a rewarded display closed without a reward calls Cancelled, while an
        /// interstitial, whose RewardRequired is false, always calls Watched.
        /// </summary>
        public void CallComplete()
        {
            if (!RewardRequired || rewardValid)
            {
                CallWatched();
            }
            else
            {
                CallCancelled();
            }
        }

        private void CallWatched()
        {
            CallAction(Watched, nameof(CallWatched));
        }

        private void CallCancelled()
        {
            CallAction(Cancelled, nameof(CallCancelled));
        }

        public void CallError(string error)
        {
            CallErrorAction(Error, error, nameof(CallError));
        }

        public void CallRewardGiven(string name, double value)
        {
            // Set flag
            rewardValid = true;

            // The flag is set before the callback runs, so a callback that throws still leaves the
            // display counted as watched.
            if (RewardGiven != null)
            {
                try
                {
                    RewardGiven(name, value);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
