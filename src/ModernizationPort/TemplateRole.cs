/*
 * Internal enum of the four roles a template may take.
 */
namespace ModernizationPort
{
	internal enum TemplateRole
	{
		Ranged,
		Melee,
		Shield,
		Shoes
	}
}
