/*
 * Exercises PPMng's save and load methods against the single static PlayerPrefs store. The
 * constructor empties the store and adds a fresh PPMng, and xUnit makes a new instance per test,
 * so each test starts with nothing saved. A value counts as saved when a second PPMng made by
 * reload reads it back from that in-memory store.
 */
using UnityEngine;
using Xunit;

//PlayerPrefsは一つの共有ストアなので並列に走らせない
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PPMngTests
{
	private readonly PPMng gcPP;
	
	public PPMngTests()
	{
		PlayerPrefs.DeleteAll();
		gcPP = new GameObject("PP").AddComponent<PPMng>();
	}
	
	//保存した値を別のPPMngで読み直す
	private static PPMng reload()
	{
		return new GameObject("PP").AddComponent<PPMng>();
	}
	
	[Fact]
	public void LevelIsRaisedToOneAndOnlyEverGoesUp()
	{
		PlayerPrefs.SetInt("NowLv", 0);
		gcPP.getPPNowLv();
		Assert.Equal(1, gcPP.iNowlv);
		
		gcPP.setPPNowLv(5);
		// The lower level 3 is not stored, so the reload still sees 5.
		gcPP.setPPNowLv(3);
		PPMng gcLoaded = reload();
		gcLoaded.getPPNowLv();
		Assert.Equal(5, gcLoaded.iNowlv);
	}
	
	[Fact]
	public void ExpIsSetAndAddedToTheLoadedTotal()
	{
		gcPP.setPPExp(40);
		// Adds to the current 40, giving 55 both in memory and in the store.
		gcPP.setPPAddExp(15);
		Assert.Equal(55, gcPP.iNowExp);
		PPMng gcLoaded = reload();
		gcLoaded.getPPExp();
		Assert.Equal(55, gcLoaded.iNowExp);
	}
	
	[Fact]
	public void MoneyAndItemsAreSavedAndAdded()
	{
		gcPP.setPPHaveMoney(10);
		// Takes no amount; the asserted total of 17, which is 10 + 5 + 2, means this call adds 2.
		gcPP.setPPAddMoney();
		gcPP.setPPAddMoneyPlus(5);
		gcPP.setPPHaveItem(3);
		PPMng gcLoaded = reload();
		gcLoaded.getPPHaveMoney();
		gcLoaded.getPPHaveItem();
		Assert.Equal(17, gcLoaded.iHaveMoney);
		Assert.Equal(3, gcLoaded.iHaveItem);
	}
	
	[Fact]
	public void FoodBookkeepingIsKeptPerRarity()
	{
		// Gives null before any time is set, not the empty string that GetString returns by
		// default.
		Assert.Null(gcPP.getPPELastFoorAppearTime());
		gcPP.setPPLastFoorAppearTime("638000000000000000");
		Assert.Equal("638000000000000000", gcPP.getPPELastFoorAppearTime());
		
		gcPP.setPPAddFoodAppearNum(2);
		gcPP.setPPAddFoodAppearNum(2);
		// Counts are kept per argument: the count for 2 goes 0, 1, 2 and back to 1, and these
		// calls leave the count for 3 untouched.
		gcPP.setPPDelFoodAppearNum(2);
		gcPP.setPPAddFoodAppearNum(3);
		Assert.Equal(1, gcPP.getPPFoodAppearNum(2));
		gcPP.setPPInitFoodAppearNum(3);
		Assert.Equal(0, gcPP.getPPFoodAppearNum(3));
		
		gcPP.setPPItemRestTime(12.5f);
		Assert.Equal(12.5f, gcPP.getPPItemRestTime());
	}
	
	[Fact]
	public void SettingsAndFlagsAreSaved()
	{
		gcPP.getPPAudioSetting();
		Assert.Equal(1, gcPP.iAudioSetting);
		gcPP.setPPAudioSetting(0);
		gcPP.setPPOpeningState();
		// Takes no value; the reload expects iReview to be 1 afterwards, just as setPPOpeningState
		// leaves iOpeningState at 1.
		gcPP.setPPeview();
		gcPP.setPPEndingState("Normal");
		gcPP.setTwitterLv(4);
		gcPP.setLineLv(6);
		
		PPMng gcLoaded = reload();
		gcLoaded.getPPAudioSetting();
		gcLoaded.getPPOpeningState();
		gcLoaded.getPPReview();
		gcLoaded.getPPEndingState();
		Assert.Equal(0, gcLoaded.iAudioSetting);
		Assert.Equal(1, gcLoaded.iOpeningState);
		Assert.Equal(1, gcLoaded.iReview);
		Assert.Equal("Normal", gcLoaded.strEndingState);
		Assert.Equal(4, gcLoaded.getTwitterLv());
		Assert.Equal(6, gcLoaded.getLineLv());
	}
	
	[Fact]
	public void ResetClearsProgressButKeepsMoneyItemsAudioAndReview()
	{
		gcPP.setPPNowLv(7);
		gcPP.setPPExp(900);
		gcPP.setPPOpeningState();
		gcPP.setPPAddFoodAppearNum(1);
		gcPP.setPPItemRestTime(3);
		gcPP.setPPEndingState("True");
		gcPP.setTwitterLv(2);
		gcPP.setLineLv(2);
		gcPP.setPPHaveMoney(50);
		gcPP.setPPHaveItem(2);
		gcPP.setPPAudioSetting(0);
		gcPP.setPPeview();
		
		// strEndingState is cleared at once on this instance, not just in the store.
		gcPP.setPPResetGameData();
		Assert.Equal(string.Empty, gcPP.strEndingState);
		
		PPMng gcLoaded = reload();
		gcLoaded.getPPNowLv();
		gcLoaded.getPPExp();
		gcLoaded.getPPOpeningState();
		gcLoaded.getPPEndingState();
		gcLoaded.getPPHaveMoney();
		gcLoaded.getPPHaveItem();
		gcLoaded.getPPAudioSetting();
		gcLoaded.getPPReview();
		// Progress goes back to level 1 and to zero everywhere else, while money, items, audio and
		// review keep their values from before the reset.
		Assert.Equal(1, gcLoaded.iNowlv);
		Assert.Equal(0, gcLoaded.iNowExp);
		Assert.Equal(0, gcLoaded.iOpeningState);
		Assert.Equal(0, gcLoaded.getPPFoodAppearNum(1));
		Assert.Equal(0, gcLoaded.getPPItemRestTime());
		Assert.Equal(string.Empty, gcLoaded.strEndingState);
		Assert.Equal(0, gcLoaded.getTwitterLv());
		Assert.Equal(0, gcLoaded.getLineLv());
		Assert.Equal(50, gcLoaded.iHaveMoney);
		Assert.Equal(2, gcLoaded.iHaveItem);
		Assert.Equal(0, gcLoaded.iAudioSetting);
		Assert.Equal(1, gcLoaded.iReview);
	}
	
	[Fact]
	public void DeleteAllLeavesNothingSaved()
	{
		gcPP.setPPHaveMoney(30);
		gcPP.setPPLastFoorAppearTime("1");
		gcPP.setPPItemRestTime(2);
		// Clears int, string and float entries alike, so the reads below fall back to their
		// defaults, and the last appear time gives null.
		gcPP.deleteAllPP();
		
		gcPP.getPPHaveMoney();
		Assert.Equal(0, gcPP.iHaveMoney);
		Assert.Null(gcPP.getPPELastFoorAppearTime());
		Assert.Equal(0, gcPP.getPPItemRestTime());
	}
}
