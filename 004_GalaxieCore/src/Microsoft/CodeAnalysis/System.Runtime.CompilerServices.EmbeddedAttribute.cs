/*
 * Declares an attribute class that can be placed on classes, structs, delegates, enums and
 * interfaces and is not inherited by derived types.
 */
namespace Microsoft.CodeAnalysis
{
	[System.AttributeUsage(System.AttributeTargets.Class | System.AttributeTargets.Struct | System.AttributeTargets.Delegate | System.AttributeTargets.Enum | System.AttributeTargets.Interface, Inherited = false)]
	sealed class EmbeddedAttribute : System.Attribute
	{
		public EmbeddedAttribute() { }
	}
}
