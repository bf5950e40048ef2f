/*
 * Drives a random name generator screen. Each random button sets an update flag and a touch lock.
 * Update then re-rolls the chosen parts every frame and writes the combined name to the text until
 * 1.5 seconds of rolling pass. Layer and disc picks are limited to the groups enabled by toggles
 * whose states are saved with ES3 and restored in Awake. Every sixth press takes an ad path
 * through Fade, FadeCompA, PushResultButton and FadeCompB instead of playing the drum, and leaves
 * the lock set after the roll until TouchBlockRelease clears it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class GameGUIManager : Singleton<GameGUIManager>
{
	/// <summary>
	/// Group row chosen in Define.LayerIndexTbl. It keeps its value when only other parts roll, so
	/// a GT pick (row 5) keeps the base and weight format on later disc or driver rolls.
	/// </summary>
	private int mLayerRand;//レイヤーのランダム値
	private int mBaseRand;//ベースのランダム値
	private int mWeightRand;//ウエイトのランダム値
	private bool mIsAll;//全部更新
	private bool mIsLayerUpdate;//レイヤー更新
	private bool mIsDiscUpdate;//ディスク更新
	private bool mIsFrameUpdate;//フレーム更新
	private bool mIsDriverUpdate;//ドライバー更新
	private float mTimer;//タイマー
	private int mAdsCounter;//広告カウンター
	/// <summary>
	/// Current parts of the shown name. OnEnable seeds them, and each partial roll replaces only
	/// its own part.
	/// </summary>
	private string mLayer;//レイヤー名
	private string mDisc;//ディスク名
	private string mFrame;//フレーム名 
	private string mDriver;//ドライバー名
	private bool mIsTouchLock;//ロック
	/// <summary>
	/// Set by AdsCounter for the current press. When true, the end of the roll keeps the touch lock
	/// and skips the finish sound.
	/// </summary>
	private bool mIsShowAds;//広告を表示するかどうか
	[SerializeField] private TextMeshProUGUI mTextMesh;
	[SerializeField] private GameObject mSettingGUI;
	[SerializeField] private Button mButton;
	[SerializeField] private GameObject mTouchLock;//タッチロック
	[SerializeField] private GameObject mAdveritisementGUI;//広告
	[SerializeField] private Button mLayerButton;//0個ならボタンを止める
	[SerializeField] private Button mDiscButton;//0個ならボタンを止める
	[SerializeField] private GameObject mPolicyJp;//政策JP
	[SerializeField] private GameObject mPolicyEn;//政策EN
	[SerializeField] private GameObject mTitlePolicyJp;//poricyJp
	[SerializeField] private GameObject mTitlePolicyEn;//policyEn
	#region レイヤー名リスト
	private string[] LayerTblJp = 
	{	
		"ドライガースラッシュ",
    	"ドラグーンストーム",
    	"ドランザースパイラル",
		"ドラシエルシールド",
    	"ドラグーンファントム",
    	"ドランザーフレイム",
		"ウルボーグ",
   		"ドライガーファング",
    	"ドラシエルフォートレス",
		"ヴァルキリー",
		"スプリガン",
		"ラグナルク",
		"ケルベウス",
		"アマテリオス",
		"デスサイザー",
		"ワイバーン",
		"トライデント",
		"オーディン",
		"ホルスード",
		"ミノボロス",
		"ユニコーン",
		"エクスカリバー",
		"イビルアイ",
		"ネプチューン",
		"ユグドラシル",
		"カオス",
		"ビクトリーヴァルキリー",
		"ストームスプリガン",
		"ライジングラグナルク",
		"カイザーケルベウス",
		"ワイルドワイバーン",
		"ダークデスサイザー",
		"ホーリーホルスード",
		"オベリスクオーディン",
		"バルドゥール",
		"ゼノエクスカリバー",
		"イェーガーユグドラシル",
		"アンロックユニコーン",
		"ノヴァネプチューン",
		"ジリオンゼウス",
		"クアッドケツアルカトル",
		"ファングフェンリル",
		"ビーストベヒーモス",
		"インフェルノイフリート",
		"サイキックファントム",
		"ロストロンギヌス",
		"ギガントガイア",
		"ジェイルヨルムンガンド",
		"アシッドアヌビス",
		"イクシードイビルアイ",
		"マッドミノボロス",
		"スプリガンレクイエム",
		"ナイトメアロンギヌス",
		"ジークエクスカリバー",
		"レジェンドスプリガン",
		"ドレインファブニル",
		"クライスサタン",
		"ゴッドヴァルキリー",
		"スクリュートライデント",
		"ツインネメシス",
		"ビートククルカン",
		"シェルターレグルス",
		"ブレイズラグナルク",
		"ブラストジニウス",
		"マキシマムガルーダ",
		"キラーデスサイザー",
		"アルタークロノス",
		"トルネードワイバーン",
		"アークババムート",
		"ギャラクシーゼウス",
		"ガーディアンケルベウス",
		"オリハルコン",
		"ディープカオス",
		"デュオアポロス",
		"デュオアルテミス",
		"リヴァイブフェニックス",
		"ブラッディロンギヌス",
		"ゼットアキレス",
		"ウイニングヴァルキリー",
		"ヴァイスレオパルド",
		"アーチャーヘラクレス",
		"ヘルサラマンダー",
		"クラッシュラグナルク",
		"エンペラーフォルネウス",
		"ハザードケルベウス",
		"バスターエクスカリバー",
		"シャドウアマテリオス",
		"ガイストファブニル",
		"デッドハデス",
		"超Zヴァルキリー",
		"超Zスプリガン",
		"超Zアキレス",
		"オーブイージス",
		"レフトアポロス",
		"ライトアルテミス",
		"シャイニングアマテリオス",
		"エアナイト",
		"レフト、ライトエクリプス",
		"ドラゴン",
		"アシュラ",
		"ヴァルキリー",
	};
	private string[] LayerTblEn = 
	{	
		"Dliger Slash",
    	"Dragoon Storm",
    	"Dranzer Spiral",
		"Drashiel Shield",
    	"Dragoon Phantom",
    	"Dranzer Flame",
		"Urbourg",
   		"Dliger Fang",
    	"Drashiel Fortress",
		"Valkyrie",
		"Spriggan",
		"Ragnark",
		"Kelbeus",
		"Amaterios",
		"Desisizer",
		"Wyvern",
		"Trident",
		"Odin",
		"Holsude",
		"Minoboros",
		"Unicorn",
		"Excalibur",
		"Ivil Eye",
		"Neptune",
		"Yggdrasil",
		"Chaos",
		"Victory Valkyrie",
		"Storm Spriggan",
		"Rising Ragnarc",
		"Kaiser Kelbeus",
		"Wild Wyvern",
		"Dark Desisizer",
		"Holy Holsted",
		"Obelisk Odin",
		"Baldur",
		"Xeno Excalibur",
		"Jaeger Yggdrasil",
		"Unlock Unicorn",
		"Nova Neptune",
		"Zilion Zeus",
		"Quad Quetzalcoatl",
		"Fang Fenrir",
		"Beast Behemoth",
		"Inferno Ifrite",
		"Psychic Phantom",
		"Lost Longinus",
		"Gigant Gaia",
		"Jail Yolmungand",
		"Acid anubis",
		"Ixseed Ivil Eye",
		"Mad Minoboros",
		"Spriggan Requiem",
		"Nightmare Longinus", 
		"Sieg Excalibur",
		"Legend Spriggan"  ,
		"Drain Fabnir",
		"Kreis Satan",
		"God Valkyrie",
		"Screw Trident",
		"Twin Nemesis",
		"Beat Cookkan",
		"Shelter regulus",
		"Blaze Ragnarc",
		"Blast Ginius",
		"Maximum Garuda",
		"Killer Desisizer",
		"Alter Kronos",
		"Tornado Wyvern",
		"Ark Bahamut",
		"Galaxy Zeus",
		"Guardian Kelbeus",
		"Orichalcum",
		"Deep chaos",
		"Duo Apollo",
		"Duo Artemis",
		"Reveive Phoenix",
		"Bloody Longinus",
		"Zet Achilles",
		"Winning Valkyrie",
		"Vice Leopardo",
		"Archer Hercules",
		"Hell Salamander",
		"Crash Laguna Luc",
		"Emperor Fornus",
		"Hazard Kelbeus",
		"Buster Excalibur",
		"Shadow Amaterios",
		"Geist Fabbnil",
		"Dead Hades",
		"Super Z Valkyrie",
		"Super Z Spriggan",
		"Super Z Achilles",
		"Orb Aegis",
		"Left Apollo",
		"Light Artemis",
		"Shining Amaterios",
		"Air Knight",
		"Left Right Eclipse",
		"Dragon",
		"Ashura",
		"Valkyrie",
	};
	#endregion
	#region ディスクリスト
	/// <summary>
	/// Positions 0 to 14 are number discs, 15 to 42 letter discs and 43 to 45 GT discs, matching
	/// the bounds in Define.DiscIndexTbl.
	/// </summary>
	private string[] DiscTbl = 
	{
		"0",
		"1",
		"2",
		"3",
		"4",
		"5",
		"6",
		"7",
		"8",
		"10",
		"11",
		"12",
		"13",
		"1'",
		"8'",
		"A",
		"B",
		"C",
		"D",
		"F",
		"G",
		"H",
		"I",
		"J",
		"K",
		"L",
		"M",
		"N",
		"O",
		"P",
		"Q",
		"R",
		"S",
		"T",
		"U",
		"V",
		"W",
		"Y",
		"α",
		"β",
		"Ω",
		"OO",
		"Z",
		"St",
		"Hr",
		"Bl",
	};
	/// <summary>
	/// The empty first entry lets a random frame pick produce no frame at all.
	/// </summary>
	private string[] FrameTbl = 
	{
		string.Empty,
		"R",
		"G",
		"V",
		"L",
		"B",
		"H",
		"U",
		"S",
		"F",
		"M",
		"C",
		"D",
		"P",
		"T",
		"W",
	};
	private string[] DriverTbl = 
	{
		"A",   
		"A'",
		"At",
		"B",
		"Br",
		"C",
		"Cy",
		"D",
		"Dm",
		"Ds",
		"E",
		"Et",
		"Ev",
		"F",
		"Fl",
		"Fr",
		"G",
		"Gr",
		"H",
		"Hn",
		"I",
		"Ir",
		"J",
		"Jl",
		"L",
		"Lp",
		"M",
		"Mr",
		"N",
		"Nt",
		"O",
		"Op",
		"P",
		"Pl",
		"Q",
		"R",
		"Rb",
		"S",
		"Sp",
		"T",
		"Tw",
		"U",
		"Ul",
		"V",
		"Vl",
		"W",
		"Wd",
		"X",
		"Xt",
		"Y",
		"Yr",
		"Z",
		"Zt",
		"Hn'",
		"X'",
		"Ab",
		"Ev",
		"Zt'",
		"Qs",
		"Vl'",
		"Pw",
		"Kp",
		"Ch",
		"α",
		"β",
		"Ω",
	};
	#endregion
	/// <summary>
	/// WeightEn is drawn using WeightJp.Length, so both arrays must keep the same count.
	/// </summary>
	private string[] WeightJp = 
	{
		"斬",
		"烈",
		"天"
	};
	private string[] BaseJp = 
	{
		"スラッシュ",
		"ブシン",
		"エース",
		"ロック",
		"グラン"
	};
	private string[] WeightEn = 
	{
		"Zan",
		"Burst",
		"Heaven"
	};
	private string[] BaseEn = 
	{
		"Slash",
		"Bushin",
		"Ace",
		"Rock",
		"Gran"
	};
	/// <summary>
	/// Toggles are matched to save keys by array position, so their order must follow the
	/// LayerIndexTbl rows and the disc key suffixes (0 letters, 1 numbers, 2 GT).
	/// </summary>
	[SerializeField] private Toggle[] mLayerToggle = new Toggle[Define.LayerMax];
	[SerializeField] private Toggle[] mDiscToggle = new Toggle[Define.DiscMax];

	[SerializeField] private GameObject mOkiniGUI;//おきにいりアプリ

	//ゲーム起動時の処理
	private void Awake()
	{
		//アルファベットと数字チェック
		if(ES3.KeyExists(Define.B_VERSION_00) == false)
		{
			// When the first marker is missing, every layer group except GT and both the letter
			// and number discs default to on, so the Load calls below find existing keys.
			ES3.Save<bool>(Define.B_KEY_LEGEND, true);
			ES3.Save<bool>(Define.B_KEY_SINGLE_LAYER, true);
			ES3.Save<bool>(Define.B_KEY_DUAL_LAYER, true);
			ES3.Save<bool>(Define.B_KEY_GOD_LAYER, true);
			ES3.Save<bool>(Define.B_KEY_SUPER_LAYER, true);
			ES3.Save<bool>(Define.B_KEY_DISC_ALPHABET, true);
			ES3.Save<bool>(Define.B_KEY_DISC_NUMBER, true);
			ES3.Save<bool>(Define.B_VERSION_00, true);
		}
		if(ES3.KeyExists(Define.B_VERSION_01) == false)
		{
			// This marker is checked separately, so a save that already holds the first marker
			// still gets the GT layer and GT disc defaults once.
			ES3.Save<bool>(Define.B_KEY_GT_LAYER, true);
			ES3.Save<bool>(Define.B_KEY_GT_DISC, true);
			ES3.Save<bool>(Define.B_VERSION_01, true);
		}

		//レイヤー
		for(int index = 0; index < mLayerToggle.Length; index++)
  		{
			// Restores each toggle from its saved flag, relying on the defaults above having
			// written each key.
			mLayerToggle[index].isOn = ES3.Load<bool>(Define.B_KEY_LAYER + index.ToString());
		} 
		//ディスク
		for (int index = 0; index < mDiscToggle.Length; index++)
  		{
			mDiscToggle[index].isOn = ES3.Load<bool>(Define.B_KEY_DISC + index.ToString());
		} 

    	Input.multiTouchEnabled = false;//マルチタッチを無効にする

		//ポリシー表示
		if(Application.systemLanguage == SystemLanguage.Japanese)
		{
			// Only one title policy panel is shown, chosen by the system language; AgreeButton
			// hides both.
			mTitlePolicyJp.SetActive(true);
		}
		else 
		{
			mTitlePolicyEn.SetActive(true);
		}
		Debug.Log("日本語LayerMax:" + LayerTblJp.Length);
		Debug.Log("英語LayerMax:" + LayerTblEn.Length);
		Debug.Log("DiscMax:" + DiscTbl.Length);
	}

	//OnEnable
	private void OnEnable()
	{
		if(Application.systemLanguage == SystemLanguage.Japanese)
		{
			// Seeds a starting name whose parts match the fields set below, so a later single-part
			// roll combines with them. With an empty frame the text reads layer.12.Vl.
			mTextMesh.text = "ウイニングヴァルキリー.12.Vl";
			mLayer = "ウイニングヴァルキリー";
		}
		else
		{
			mTextMesh.text = "Winning Valkyrie.12.Vl";
			mLayer = "Winning Valkyrie";
		}
		mDisc = "12";
		mFrame = string.Empty;
		mDriver = "Vl";
	}

	//全部ランダムボタンが押された時の処理
	public void CreateByeblade()
	{
		// Stops a finish sound that may still be playing before the new roll. mIsAll makes Update
		// re-roll layer, frame, driver and disc together.
		Singleton<SoundManager>.Instance.StopSE("finish");
		mIsTouchLock = true;
		mIsAll = true; 
		AdsCounter();
	}

	//レイヤーランダムボタンが押された処理
	public void LayerRandomClick()
	{
		Singleton<SoundManager>.Instance.StopSE("finish");
		mIsTouchLock = true;
		// Same sequence as CreateByeblade, but only the layer flag is set, so the other parts of
		// the name stay as they are.
		mIsLayerUpdate = true;
		AdsCounter();
	}

	//ディスクランダムボタンが押された処理
	public void DiscRandomClick()
	{
		Singleton<SoundManager>.Instance.StopSE("finish");
		mIsTouchLock = true;
		mIsDiscUpdate = true;
		AdsCounter();
	}

	//フレームランダムボタンが押された処理
	public void FrameRandomClick()
	{
		Singleton<SoundManager>.Instance.StopSE("finish");
		mIsTouchLock = true;
		mIsFrameUpdate = true;
		AdsCounter();
	}

	//ドライバーランダムボタンが押された処理
	public void DriverRandomClick()
	{
		Singleton<SoundManager>.Instance.StopSE("finish");
		mIsTouchLock = true;
		mIsDriverUpdate = true;
		AdsCounter();
	}

	private void AdsCounter()
	{
		// On the 6th, 12th and later multiples of 6 this fades out toward the ad screen and sets
		// mIsShowAds. Every other press plays the drum, which Update stops at the end of the roll.
		mAdsCounter++;
		if (mAdsCounter % 6 == 0) //6の倍数の時に広告を表示させる
		{
			//バナー広告が表示される処理
			Singleton<Fade>.Instance.FadeOut(1.0f, this.gameObject, "FadeCompA");
			mIsShowAds = true;
		} 
		else
		{
			//決定できる処理
			Singleton<SoundManager>.Instance.PlaySE("drum");
			mIsShowAds = false;
		}
	}

	//広告を消すボタンが押された時の処理
	public void PushResultButton()
	{
		// FadeCompB is named in this fade-out call; it hides the ad panel and starts ShowAdMob.
		Singleton<Fade>.Instance.FadeOut(1.0f, this.gameObject, "FadeCompB");
	}

	/// <summary>
	/// Named in the fade-out call in AdsCounter. It shows the favourites and ad panels and fades
	/// the screen back in.
	/// </summary>
	private void FadeCompA() //広告が表示される処理
	{
		mOkiniGUI.SetActive(true);
		Singleton<Fade>.Instance.FadeIn(1.0f);
		mAdveritisementGUI.SetActive(true);
	}

	//広告が消える処理
	private void FadeCompB()
	{
		mAdveritisementGUI.SetActive(false);
		StartCoroutine("ShowAdMob");
	}

	IEnumerator ShowAdMob()
    {
        Singleton<AdMobManager>.Instance.RequestInterstitialAds();
        yield return null;
    }

	private void Update()
	{
		// Shows the lock overlay only while mIsTouchLock is set.
		if(mTouchLock != null)
		{
			mTouchLock.SetActive(mIsTouchLock);
		}
		// While any roll flag is set, the chosen parts are re-picked every frame, so the text
		// keeps changing and the pick from the last frame before the 1.5-second limit is the
		// result.
		if (mIsAll || mIsLayerUpdate || mIsDiscUpdate || mIsFrameUpdate || mIsDriverUpdate)
		{
			//レイヤー更新
			if (mIsLayerUpdate || mIsAll)
			{
				// LayerToggleCheck ensures at least one group is enabled, so the list below is
				// never empty when it is indexed.
				if (LayerToggleCheck())
				{
					List<int> layer = new List<int>();
					mLayerRand = 0;
					//つかう真偽で分岐
					for (int index = 0; index < Define.LayerMax; index++)
					{
						if (ES3.Load<bool>(Define.B_KEY_LAYER + index.ToString()) == true)
						{
							layer.Add(index);
						}
					}
					//ランダムが取れるようにリストから取る
					mLayerRand = layer[Random.Range(0, layer.Count)];

					//範囲からランダムな数をだす
					if (Application.systemLanguage == SystemLanguage.Japanese)
					{
						// Random.Range with ints excludes the upper bound, so row 1 (9, 26) yields
						// positions 9 to 25.
						mLayer = LayerTblJp[Random.Range(Define.LayerIndexTbl[mLayerRand, 0], Define.LayerIndexTbl[mLayerRand, 1])];
					}
					else
					{
						mLayer = LayerTblEn[Random.Range(Define.LayerIndexTbl[mLayerRand, 0], Define.LayerIndexTbl[mLayerRand, 1])];
					}
					//GTのベースとウエイトはレイヤーと一緒に決める
					mBaseRand = Random.Range(0, BaseJp.Length);
					// Base and weight are rolled with every layer roll but are shown only while
					// mLayerRand is 5.
					mWeightRand = Random.Range(0, WeightJp.Length);
					//リストを消す
					layer.Clear();
				}
			}

			//フレーム更新
			if (mIsAll || mIsFrameUpdate)
			{
				// The frame is rolled before the disc so the disc branches below can clear it for
				// discs that are not numbers.
				mFrame = FrameTbl[Random.Range(0, FrameTbl.Length) ];
			}
			//ドライバ更新
			if (mIsAll || mIsDriverUpdate)
			{
				mDriver = DriverTbl[Random.Range(0, DriverTbl.Length)];
			}
			//ディスク更新
			if (mIsAll || mIsDiscUpdate)
			{
				if (DiscToggleCheck()) 
				{
					// With all three groups on, the pick is uniform over the whole disc table, and
					// any pick at position 15 or above, a letter or GT disc, clears the frame.
					if (mDiscToggle[0].isOn && mDiscToggle[1].isOn && mDiscToggle[2].isOn)
					{
						int rand = Random.Range(0, DiscTbl.Length);
						mDisc = DiscTbl[rand];
						//フレームがない
						if (rand >= Define.DiscIndexTbl[2] && rand <= Define.DiscIndexTbl[5])
						{
							mFrame = string.Empty;
						}
					}
					//アルファベット（他も選ばれている時は半分の確率）
					else if (mDiscToggle[0].isOn && (!(mDiscToggle[1].isOn || mDiscToggle[2].isOn) || Random.Range(0, 2) == 0))
					{
						mDisc = DiscTbl[Random.Range(Define.DiscIndexTbl[2], Define.DiscIndexTbl[3])];
						mFrame = string.Empty;
					}
					//数字（GTも選ばれている時は半分の確率）
					else if (mDiscToggle[1].isOn && (!mDiscToggle[2].isOn || Random.Range(0, 2) == 0))
					{
						mDisc = DiscTbl[Random.Range(Define.DiscIndexTbl[0], Define.DiscIndexTbl[1])];
					}
					//GTディスク
					else if (mDiscToggle[2].isOn)
					{
						mDisc = DiscTbl[Random.Range(Define.DiscIndexTbl[4], Define.DiscIndexTbl[5])];
						mFrame = string.Empty;
					}
				}
			}
			//フレームだけ更新した時も数字ディスク以外はフレームがない
			if (mIsFrameUpdate && System.Array.IndexOf(DiscTbl, mDisc) >= Define.DiscIndexTbl[2])
			{
				mFrame = string.Empty;
			}
			//ナイトメアロンギヌス
			if (mLayer == "ナイトメアロンギヌス" || mLayer == "Nightmare Longinus")
			{
				if (mFrame == string.Empty)
				{
					mTextMesh.text = mLayer + "." + mDriver;
				}
				else 
				{
					mTextMesh.text = mLayer + "." + mFrame + "." + mDriver;
				}
			}
			else if(mLayerRand == 5)
			{
				if(Application.systemLanguage == SystemLanguage.Japanese)
				{
					mTextMesh.text = BaseJp[mBaseRand] +mLayer + "." + mDisc + mFrame + "." + mDriver + " " + WeightJp[mWeightRand];
				}
				else 
				{
					mTextMesh.text = BaseEn[mBaseRand] + " " +mLayer + "." + mDisc + mFrame + "." + mDriver + " " + WeightEn[mWeightRand];
				}
			}
			else 
			{
				// Disc and frame are joined with no separator; disc 3 with frame R gives
				// layer.3R.driver.
				mTextMesh.text = mLayer + "." + mDisc + mFrame + "." + mDriver;
			}
			mTimer += 1.0f * Time.deltaTime;
		}
		// End of roll: stops the drum and clears every flag and the timer. The finish sound and
		// unlock happen only when no ad is pending; otherwise TouchBlockRelease must clear the
		// lock.
		if (mTimer >= 1.5f)
		{
			Singleton<SoundManager>.Instance.StopSE("drum");	
			if(mIsShowAds == false) 
			{
				Singleton<SoundManager>.Instance.PlaySE("finish");	
				mIsTouchLock = false;
			}
			mIsAll = false;
			mIsLayerUpdate = false;
			mIsDiscUpdate = false;
			mIsFrameUpdate = false;
			mIsDriverUpdate = false;
			mTimer = 0.0f;
		}
		//0個ならボタンを止める
		mLayerButton.interactable = LayerToggleCheck();
		mDiscButton.interactable = DiscToggleCheck();
	}

	//レイヤーのトグルが全部falseならfalse、一つでもtrueだったらtrue
	private bool LayerToggleCheck()
	{
		// Reads the saved flags rather than the toggle states and stops at the first true one.
		// With no toggles the result stays false.
		bool isFlag = false;
		for (int index = 0; index < mLayerToggle.Length; index++)
		{
			isFlag = ES3.Load<bool>(Define.B_KEY_LAYER + index.ToString());
			//一つ真偽がとれたらブレーク
			if (isFlag == true)
			{
				break;
			}
		}
		return isFlag;
	}

	//ディスクのトグルが全部falseならfalse、一つでもtrueだったらtrue
	private bool DiscToggleCheck()
	{
		// Same scan over the disc flags, which DiscOnClick keeps equal to the disc toggles that
		// Update reads directly.
		bool isFlag = false;
		for (int index = 0; index < mDiscToggle.Length; index++)
		{
			isFlag = ES3.Load<bool>(Define.B_KEY_DISC + index.ToString());
			//一つ真偽がとれたらブレーク
			if (isFlag == true)
			{
				break;
			}
		}
		return isFlag;
	}

	//タッチブロック解除
	public void TouchBlockRelease()
	{
		// Clears the lock left by an ad roll and fades the screen back in.
		mIsTouchLock = false;
		Singleton<Fade>.Instance.FadeIn(1.0f);
    }

	//ツイッターを開く
	public void OpenTwitter()
	{
		Application.OpenURL("https://twitter.com/SampleStudio?lang=ja");
    }

	//日本地図クイズを開く
	public void OpenMap()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.SampleStudio.JapanMapQuiz");
    }

    //ビイブレ逆引き辞書を開く
	public void OpenBey()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.SampleStudio.BattleLogger");
    }

	//おみくじアプリを開く
	public void OpenOmikuji()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.Company.omikuji");
    }

	//クリアスペシャル設定画面を開く
	public void OpenSettingGUI()
	{
		mSettingGUI.SetActive(true);
	}

	//クリアスペシャル設定画面を閉じる
	public void CloseSettingGUI()
	{
		mSettingGUI.SetActive(false);
	}

	//レイヤーのトグルがクリックされた場合の処理
	public void LayerOnClick(int index)
	{
		string key = Define.B_KEY_LAYER + index.ToString();
		// Saves this toggle's state under the key that Awake and Update read; index 5 writes
		// layer?tag=data5.
		ES3.Save<bool>(key, mLayerToggle[index].isOn);
	}

	//ディスクのトグルがクリックされた場合の処理
	public void DiscOnClick(int index)
	{
		string key = Define.B_KEY_DISC + index.ToString();
		ES3.Save<bool>(key, mDiscToggle[index].isOn);
	}

    public void Decide()
    {
		//決定を鳴らす
		Singleton<SoundManager>.Instance.PlaySE("decide");
    }

    public void Cancel()
	{
		//キャンセルを鳴らす
		Singleton<SoundManager>.Instance.PlaySE("cancel");
	}

	//政策ボタンが押された処理
	public void PushPolicyButton()
	{
		if(Application.systemLanguage == SystemLanguage.Japanese)
		{
			mPolicyJp.SetActive(true);
		}
		else 
		{
			mPolicyEn.SetActive(true);
		}
	}

	//政策JpGUIを消す
	public void ClosePolicyJp()
	{
		mPolicyJp.SetActive(false);
	}

	//政策EnGUIを消す
	public void ClosePolicyEn()
    {
        mPolicyEn.SetActive(false);
    }

	//政策ボタンの同意
	public void AgreeButton()
	{
		// Hides whichever title policy panel Awake showed, then starts ads through AdMobManager.
		mTitlePolicyJp.SetActive(false);
		mTitlePolicyEn.SetActive(false);

		//バナー動画を出す
        Singleton<AdMobManager>.Instance.StartAdMob();
	}

	//おきにいりを開く
	public void OpenOkiniiri()
	{
		mOkiniGUI.SetActive(true);
	}

	//おきにいりを閉じる
	public void CloseOkiniiri()
	{
		mOkiniGUI.SetActive(false);
	}

	//クロスファンタジーを開く
	public void OpenCrossFantasy()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.SampleStudio.XFantasy");
    }

	//エレメント逆引き辞書
	public void OpenElement()
	{
		  Application.OpenURL("https://play.google.com/store/apps/details?id=com.SampleStudio.ElementQuiz");
    }

	//日本語アプリ
	public void OpenJapaneseApp()
	{
		  Application.OpenURL("https://play.google.com/store/apps/details?id=com.SampleStudio.JapanMapQuiz");
    }
}
