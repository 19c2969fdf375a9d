/*
 * Defines one assembly-level marker attribute in each of two namespaces; either may be applied
 * repeatedly, and neither keeps its string argument.
 */
using System;
namespace vc.cppcli.attributes.i
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    class CppInlineNamespaceAttribute : Attribute {
        public CppInlineNamespaceAttribute(string v) { }
    };
}
namespace vc.cppcli.attributes.m
{
    /// <summary>
    /// The class name matches the one above, so only the namespace separates the two.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    class CppInlineNamespaceAttribute : Attribute {
        public CppInlineNamespaceAttribute(string v) { }
    };
}
