/*
 * Holds shared constants: save keys for the layer and disc filter flags and their first-run
 * markers, plus index ranges that split the name tables into groups.
 */
using UnityEngine;
//定数を定義するクラス
public class Define : MonoBehaviour
{
	public static readonly string B_VERSION_00 = "version?tag=data0";
	public static readonly string B_VERSION_01 = "version?tag=data1";
	/// <summary>
	/// Layer toggle i is saved under this prefix plus i, so index 0 gives the same key as
	/// B_KEY_LEGEND and index 5 the same as B_KEY_GT_LAYER.
	/// </summary>
	public static readonly string B_KEY_LAYER = "layer?tag=data";
	public static readonly string B_KEY_LEGEND = "layer?tag=data0";
	public static readonly string B_KEY_SINGLE_LAYER = "layer?tag=data1";
	public static readonly string B_KEY_DUAL_LAYER = "layer?tag=data2";
	public static readonly string B_KEY_GOD_LAYER = "layer?tag=data3";
	public static readonly string B_KEY_SUPER_LAYER = "layer?tag=data4";
	public static readonly string B_KEY_GT_LAYER = "layer?tag=data5";
	public static readonly string B_KEY_DISC = "disc?tag=data";
	public static readonly string B_KEY_DISC_ALPHABET = "disc?tag=data0";
	public static readonly string B_KEY_DISC_NUMBER = "disc?tag=data1";
	public static readonly string B_KEY_GT_DISC = "disc?tag=data2";
	public static readonly int LayerMax = 6;
	public static readonly int DiscMax = 3;

	/// <summary>
	/// Bound pairs into DiscTbl: 0 to 15 for number discs, 15 to 43 for letter discs, 43 to 46 for
	/// GT discs.
	/// </summary>
	public static readonly int[] DiscIndexTbl = 
	{
		0,
		15,
		15,
		43,
		43,
		46		  
	};
	public static readonly int[,] LayerIndexTbl =
	{
		{  0,   9},//レジェンド
		{  9,  26},//シングル
		{ 26,  51},//デュアル
		{ 51,  75},//ゴッド
		{ 75,  98},//すーぱー
		{ 98, 101},//GT
	};
}
