using System;
using haxe.lang;

/// <summary>
/// The rewards a reply carries ({name: amount}): Deal adds them to the purse and tells the player.
/// </summary>
public class HxRewardsResult : HxObject
{
	public object rewards;

	public virtual void setRewards(object rewardsResult)
	{
		this.rewards = rewardsResult;
	}

	public virtual void Deal(Null<int> mark)
	{
		if (!( this.rewards is DynamicObject ))
		{
			return;
		}
		global::Array<object> names = new global::Array<object>();
		((DynamicObject) this.rewards).__hx_getFields(names);
		DynamicObject purse = HxRoleUser.instance().purse;
		for (int i = 0; i < names.length; i++)
		{
			string name = (string) names[i];
			int amount = Runtime.toInt(Reflect.field(this.rewards, name));
			Reflect.setField(purse, name, Runtime.toInt(Reflect.field(purse, name)) + amount);
			HxMessageManager.Notice(Runtime.concat(Runtime.concat("+", Std.@string(amount)), Runtime.concat(" ", name)), null);
		}
	}
}
