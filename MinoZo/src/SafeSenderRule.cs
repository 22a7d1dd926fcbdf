using System;
using System.Linq;
//
using MinoZo.Properties;
//

namespace MinoZo
{
    /// <summary>
    /// Represents a "Safe Sender Rule" as stored in the registry as a JSON encoded list of rules.  If an email address matches these rules, the message will not be tracked further (That is, all "MinoZo special words" in the 
    /// message body will be ignored for email messages sent from these addresses).
    /// </summary>
    internal class SafeSenderRule
    {
        #region Public Properties
        /// <summary>
        /// Email address to match
        /// </summary>
        internal string Email
        {
            // Safe-sender rules match by address only; there is no domain field.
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
        #endregion
        #region Static and private Methods
        private string EncloseInParen(string value)
        {
            return "(" + value + ")";
        }
        #endregion
        #region Private Properties
        private string _email = "";
        #endregion
    }
}
