//Describes request parameters through an attribute
using System;


namespace ApiNORBEZA.NORBEZA
{
    /// <summary>
    /// Class for request parameter examples - holds the attribute that describes a parameter
    /// </summary>
    public class ParametesExample
    {
        /// <summary>
        /// It has no AttributeUsage of its own, so it takes the defaults: it may be placed on any
        /// target, at most once per target, and it is inherited.
        /// </summary>
        public class AttributeParam : Attribute
        {
            /// <summary>
            /// Key alone starts as null, while the other text properties start as empty strings.
            /// </summary>
            public string Key { get; set; } = null;
            public string Value { get; set; } = "";
            public string Type { get; set; } = "";
            public bool Required { get; set; } = false;
            public bool Ignore { get; set; } = false;
            public bool JustXL { get; set; } = false;
            public bool JustOptima { get; set; } = false;
            public string Info { get; set; } = "";
            public AttributeParam() { }
            /// <summary>
            /// Sets only the four flags and Info. Key, Value and Type keep their defaults unless
            /// they are given as named arguments where the attribute is applied.
            /// </summary>
            public AttributeParam(bool Required, bool Ignore = false, bool JustXL = false, bool JustOptima = false, string Info = "")
            {
                this.Required = Required;
                this.Info = Info;
                this.JustOptima = JustOptima;
                this.JustXL = JustXL;
                this.Ignore = Ignore;
            }
        }
    }
}
