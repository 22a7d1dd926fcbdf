/*
 * Holds one body-word rule as a data contract: a friendly name, the word to look for, and six enum
 * settings for how it is formatted, ranked, where it applies, what action follows and how the user
 * is prompted. Each DataMember maps a property to a serialized member with the same name, so the
 * serializer reads and writes through these internal setters rather than the fields. The enum
 * setters assign inside a try block that logs through Logger and falls back to the enum's None
 * value.
 */
using System;
//
using System.Runtime.Serialization;
//

namespace MinoZo
{
    /// <summary>
    /// A rules engine for validating "special words" in email body
    /// </summary>
    [DataContract]
    internal class RuleHandler
    {
        #region Public Properties
        /// <summary>
        /// Friendly name of rule
        /// </summary>
        [DataMember(Name = "Name")]
        internal string Name
        {
            // Name and Word have no try block, unlike the enum properties, so whatever the
            // serializer or a caller supplies, null included, is stored as is.
            get { return _name; }
            set
            {
                _name = value;
            }
        }
        /// <summary>
        /// "MinoZo special word"
        /// </summary>
        [DataMember(Name = "Word")]
        internal string Word
        {
            get { return _word; }
            set
            {
                _word = value;
            }
        }
        /// <summary>
        /// See RuleFormat
        /// </summary>
        [DataMember(Name = "Format")]
        internal RuleFormat Format
        {
            get { return _format; }
            set
            {
                try
                {
                    // Any RuleFormat value is accepted, including numbers not defined in the enum,
                    // because the setter does no range check before storing it.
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
        /// See RulePriority
        /// </summary>
        [DataMember(Name = "Priority")]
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
        /// See RuleProperty
        /// </summary>
        [DataMember(Name = "Property")]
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
        /// See RuleWhere
        /// </summary>
        [DataMember(Name = "Where")]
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
        /// See RuleAction
        /// </summary>
        [DataMember(Name = "Action")]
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
        [DataMember(Name = "Prompt")]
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
        #endregion
        #region Private Properties
        /// <summary>
        /// The empty-string initializers only run when the object is built with new;
        /// DataContractSerializer creates instances without running field initializers, so a Name
        /// or Word absent from the stored data stays null.
        /// </summary>
        private string _name = "";
        private string _word = "";
        /// <summary>
        /// The enum fields have no initializer and start at the zero value of their enum type until
        /// a setter or the serializer assigns them.
        /// </summary>
        private RuleFormat _format;
        private RulePriority _priority;
        private RuleProperty _property;
        private RuleWhere _where;
        private RuleAction _action;
        private RulePrompt _prompt;
        #endregion
    }
}
