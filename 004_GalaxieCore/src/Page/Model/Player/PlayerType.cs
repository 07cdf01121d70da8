/*
 * Two player kinds: Normal, which is the default zero value, and Radio.
 */
namespace Galaxie.Core.Page.Model.Player
{
	public enum PlayerType
	{
		Normal,
		Radio
	}
}
