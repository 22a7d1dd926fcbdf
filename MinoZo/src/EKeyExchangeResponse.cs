/*
 * Describes the wire shapes for an e-key exchange call: ekeyExchangeRequest carries three string
 * identifiers out, and ekeyExchangeResponse receives status values, a success flag and two nested
 * objects, EKeyExchangeResponseMessage and EKeyExchangeResponseResultContent. Each type is a data
 * contract whose properties pass straight through to private fields. The serializer reads and
 * writes only the properties marked as data members, under the exact names given in their
 * attributes. A key missing from a payload leaves its field at the type default: null for strings
 * and nested objects, 0 for the int and false for the bool.
 */
using System.Runtime.Serialization;
using System.CodeDom.Compiler;

namespace MinoZo
{
    [DataContractAttribute()]
    internal partial class ekeyExchangeRequest : object
    {

        /// <summary>
        /// The request sends this identifier under the PascalCase key EKeyReferenceId, while the
        /// response result reports it under eKeyReferenceId; key matching is case-sensitive, so the
        /// two keys are not interchangeable.
        /// </summary>
        private string eKeyReferenceIdField;

        private string requestClient_IdField;

        private string client_IdField;

        [DataMemberAttribute(Name = "EKeyReferenceId")]
        public string EKeyReferenceId
        {
            get
            {
                return eKeyReferenceIdField;
            }
            set
            {
                // The setter stores the value as given with no check, and because the data members
                // sit on properties, the serializer goes through these accessors, so any logic
                // added here also runs during deserialization.
                eKeyReferenceIdField = value;
            }
        }

        [DataMemberAttribute(Name = "RequestClient_Id")]
        public string RequestClient_Id
        {
            get
            {
                return requestClient_IdField;
            }
            set
            {
                requestClient_IdField = value;
            }
        }

        [DataMemberAttribute(Name = "Client_Id")]
        public string Client_Id
        {
            get
            {
                return client_IdField;
            }
            set
            {
                client_IdField = value;
            }
        }
    }

    [DataContractAttribute()]
    internal partial class EKeyExchangeResponseMessage : object
    {

        /// <summary>
        /// Inside ekeyExchangeResponse this object stays null when the payload has no message key,
        /// so callers read message or messageCode only after a null check.
        /// </summary>
        private string messageField;

        private string messageCodeField;

        [DataMemberAttribute(Name = "message")]
        public string message
        {
            get
            {
                return messageField;
            }
            set
            {
                messageField = value;
            }
        }

        [DataMemberAttribute(Name = "messageCode")]
        public string messageCode
        {
            get
            {
                return messageCodeField;
            }
            set
            {
                messageCodeField = value;
            }
        }
    }

    [DataContractAttribute()]
    internal partial class EKeyExchangeResponseResultContent : object
    {

        private string eKeyReferenceIdField;

        [DataMemberAttribute(Name = "eKeyReferenceId")]
        public string eKeyReferenceId
        {
            get
            {
                return eKeyReferenceIdField;
            }
            set
            {
                eKeyReferenceIdField = value;
            }
        }
    }

    [DataContractAttribute()]
    internal partial class ekeyExchangeResponse : object
    {

        private string statusField;

        /// <summary>
        /// statusCode is an int, so a missing key and an explicit 0 both read back as 0; success
        /// likewise reads false when absent.
        /// </summary>
        private int statusCodeField;

        private string statusTextField;

        private EKeyExchangeResponseMessage messageField;

        /// <summary>
        /// resultContent is null unless the payload has a resultContent object, so reading
        /// resultContent.eKeyReferenceId needs a null check first.
        /// </summary>
        private EKeyExchangeResponseResultContent resultContentField;

        private bool successField;

        [DataMemberAttribute(Name = "status")]
        public string status
        {
            get
            {
                return statusField;
            }
            set
            {
                statusField = value;
            }
        }

        [DataMemberAttribute(Name = "statusCode")]
        public int statusCode
        {
            get
            {
                return statusCodeField;
            }
            set
            {
                statusCodeField = value;
            }
        }

        [DataMemberAttribute(Name = "statusText")]
        public string statusText
        {
            get
            {
                return statusTextField;
            }
            set
            {
                statusTextField = value;
            }
        }

        [DataMemberAttribute(Name = "message")]
        public EKeyExchangeResponseMessage message
        {
            get
            {
                return messageField;
            }
            set
            {
                messageField = value;
            }
        }

        [DataMemberAttribute(Name = "resultContent")]
        public EKeyExchangeResponseResultContent resultContent
        {
            get
            {
                return resultContentField;
            }
            set
            {
                resultContentField = value;
            }
        }

        [DataMemberAttribute(Name = "success")]
        public bool success
        {
            get
            {
                return successField;
            }
            set
            {
                successField = value;
            }
        }
    }
}
