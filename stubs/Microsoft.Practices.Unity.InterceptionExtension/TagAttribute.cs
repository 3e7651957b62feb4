// Stand-in for Unity.Interception's TagAttribute.
using System;

namespace Microsoft.Practices.Unity.InterceptionExtension
{
    public class TagAttribute : Attribute
    {
        public TagAttribute(string tag)
        {
            Tag = tag;
        }

        public string Tag { get; private set; }
    }
}
