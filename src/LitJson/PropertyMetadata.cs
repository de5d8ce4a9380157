/*
 * Holds reflection data for one member: its MemberInfo, whether it is a field rather than a
 * property, and its type.
 */
namespace LitJson
{
	using System;
	using System.Reflection;

	internal struct PropertyMetadata
	{
		public MemberInfo Info;
		public bool IsField;
		public Type Type;
	}
}
