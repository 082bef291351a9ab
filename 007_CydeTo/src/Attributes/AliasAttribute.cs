using System;

namespace CydeTo.Attributes.Insight.Utils.Common
{
    /// <summary>
    /// The display name of a property, e.g. a column heading in an export.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class AliasAttribute : Attribute
    {
        public AliasAttribute(string alias)
        {
            Alias = alias;
        }

        public string Alias { get; }
    }
}
