/*
 * Loads next_LevelStr once x_touched_num reaches x_num_need, waiting until no swap is playing.
 */
using UnityEngine;

public class mg_change_sence:mg_change
{
	public string next_LevelStr;
	public int x_num_need;
	public int x_touched_num;
	
	protected override  void Update ()
	{
		base.Update();
		
		if(!bChanging && x_num_need <= x_touched_num )
		{
			Application.LoadLevel( next_LevelStr );	
		}
	}
}
