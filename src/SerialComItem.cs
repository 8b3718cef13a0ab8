/*
 * Declares a class with no members.
 */
namespace SerialTunnel
{
	class SerialComItem
	{
	}
}
