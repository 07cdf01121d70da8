/*
 * Declares an attribute allowed on every target except return values. The & is applied before the
 * |.
 */
namespace System.Runtime.CompilerServices
{
	[System.AttributeUsage(System.AttributeTargets.Property | System.AttributeTargets.Parameter | System.AttributeTargets.All & ~System.AttributeTargets.ReturnValue)]
	sealed class IsReadOnlyAttribute : Attribute { public IsReadOnlyAttribute() { } }
}
