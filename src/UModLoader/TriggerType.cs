/*
 * Public three-value enum that separates still from moving and adds an All option.
 */
namespace UModLoader
{
	public enum TriggerType
	{
		Still,
		Moving,
		All
	}
}
