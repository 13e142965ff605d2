// Stand-in for the part of WCF's webHttp behaviour that Mono 6.8 gets wrong, compiled into
// 002_CyraRia/CyraRia.csproj and put on the service's endpoint in place of <webHttp/> by configuration
// (<wrappedJsonWebHttp/>, app.config). Mono reads a wrapped JSON request body once per parameter and
// fails at the second; this request formatter reads the body once and fills every parameter by name.
// Mono also passes to the error handlers only what the operation itself throws: a refusal thrown by a
// message inspector or a body that can't be read is answered 200 with no body, or ends the process. Here
// such an error is held on the request and thrown again in place of the operation, so that it reaches
// the error handler too; that answers a WebFaultException<T> with its status code and the detail as
// JSON, as the real host does, a body that can't be read with 400 and any other error with 500, with
// the error's message as a JSON string.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;
using System.Xml;

namespace WcfJsonHost
{
    public class WrappedJsonWebHttpBehavior : WebHttpBehavior
    {
        public WrappedJsonWebHttpBehavior()
        {
            DefaultOutgoingResponseFormat = WebMessageFormat.Json;
        }

        protected override IDispatchMessageFormatter GetRequestDispatchFormatter(OperationDescription operation, ServiceEndpoint endpoint)
        {
            var invoke = operation.Behaviors.Find<WebInvokeAttribute>();
            var parts = operation.Messages[0].Body.Parts;
            if (invoke != null && parts.Count > 1 && (invoke.BodyStyle == WebMessageBodyStyle.WrappedRequest || invoke.BodyStyle == WebMessageBodyStyle.Wrapped))
            {
                return new WrappedJsonRequestFormatter(parts);
            }
            return base.GetRequestDispatchFormatter(operation, endpoint);
        }

        protected override void AddServerErrorHandlers(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            base.AddServerErrorHandlers(endpoint, endpointDispatcher);
            endpointDispatcher.ChannelDispatcher.ErrorHandlers.Insert(0, new WebFaultErrorHandler());
        }

        public override void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            base.ApplyDispatchBehavior(endpoint, endpointDispatcher);
            DispatchRuntime runtime = endpointDispatcher.DispatchRuntime;
            foreach (DispatchOperation operation in runtime.Operations)
            {
                operation.Formatter = new HeldErrorFormatter(operation.Formatter);
                operation.Invoker = new HeldErrorInvoker(operation.Invoker);
            }
            // The endpoint's other behaviours add their inspectors after this one runs.
            endpointDispatcher.ChannelDispatcher.Opened += (sender, e) =>
            {
                for (int i = 0; i < runtime.MessageInspectors.Count; i++)
                {
                    if (!(runtime.MessageInspectors[i] is HeldErrorInspector))
                    {
                        runtime.MessageInspectors[i] = new HeldErrorInspector(runtime.MessageInspectors[i]);
                    }
                }
            };
        }

