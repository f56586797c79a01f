/*
 * Defines a WCF operation behavior that replaces the message formatter on both the client and the
 * dispatch side of an operation. On the sending side, parameters are written through Body, or a
 * reply result is wrapped as one value. Each value is written by its own NetDataContractSerializer
 * inside one wrapper element. The receiving side strips that wrapper and reads the values back in
 * order. NetDataContractSerializer records the CLR type of each value, so a parameter declared as
 * IRequest or object arrives as its concrete type.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Xml;

namespace Velrato.Core.Interfaces
{
    // Each value is its own top-level object: Mono keeps no CLR type of a nested one.
    public class NetDataContractFormatAttribute : Attribute, IOperationBehavior
    {
        public void AddBindingParameters(OperationDescription operation, BindingParameterCollection parameters)
        {
        }

        public void ApplyClientBehavior(OperationDescription operation, ClientOperation client)
        {
            // Both ends need this formatter, because DeserializeRequest expects the wrapper
            // element that Body writes.
            client.Formatter = new Formatter(operation);
        }

        public void ApplyDispatchBehavior(OperationDescription operation, DispatchOperation dispatch)
        {
            dispatch.Formatter = new Formatter(operation);
        }

        public void Validate(OperationDescription operation)
        {
        }

        class Formatter : IClientMessageFormatter, IDispatchMessageFormatter
        {
            OperationDescription mOperation;

            public Formatter(OperationDescription operation)
            {
                mOperation = operation;
            }

            public Message SerializeRequest(MessageVersion version, object[] parameters)
            {
                // Messages[0] describes the operation's input message, and its Action is what the
                // service uses to route the call.
                return Message.CreateMessage(version, mOperation.Messages[0].Action, new Body(parameters));
            }

            public void DeserializeRequest(Message message, object[] parameters)
            {
                XmlDictionaryReader reader = message.GetReaderAtBodyContents();
                // ReadStartElement with no name accepts any element, so this step steps into the
                // "Values" wrapper whatever it is called.
                reader.ReadStartElement();
                // The count comes from the caller's array, so exactly that many objects are read
                // in order. Each read needs a matching value that Body wrote.
                for (int i = 0; i < parameters.Length; i++)
                    parameters[i] = new NetDataContractSerializer().ReadObject(reader);
            }

            public Message SerializeReply(MessageVersion version, object[] parameters, object result)
            {
                // Messages[1] is the reply description. Only the return value is written, as a
                // one-element array, so the reply body has the same layout as a request.
                return Message.CreateMessage(version, mOperation.Messages[1].Action, new Body(new object[] { result }));
            }

            public object DeserializeReply(Message message, object[] parameters)
            {
                object[] result = new object[1];
                // A one-element array makes the shared request reader consume exactly one object,
                // the result.
                DeserializeRequest(message, result);
                return result[0];
            }
        }

        class Body : BodyWriter
        {
            /// <summary>
            /// Values are kept in parameter order, which is the order the reader expects.
            /// </summary>
            object[] mValues;

            /// <summary>
            /// Passing true marks the body as buffered, so the message can write it more than once.
            /// </summary>
            public Body(object[] values) : base(true)
            {
                mValues = values;
            }

            protected override void OnWriteBodyContents(XmlDictionaryWriter writer)
            {
                writer.WriteStartElement("Values");
                foreach (object value in mValues)
                    new NetDataContractSerializer().WriteObject(writer, value);
                writer.WriteEndElement();
            }
        }
    }
}
