// Stand-in for SwaggerWcf's attributes (NuGet does not serve SwaggerWcf): only the ones and the
// properties that 002's contract and models set. SwaggerWcfEndpoint reads them.
using System;

namespace SwaggerWcf.Attributes
{
    // The group an operation or a model is listed under.
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class SwaggerWcfTagAttribute : Attribute
    {
        public SwaggerWcfTagAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    // An operation's summary and description.
    [AttributeUsage(AttributeTargets.Method)]
    public class SwaggerWcfPathAttribute : Attribute
    {
        public SwaggerWcfPathAttribute(string summary, string description = null)
        {
            Summary = summary;
            Description = description;
        }

        public string Summary { get; }

        public string Description { get; }
    }

    // Left out of the description.
    [AttributeUsage(AttributeTargets.All)]
    public class SwaggerWcfHiddenAttribute : Attribute
    {
    }

    // A model member's description and whether a request must carry it.
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class SwaggerWcfPropertyAttribute : Attribute
    {
        public string Description { get; set; }

        public bool Required { get; set; }

        public bool IsRequired { get => Required; set => Required = value; }
    }
}
