/*
 * Four IComparer implementations order Input, Output, Setting and Variable objects by ascending
 * Address; SpabusChannel sorts its point lists with them.
 */
using System;
using System.Collections;

namespace SerialTunnel
{
	class  InputComparer : IComparer
	{
		int IComparer.Compare(Object x, Object y)
		{
			// Negative when x has the lower address and zero when both are equal; both arguments
			// must be Input.
			return (int)((Input)x).Address - (int)((Input)y).Address;
		}
	}

	class  OutputComparer : IComparer
	{
		int IComparer.Compare(Object x, Object y)
		{
			return (int)((Output)x).Address - (int)((Output)y).Address;
		}
	}

	class  SettingComparer : IComparer
	{
		int IComparer.Compare(Object x, Object y)
		{
			return (int)((Setting)x).Address - (int)((Setting)y).Address;
		}
	}

	class  VariableComparer : IComparer
	{
		int IComparer.Compare(Object x, Object y)
		{
			return (int)((Variable)x).Address - (int)((Variable)y).Address;
		}
	}
}
