/*
 * Holds no state; both the constructor and resetDB have empty bodies.
 */
using UnityEngine;

public class GameBoardDB
{
	public GameBoardDB ()
	{
	}
	
	public void resetDB(){
	}
	
}
