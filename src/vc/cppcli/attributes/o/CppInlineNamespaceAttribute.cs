/*
 * Assembly attribute, usable many times, whose string argument is accepted and discarded.
 */
namespace vc.cppcli.attributes.o
{
	using System;
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	class CppInlineNamespaceAttribute : Attribute
	{
		public CppInlineNamespaceAttribute(string _)
		{
		}
	}
}
