// Working replacement of the store library's exceptions.
using System;

namespace Soomla.Store
{
	public class InsufficientFundsException : Exception
	{
		public InsufficientFundsException(string sMessage) : base(sMessage)
		{
		}
	}

	public class NotEnoughGoodsException : Exception
	{
		public NotEnoughGoodsException(string sMessage) : base(sMessage)
		{
		}
	}

	public class VirtualItemNotFoundException : Exception
	{
		public VirtualItemNotFoundException(string sMessage) : base(sMessage)
		{
		}
	}
}