        internal const string HeldError = "WcfJsonHost.HeldError";
    }

    // An inspector whose refusal is held on the request.
    class HeldErrorInspector : IDispatchMessageInspector
    {
        readonly IDispatchMessageInspector inner;

        public HeldErrorInspector(IDispatchMessageInspector inner)
        {
            this.inner = inner;
        }

        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            try
            {
                return inner.AfterReceiveRequest(ref request, channel, instanceContext);
            }
            catch (Exception error)
            {
                if (!request.Properties.ContainsKey(WrappedJsonWebHttpBehavior.HeldError))
                {
                    request.Properties[WrappedJsonWebHttpBehavior.HeldError] = error;
                }
                return null;
            }
        }

        public void BeforeSendReply(ref Message reply, object correlationState)
        {
            inner.BeforeSendReply(ref reply, correlationState);
        }
    }

    // A request that was refused is not read; a body that can't be read is held as a bad request.
    class HeldErrorFormatter : IDispatchMessageFormatter
    {
        readonly IDispatchMessageFormatter inner;

        public HeldErrorFormatter(IDispatchMessageFormatter inner)
        {
            this.inner = inner;
        }

        public void DeserializeRequest(Message message, object[] parameters)
        {
            if (message.Properties.ContainsKey(WrappedJsonWebHttpBehavior.HeldError))
            {
                return;
            }
            try
            {
                inner.DeserializeRequest(message, parameters);
            }
            catch (Exception error)
            {
                message.Properties[WrappedJsonWebHttpBehavior.HeldError] = new WebFaultException<string>(error.Message, HttpStatusCode.BadRequest);
            }
        }

        public Message SerializeReply(MessageVersion messageVersion, object[] parameters, object result)
        {
            return inner.SerializeReply(messageVersion, parameters, result);
        }
    }

    // Throws the held error in place of the operation, as the operation's own error.
    class HeldErrorInvoker : IOperationInvoker
    {
        readonly IOperationInvoker inner;

        public HeldErrorInvoker(IOperationInvoker inner)
        {
            this.inner = inner;
        }

        public bool IsSynchronous => inner.IsSynchronous;

        public object[] AllocateInputs()
        {
            return inner.AllocateInputs();
        }

        public object Invoke(object instance, object[] inputs, out object[] outputs)
        {
            object held;
            if (OperationContext.Current != null && OperationContext.Current.IncomingMessageProperties.TryGetValue(WrappedJsonWebHttpBehavior.HeldError, out held))
            {
                throw new TargetInvocationException((Exception)held);
            }
            return inner.Invoke(instance, inputs, out outputs);
        }

        public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state)
        {
            return inner.InvokeBegin(instance, inputs, callback, state);
        }

        public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result)
        {
            return inner.InvokeEnd(instance, out outputs, result);
        }
    }

    // Reads {"name1": value1, "name2": value2, ...} once; a parameter the body leaves out keeps its default.
    class WrappedJsonRequestFormatter : IDispatchMessageFormatter
    {
        readonly List<MessagePartDescription> parts;

        public WrappedJsonRequestFormatter(IEnumerable<MessagePartDescription> parts)
        {
            this.parts = parts.ToList();
        }

        public void DeserializeRequest(Message message, object[] parameters)
        {
            for (int i = 0; i < parts.Count; i++)
            {
                parameters[i] = parts[i].Type.IsValueType ? Activator.CreateInstance(parts[i].Type) : null;
            }
            if (message.IsEmpty)
            {
                return;
            }
            XmlDictionaryReader reader = message.GetReaderAtBodyContents();
            reader.ReadStartElement("root");
            while (reader.MoveToContent() == XmlNodeType.Element)
            {
                int index = parts.FindIndex(p => p.Name == reader.LocalName);
                if (index < 0)
                {
                    reader.Skip();
                    continue;
                }
                parameters[index] = new DataContractJsonSerializer(parts[index].Type, reader.LocalName).ReadObject(reader, false);
            }
        }

        public Message SerializeReply(MessageVersion messageVersion, object[] parameters, object result)
        {
            throw new NotSupportedException();
        }
    }

    // A WebFaultException or WebFaultException<T> becomes a reply with its status code and, for <T>, the
    // detail serialized as JSON; any other error a reply with 500 and its message.
    class WebFaultErrorHandler : IErrorHandler
    {
        public bool HandleError(Exception error)
        {
            return true;
        }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            HttpStatusCode? status = StatusOf(error);
            object detail = status == null ? error.Message : error.GetType().IsGenericType ? error.GetType().GetProperty("Detail").GetValue(error) : null;
            status = status ?? HttpStatusCode.InternalServerError;
            fault = detail == null
                ? Message.CreateMessage(version, null)
                : Message.CreateMessage(version, null, detail, new DataContractJsonSerializer(detail.GetType()));
            fault.Properties.Add(WebBodyFormatMessageProperty.Name, new WebBodyFormatMessageProperty(WebContentFormat.Json));
            var response = new HttpResponseMessageProperty { StatusCode = status.Value };
            response.Headers[HttpResponseHeader.ContentType] = "application/json; charset=utf-8";
            fault.Properties.Add(HttpResponseMessageProperty.Name, response);
        }

        static HttpStatusCode? StatusOf(Exception error)
        {
            Type type = error.GetType();
            bool web = type == typeof(WebFaultException) || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(WebFaultException<>));
            return web ? (HttpStatusCode?)type.GetProperty("StatusCode").GetValue(error) : null;
        }
    }

    public class WrappedJsonWebHttpElement : BehaviorExtensionElement
    {
        public override Type BehaviorType => typeof(WrappedJsonWebHttpBehavior);

        protected override object CreateBehavior()
        {
            return new WrappedJsonWebHttpBehavior();
        }
    }
}
