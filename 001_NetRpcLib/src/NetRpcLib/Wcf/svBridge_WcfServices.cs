/*
 * Defines three serializable payload classes that each carry one message string across a WCF data
 * contract boundary. None derives from Exception, so despite their names they are plain data
 * objects. Each keeps its text in a private field, exposed through a read-write Message property
 * that is its only serialized member.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace NetRpcLib
{
    namespace Wcf
    {
        [DataContract]
        public class InvalidStateRetryException
        {
            private string mMessage;
            public InvalidStateRetryException(string message)
            {
                mMessage = message;
            }
            /// <summary>
            /// DataContractSerializer does not run the constructor when it deserializes, so it
            /// restores the message through this setter; without the setter the text would not be
            /// read back.
            /// </summary>
            [DataMember]
            public string Message
            {
                get { return mMessage; }
                set { mMessage = value; }
            }
        }


        [DataContract]
        public class InvalidStateForgetException
        {
            private string mMessage;
            public InvalidStateForgetException(string message)
            {
                mMessage = message;
            }
            [DataMember]
            public string Message
            {
                get { return mMessage; }
                set { mMessage = value; }
            }
        }

        [DataContract]
        public class UnknownClientException
        {
            private string mMessage;
            public UnknownClientException(string message)
            {
                mMessage = message;
            }
            [DataMember]
            public string Message
            {
                get { return mMessage; }
                set { mMessage = value; }
            }
        }
    }
}
