/*
 * An exception type that adds nothing to Exception and carries no message.
 */
using System;

namespace DrameTec.EasyMenu_Pro
{
	public class MemberNotDerivedFromMenuComponent:Exception
	{
		public MemberNotDerivedFromMenuComponent()
		{
		}	
	}
}
