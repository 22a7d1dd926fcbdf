using System;
//
using MinoZo.Properties;
//

namespace MinoZo
{
    /// <summary>
    /// Represents a "Right Recipient Rule" as stored in the registry as a JSON encoded list of rules.  If an email address or domain matches these rules, the presumption will be that 
    /// the email is going to the right recipient and no warning or confirmation will be prompted.
    /// </summary>
    internal class RightRecipientRule
    {
        #region Public Properties
        /// <summary>
        /// Email address to match
        /// </summary>
        internal string Email
        {
            // A rule can match by full address or by whole domain; either field may be left empty.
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
        #endregion
        #region Static and private Methods
        /// <summary>
        /// Nothing in this class calls this.
        /// </summary>
        private string EncloseInParen(string value)
        {
            return "(" + value + ")";
        }
        #endregion
        #region Private Properties
        private string _email = "";
        private string _domain = "";
        #endregion
    }
}
