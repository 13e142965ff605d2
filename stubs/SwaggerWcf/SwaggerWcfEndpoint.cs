// Stand-in for SwaggerWcf's SwaggerWcfEndpoint (NuGet does not serve SwaggerWcf): a WCF service that
// answers GET swagger.json with a Swagger 2.0 description of the hosted REST contracts, built from
// their WebInvoke/WebGet attributes and the SwaggerWcf attributes on them and on their models. Its
// address is configured as any service's (a base address for SwaggerWcf.SwaggerWcfEndpoint).
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Text;
using Newtonsoft.Json.Linq;
using SwaggerWcf.Attributes;

namespace SwaggerWcf
{
    [ServiceContract]
    public interface ISwaggerWcfEndpoint
    {
        [OperationContract]
        [WebGet(UriTemplate = "swagger.json")]
        Stream GetSwaggerFile();
    }

    public class SwaggerWcfEndpoint : ISwaggerWcfEndpoint
    {
        public Stream GetSwaggerFile()
        {
            if (WebOperationContext.Current != null)
            {
                WebOperationContext.Current.OutgoingResponse.ContentType = "application/json; charset=utf-8";
            }
            return new MemoryStream(Encoding.UTF8.GetBytes(Describe().ToString()));
        }

        // Every [ServiceContract] interface whose operations carry SwaggerWcfPath, in the loaded assemblies.
        public static JObject Describe()
        {
            var paths = new JObject();
            var definitions = new JObject();
            var contracts = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                .Where(t => t.IsInterface && t.IsDefined(typeof(ServiceContractAttribute), false) && t.GetMethods().Any(m => m.IsDefined(typeof(SwaggerWcfPathAttribute), false)));
            foreach (Type contract in contracts)
            {
                foreach (MethodInfo method in contract.GetMethods())
                {
                    if (method.IsDefined(typeof(SwaggerWcfHiddenAttribute), false))
                    {
                        continue;
                    }
                    var invoke = method.GetCustomAttribute<WebInvokeAttribute>();
                    var get = method.GetCustomAttribute<WebGetAttribute>();
                    var path = method.GetCustomAttribute<SwaggerWcfPathAttribute>();
                    var operation = new JObject
                    {
                        ["tags"] = new JArray(method.GetCustomAttributes<SwaggerWcfTagAttribute>().Select(t => t.Name)),
                        ["summary"] = path?.Summary,
                        ["description"] = path?.Description?.Trim(),
                        ["operationId"] = method.Name,
                        ["produces"] = new JArray("application/json"),
                    };
                    var body = new JObject();
                    foreach (ParameterInfo parameter in method.GetParameters())
                    {
                        body[parameter.Name] = Schema(parameter.ParameterType, definitions);
                    }
                    // GET operations list no parameters, and other verbs wrap every parameter,
                    // path and query ones included, in one body object. SwaggerWcf describes path
                    // and query parameters separately.
                    if (get == null && body.Count > 0)
                    {
                        operation["consumes"] = new JArray("application/json");
                        operation["parameters"] = new JArray(new JObject { ["in"] = "body", ["name"] = "body", ["required"] = true, ["schema"] = new JObject { ["type"] = "object", ["properties"] = body } });
                    }
                    operation["responses"] = new JObject { ["200"] = new JObject { ["description"] = "OK", ["schema"] = Schema(method.ReturnType, definitions) } };
                    string template = "/" + (invoke?.UriTemplate ?? get?.UriTemplate ?? method.Name).TrimStart('/');
                    string verb = (get != null ? "GET" : invoke?.Method ?? "POST").ToLowerInvariant();
                    if (paths[template] == null)
                    {
                        paths[template] = new JObject();
                    }
                    paths[template][verb] = operation;
                }
            }
            return new JObject
            {
                ["swagger"] = "2.0",
                ["info"] = new JObject { ["title"] = string.Join(", ", contracts.Select(c => c.Name)), ["version"] = "1" },
                ["paths"] = paths,
                ["definitions"] = definitions,
            };
        }

        static JObject Schema(Type type, JObject definitions)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(string) || type == typeof(char) || type == typeof(Guid))
                return new JObject { ["type"] = "string" };
            if (type == typeof(DateTime))
                return new JObject { ["type"] = "string", ["format"] = "date-time" };
            if (type == typeof(bool))
                return new JObject { ["type"] = "boolean" };
            if (type.IsEnum || type == typeof(int) || type == typeof(long) || type == typeof(short) || type == typeof(byte))
                return new JObject { ["type"] = "integer" };
            if (type.IsPrimitive || type == typeof(decimal))
                return new JObject { ["type"] = "number" };
            if (type == typeof(void))
                return new JObject();
            if (type.IsArray || (typeof(IEnumerable).IsAssignableFrom(type) && type.IsGenericType))
                return new JObject { ["type"] = "array", ["items"] = Schema(type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0], definitions) };
            if (type.Namespace != null && type.Namespace.StartsWith("System"))
                return new JObject { ["type"] = "object" };
            string name = type.Name;
            if (definitions[name] == null && !type.IsDefined(typeof(SwaggerWcfHiddenAttribute), false))
            {
                var properties = new JObject();
                var required = new JArray();
                definitions[name] = new JObject { ["type"] = "object", ["properties"] = properties };
                var tag = type.GetCustomAttribute<SwaggerWcfTagAttribute>();
                if (tag != null)
                    definitions[name]["description"] = tag.Name;
                bool contract = type.IsDefined(typeof(DataContractAttribute), false);
                foreach (MemberInfo member in type.GetMembers(BindingFlags.Public | BindingFlags.Instance).Where(m => m is PropertyInfo || m is FieldInfo))
                {
                    if (member.IsDefined(typeof(SwaggerWcfHiddenAttribute), false) || (contract && !member.IsDefined(typeof(DataMemberAttribute), false)))
                        continue;
                    JObject schema = Schema(member is PropertyInfo p ? p.PropertyType : ((FieldInfo)member).FieldType, definitions);
                    var attribute = member.GetCustomAttribute<SwaggerWcfPropertyAttribute>();
                    if (!string.IsNullOrEmpty(attribute?.Description))
                        schema["description"] = attribute.Description;
                    if (attribute != null && attribute.Required)
                        required.Add(member.Name);
                    properties[member.Name] = schema;
                }
                if (required.Count > 0)
                    definitions[name]["required"] = required;
            }
            return new JObject { ["$ref"] = "#/definitions/" + name };
        }
    }
}
