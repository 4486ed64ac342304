// Working replacement of the store library's rewards: a reward that gives a virtual item.
using Soomla.Store;

namespace Soomla
{
	/// <summary>
	/// An item reward's Give adds its set amount of one item via StoreInventory.
	/// </summary>
	public abstract class Reward
	{
		public string ID { get; private set; }
		public string Name { get; private set; }

		protected Reward(string sId, string sName)
		{
			ID = sId;
			Name = sName;
		}

		public abstract void Give();
	}

	public class VirtualItemReward : Reward
	{
		private readonly string sAssociatedItemId;
		private readonly int iAmount;

		public VirtualItemReward(string sRewardId, string sName, string sAssociatedItemId, int iAmount) : base(sRewardId, sName)
		{
			this.sAssociatedItemId = sAssociatedItemId;
			this.iAmount = iAmount;
		}

		public override void Give()
		{
			StoreInventory.GiveItem(sAssociatedItemId, iAmount);
		}
	}
}
