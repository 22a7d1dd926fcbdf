/*
 * Describes one recipient rule keyed on an email address or a domain, together with the action to
 * apply to matching recipients. Setting Action also derives ActionString, a parenthesised label
 * taken from Resources, so the label follows the action without a separate call. The string
 * setters assign inside a try block that logs and falls back to an empty string.
 */
using System;
//
using MinoZo.Properties;
//

namespace MinoZo
{
    /// <summary>
    /// A rules engine for validating recipient addresses in the to:, cc:, and bcc: lines
    /// </summary>
    internal class SendByLanmeLioRule
    {
        #region Public Properties
        /// <summary>
        /// Email address to match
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
        /// Domain to match
        /// </summary>
        internal string Domain
        {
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
        /// See RuleAction
        /// </summary>
        internal RuleAction Action
        {
            get { return _action; }
            set
            {
                try
                {
                    // The field is stored before the switch, so the action keeps its new value
                    // even though the label is computed afterwards.
                    _action = value;
                    //
                    switch (_action)
                    {
                        // For example, setting Action to RuleAction.Track sets ActionString to "("
                        // + Resources.Track + ")"; SideNote and DisappearingInk share the Note
                        // label, and any other value, None included, clears the label to an empty
                        // string.
                        case RuleAction.Track:
                            _actionString = EncloseInParen(Resources.Track);
                            break;
                        case RuleAction.EncryptMessage:
                            _actionString = EncloseInParen(Resources.EncryptML);
                            break;
                        case RuleAction.EncryptTransmission:
                            _actionString = EncloseInParen(Resources.EncryptTrans);
                            break;
                        case RuleAction.ESign:
                            _actionString = EncloseInParen(Resources.ESign);
                            break;
                        case RuleAction.SideNote:
                        case RuleAction.DisappearingInk:
                            _actionString = EncloseInParen(Resources.Note);
                            break;
                        default:
                            _actionString = "";
                            break;
                    }
                }
                catch (Exception e)
                {
                    Logger.LogException(e, e.Message);
                    // On failure the action falls back to None, but _actionString is left at
                    // whatever it held when the exception was thrown.
                    _action = RuleAction.None;
                }
            }
        }
        /// <summary>
        /// ActionString can also be set directly, but the next assignment to Action overwrites it,
        /// so set Action first if both are given.
        /// </summary>
        internal string ActionString
        {
            get { return _actionString; }
            set
            {
                try
                {
                    _actionString = value;
                }
                catch (Exception e)
                {
                    Logger.LogException(e, e.Message);
                }
            }
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// String concatenation turns a null value into an empty string, so a null resource text
        /// yields "()" rather than throwing.
        /// </summary>
        private string EncloseInParen(string value)
        {
            return "(" + value + ")";
        }
        #endregion
        #region Private Properties
        private string _email = "";
        private string _domain = "";
        private RuleAction _action;
        private string _actionString = "";
        #endregion
    }
}
