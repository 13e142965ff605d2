// Stand-in for the part of WCF's webHttp behaviour that Mono 6.8 gets wrong, compiled into
// 002_CyraRia/CyraRia.csproj and put on the service's endpoint in place of <webHttp/> by configuration
// (<wrappedJsonWebHttp/>, app.config). Mono reads a wrapped JSON request body once per parameter and
// fails at the second; this request formatter reads the body once and fills every parameter by name.
// Mono also answers a WebFaultException<T> without its status code and detail; this error handler
// answers it with the status code and the detail as JSON, as the real host does.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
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
    // detail serialized as JSON.
    class WebFaultErrorHandler : IErrorHandler
    {
        public bool HandleError(Exception error)
        {
            return StatusOf(error) != null;
        }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            HttpStatusCode? status = StatusOf(error);
            if (status == null)
            {
                return;
            }
            object detail = error.GetType().IsGenericType ? error.GetType().GetProperty("Detail").GetValue(error) : null;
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
