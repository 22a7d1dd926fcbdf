/*
 * Records the outcome of checking one recipient against the recipient rules: whether it matched,
 * the matched email and domain, and the action and priority to apply. Clear resets most fields so
 * one instance can be reused between recipients. Each setter assigns inside a try block that logs
 * through Logger and falls back to an empty string, false or the enum's None value.
 */
using System;

namespace MinoZo
{
    /// <summary>
    /// Contains validation information concerning the "send by lanmelio" recipient rule
    /// </summary>
    internal class SendByLanmeLioRuleResult
    {
        /// <summary>
        /// Clears all properties.
        /// </summary>
        /// <returns>Success or failure</returns>
        public bool Clear()
        {
            // ret stays true unless one of the resets throws.
            bool ret = true;
            //
            try
            {
                // Email, Domain, Action and Success are reset; Priority is not, so it keeps the
                // value from the previous recipient until a caller sets it again.
                _email = "";
                _domain = "";
                _action = RuleAction.None;
                _success = false;
            }
            catch (Exception e)
            {
                Logger.LogException(e, e.Message);
                ret = false;
            }
            //
            return ret;
        }
        #region Public Properties
        /// <summary>
        /// Success or failure
        /// </summary>
        internal bool Success
        {
            get { return _success; }
            set
            {
                try
                {
                    _success = value;
                }
                catch (Exception e)
                {
                    Logger.LogException(e, e.Message);
                    // A failed assignment forces Success to false, so a result that could not be
                    // recorded never reads as matched.
                    _success = false;
                }
            }
        }
        /// <summary>
        /// Email address or domain of recipient
        /// </summary>
        internal string Domain
        {
            // Domain and Email are kept in separate fields even though both carry the same
            // description, so a caller can set either one or both.
            get { return _domain; }
            set
            {
                try
                {
                    _domain = value;
                }
                catch (Exception e)
                {
                    Logger.LogException(e, e.Message);
                    _domain = "";
                }
            }
        }
        /// <summary>
        /// Email address or domain of recipient
        /// </summary>
        internal string Email
        {
            get { return _email; }
            set
            {
                try
                {
                    _email = value;
                }
                catch (Exception e)
                {
                    Logger.LogException(e, e.Message);
                    _email = "";
                }
            }
        }
        /// <summary>
        /// See RuleAction
        /// </summary>
        internal RuleAction Action
        {
            get { return _action; }
            set
            {
                try
                {
                    _action = value;
                }
                catch (Exception e)
                {
                    Logger.LogException(e, e.Message);
                    _action = RuleAction.None;
                }
            }
        }
        /// <summary>
        /// See RulePriority
        /// </summary>
        internal RulePriority Priority
        {
            get { return _priority; }
            set
            {
                try
                {
                    _priority = value;
                }
                catch (Exception e)
                {
                    Logger.LogException(e, e.Message);
                    _priority = RulePriority.None;
                }
            }
        }
        #endregion
        #region Private Methods
        #endregion
        #region Private Properties
        /// <summary>
        /// _action, _priority and _success start at the zero value of their types, while _domain
        /// and _email start as empty strings rather than null.
        /// </summary>
        private RuleAction _action;
        private RulePriority _priority;
        private string _domain = "";
        private string _email = "";
        private bool _success;
        #endregion
    }
}
