using UnityEngine;

/// <summary>
/// The scene's settings: where its view prefabs are loaded from.
/// </summary>
public class SceneConfig
{
	private static SceneConfig m_instance;

	public static SceneConfig instance()
	{
		if (m_instance == null)
		{
			m_instance = new SceneConfig();
		}
		return m_instance;
	}

	public Object LoadView(string _name)
	{
		return Resources.Load(_name);
	}
}
