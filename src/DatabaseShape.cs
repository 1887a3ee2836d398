/*
 * A flat row-major string table, cell (row, column) at column + row * m_width, which both loaders
 * resize and overwrite.
 */
using UnityEngine;

[System.Serializable]
public class DatabaseShape : ScriptableObject
{
	public int m_width=2;
	public int m_height=10;
	public string[] m_data;

	public DatabaseShape()
	{
		m_width = 2;
		m_height = 10;
		m_data = new string[m_width * m_height];
	
		for (int i = 0; i < m_data.Length; i++)
		{
			m_data[i] = "text";
		}
	}
}
