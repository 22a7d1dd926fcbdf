/*
 * Carries the outcome of checking a message against one body-word rule: whether it matched
 * (Success), plus copies of the rule's name, word and enum settings and a prompt text to show.
 * Callers fill the properties one by one, and Clear resets most of them so a single instance can
 * be reused between checks. Every setter has the same shape: it assigns the field inside a try
 * block and, if that throws, logs through Logger and stores an empty string, false or the enum's
 * None value.
 */
using System;
//
using System.Windows.Forms;
//

namespace MinoZo
{
    /// <summary>
    /// Contains validation information concerning the rule specified by the user.
    /// </summary>
    internal class RuleResult
    {
        /// <summary>
        /// Clears all properties.
        /// </summary>
        /// <returns>Success or failure</returns>
        public bool Clear()
        {
            // ret starts true and only turns false if a reset step throws, so a true result means
            // every assignment in the try block ran.
            bool ret = true;
            //
            try
            {
                // Name, Priority, Prompt, PromptString, Action, Format and Success are reset here;
                // Word, Where and Property are not touched, so after Clear they still hold
                // whatever the previous check set.
                _name = "";
                _priority = RulePriority.None;
                _prompt = RulePrompt.None;
                _promptString = "";
                _action = RuleAction.None;
                _format = RuleFormat.None;
                // Success goes back to false, so a reused result reads as not matched until a
                // caller sets it again.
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
                    // If the assignment throws, the failure is logged and Success is forced to
                    // false, so a result that failed to record a match never reads as a match.
                    Logger.LogException(e, e.Message);
                    _success = false;
                }
            }
        }
        /// <summary>
        /// See RuleFormat
        /// </summary>
        internal RuleFormat Format
        {
            get { return _format; }
            set
            {
                try
                {
                    _format = value;
                }
                catch (Exception e)
                {
                    Logger.LogException(e, e.Message);
                    _format = RuleFormat.None;
                }
            }
        }
        /// <summary>
        /// See RuleProperty
        /// </summary>
        internal RuleProperty Property
        {
            get { return _property; }
            set
            {
                try
                {
                    _property = value;
                }
                catch (Exception e)
                {
                    Logger.LogException(e, e.Message);
                    _property = RuleProperty.None;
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
        /// See RulePrompt
        /// </summary>
        internal RulePrompt Prompt
        {
            get { return _prompt; }
            set
            {
                try
                {
                    _prompt = value;
                }
                catch (Exception e)
                {
                    Logger.LogException(e, e.Message);
                    _prompt = RulePrompt.None;
                }
            }
        }
        /// <summary>
        /// See RuleWhere
        /// </summary>
        internal RuleWhere Where
        {
            get { return _where; }
            set
            {
                try
                {
                    _where = value;
                }
                catch (Exception e)
                {
                    Logger.LogException(e, e.Message);
                    _where = RuleWhere.None;
                }
            }
        }
        /// <summary>
        /// PromptString holds free text alongside the Prompt enum; nothing in this class derives
        /// one from the other, so callers must keep the two consistent.
        /// </summary>
        internal string PromptString
        {
            get { return _promptString; }
            set
            {
                try
                {
                    _promptString = value;
                }
                catch (Exception e)
                {
                    Logger.LogException(e, e.Message);
                    _promptString = "";
                }
            }
        }
        /// <summary>
        /// Word property of the rule
        /// </summary>
        internal string Word
        {
            get { return _word; }
            set
            {
                try
                {
                    _word = value;
                }
                catch (Exception e)
                {
                    Logger.LogException(e, e.Message);
                    _word = "";
                }
            }
        }
        /// <summary>
        /// Friendly name of rule
        /// </summary>
        internal string Name
        {
            get { return _name; }
            set
            {
                try
                {
                    _name = value;
                }
                catch (Exception e)
                {
                    Logger.LogException(e, e.Message);
                    _name = "";
                }
            }
        }
        #endregion
        #region Private Properties
        /// <summary>
        /// _name, _word and _promptString start as empty strings, so a fresh result never returns
        /// null for them unless a caller assigns null.
        /// </summary>
        private string _name = "";
        private string _word = "";
        /// <summary>
        /// The enum fields and _success have no initializer, so a new instance starts at false and
        /// at the zero value of each enum; Clear then replaces some of these with the named None
        /// values.
        /// </summary>
        private RuleAction _action;
        private RulePriority _priority;
        private string _promptString = "";
        private RulePrompt _prompt;
        private RuleWhere _where;
        private RuleProperty _property;
        private RuleFormat _format;
        private bool _success;
        #endregion
    }
}
