//----------------------------------------------
//      エンジンの代わりにシーンを並べ、スクリプトを起動する例
//----------------------------------------------
using System;
using UnityEngine;

//壁を置く
new GameObject("WallTop").transform.localPosition = new Vector3(0, 300, 0);
// The tests expect GamePropertyMng's Y ranges to be -400 to 300, matching these walls, so both are
// placed before the components are added.
new GameObject("WallDown").transform.localPosition = new Vector3(0, -400, 0);

//PPMng、GamePropertyMngの順に付ける(Awakeが走る)
GameObject goGame = new GameObject("Game");
PPMng gcPP = goGame.AddComponent<PPMng>();
GamePropertyMng gcGame = goGame.AddComponent<GamePropertyMng>();

// Values come from the PlayerPrefs store, which is read from PlayerPrefs.txt in the working
// directory when an earlier run saved one.
Console.WriteLine("Saved level: " + gcPP.iNowlv);
Console.WriteLine("Exp for the next level: " + gcGame.iNeedExpNextLv);
for(int i = 0;  i < gcGame.arrS_CPDT.Length;  ++i)
{
	Console.WriteLine("Stage " + (i+1) + ": X " + gcGame.arrS_CPDT[i].fXposMin + " to " + gcGame.arrS_CPDT[i].fXposMax
		+ ", Y " + gcGame.arrS_CPDT[i].fYposMin + " to " + gcGame.arrS_CPDT[i].fYposMax);
}
