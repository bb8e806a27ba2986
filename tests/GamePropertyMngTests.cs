/*
 * Checks that GamePropertyMng, added after a PPMng on the same object, derives its next-level
 * experience and its stage position tables from the saved level and the wall positions. Each test
 * clears the shared PlayerPrefs store first so the saved level is known, and the walls are placed
 * only once, in the static constructor.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class GamePropertyMngTests
{
	//壁はシーンに一度だけ置く(GameObject.Findは最初に作られたものを返す)
	static GamePropertyMngTests()
	{
		new GameObject("WallTop").transform.localPosition = new Vector3(0, 300, 0);
		new GameObject("WallDown").transform.localPosition = new Vector3(0, -400, 0);
	}
	
	/// <summary>
	/// Same order as the example: PPMng first, then GamePropertyMng.
	/// </summary>
	private static GamePropertyMng start()
	{
		GameObject goGame = new GameObject("Game");
		goGame.AddComponent<PPMng>();
		return goGame.AddComponent<GamePropertyMng>();
	}
	
	[Fact]
	public void StartLoadsTheLevelAndFillsTheTablesFromTheWalls()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("NowLv", 3);
		GamePropertyMng gcGame = start();
		
		Assert.Equal(280, gcGame.iNeedExpNextLv);
		Assert.All(gcGame.arrS_CPDT, S_CPDT => Assert.Equal((-400f, 300f), (S_CPDT.fYposMin, S_CPDT.fYposMax)));
		Assert.Equal((-234f, 234f), (gcGame.arrS_CPDT[0].fXposMin, gcGame.arrS_CPDT[0].fXposMax));
		Assert.Equal((-206f, 206f), (gcGame.arrS_CPDT[11].fXposMin, gcGame.arrS_CPDT[11].fXposMax));
		// Read by reflection because the field is non-public, so the name string must match the
		// field.
		float[,] fArrFoodSpec = (float[,])typeof(GamePropertyMng).GetField("fArrFoodSpec", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(gcGame);
		Assert.Equal(10, fArrFoodSpec[3,1]);
	}
	
	[Fact]
	public void NextLvExpRunsFromTheFirstStepToTheCap()
	{
		PlayerPrefs.DeleteAll();
		GamePropertyMng gcGame = start();
		PPMng gcPP = gcGame.GetComponent<PPMng>();
		
		gcPP.iNowlv = 1;
		gcGame.getNextLvExp();
		Assert.Equal(70, gcGame.iNeedExpNextLv);
		gcPP.iNowlv = 11;
		gcGame.getNextLvExp();
		Assert.Equal(2430, gcGame.iNeedExpNextLv);
		// Level 12 repeats level 11's 2430, so the requirement stops growing there.
		gcPP.iNowlv = 12;
		gcGame.getNextLvExp();
		Assert.Equal(2430, gcGame.iNeedExpNextLv);
	}
}
