using System;
using haxe.lang;

/// <summary>
/// The player: id, level, VIP level, geste, and the purse as the server last sent it.
/// </summary>
public class HxRoleUser : HxObject
{
	public static HxRoleUser m_instance;

	public DynamicObject purse = new DynamicObject();

	public string userId = "";

	public int level = 1;

	public int m_viplevel;

	public int geste;

	public static HxRoleUser instance()
	{
		if (m_instance == null)
		{
			m_instance = new HxRoleUser();
		}
		return m_instance;
	}

	public virtual int getLevel()
	{
		return this.level;
	}

	public virtual void refreshPurse(object newPurse)
	{
		if (newPurse == null)
		{
			return;
		}
		global::Array<object> fields = new global::Array<object>();
		((HxObject) newPurse).__hx_getFields(fields);
		for (int i = 0; i < fields.length; i++)
		{
			Reflect.setField(this.purse, (string) fields[i], Reflect.field(newPurse, (string) fields[i]));
		}
	}
}
