/*
 * Holds the game's shared settings as static members, with no logic of its own: resource folder
 * prefixes, millisecond time constants, server URLs built from HOST and PORT, the build scene
 * list, runtime flags, stamina values, reborn slot tables and battle power thresholds. Static
 * fields are initialized in textual order, so any field built from another must stay declared
 * below it. The slot table rebornTimesNeededToUnlockSlot repeats the five main force entries and
 * then the five aux force entries, so an edit to either short table must be copied into it.
 */
using System.Collections.Generic;

public class GameDefine
{
    /// <summary>
    /// Each prefix ends in a slash so a resource name can be appended directly, as in HeroModelPath
    /// + name.
    /// </summary>
    public const string HeroModelPath = "CharacterPrefab/";
    public const string MasterModelPath = "MasterPrefab/";
    public const string SceneObjPath = "ScenePrefab/";
    public const string EquipObjPath = "WeaponPrefab/";
    public const string SkillParticlePath = "SkillParticlePrefab/";
    public const string BuffParticlePath = "BuffParticle_new/";
    public const string UIParticlePath = "UI_ParticlePrefab/";
    public const string UIPrefabPath = "UIPrefab/UI/";
    public const string UIIconPath = "UIPrefab/Icon/";
    public const string UIChapterMapPath = "UIPrefab/ChapterUI/";
    public const string UIGuidePath = "UIPrefab/GuideUI/";
    public const string bgPath = "UITexture/BG/";
    public const string cPath = "UITexture/Character/";
    public const string ProtoPath = "Config/ClientProto/";
    public const string SystemPath = "System/";
    /// <summary>
    /// The chain gives 60000 ms per minute, 3600000 per hour, 86400000 per day and 604800000 per
    /// week, which still fits in an int (about 2.147e9 max).
    /// </summary>
    public const int MILSECOND_1SECOND = 1000;
    public const int MILSECOND_1MINITE = MILSECOND_1SECOND * 60;
    public const int MILSECOND_1HOUR = MILSECOND_1MINITE * 60;
    public const int MILSECOND_ONE_DAY = MILSECOND_1HOUR * 24;
    public const int MILSECOND_ONE_WEEK = MILSECOND_ONE_DAY * 7;

    /// <summary>
    /// These are static fields rather than const, so other code can reassign them at runtime.
    /// </summary>
    public static string EDITOR_CHANNEL_NAME = "ANDROID_CX(CX)";
    public static int THIRD_PARTY_ID = 119;
    public static string GAME_NAME = "戰舞姬之百花撩亂";
    public static string BUNDLE_IDENTIFIER = "com.example.game";
    public static string VERSION = "1.6.0";
    public static int VERSION_CODE = 5;
    public static string HOST = "game-server.example";
    public static int PORT = 8088;
    /// <summary>
    /// The URL is concatenated once, during static initialization, so assigning HOST or PORT later
    /// leaves this and the other address strings unchanged.
    /// </summary>
    public static string LOGIN_ADDRESS = "http://" + HOST + ":" + PORT + "/projectg_login/pc";
    public static string COLLECT_ADDRESS = "http://" + HOST + ":" + PORT + "/projectg_info";

    public static string REGISTER_ADDRESS = "http://" + HOST + ":" + PORT + "/register/tryRegister";
    public static string BINDING_ADDRESS = "http://" + HOST + ":" + PORT + "/register/tryRegisterAndBind";
    public static string START_SCENE = "StartScene";
    public static string LOADING_SCENE = "LoadingScene";
    public static string TDGA_Prefix = "CX";
    public static int ClientTypeForAssetBundle = 303;

    /// <summary>
    /// This is built the same way as the addresses above, so it uses HOST and PORT as they were at
    /// type initialization.
    /// </summary>
    public static string ResVersion_ADDRESS = "http://" + HOST + ":" + PORT + "/ResVersion";
    public static string ResList_ADDRESS = "http://" + HOST + ":" + PORT + "/ResList";

    public static string CHANGEPW_ADDRESS = "http://" + HOST + ":" + PORT + "/register/resetPwd";
    public static string IOS_ShuaBangStateADDRESS = "http://" + HOST + ":" + PORT + "/SBZB";

    public static int ZBID = 1;
    public static int ZBState = -1;


    /// <summary>
    /// These scene paths are relative names, such as "MainScene/BattleScene", not file paths with
    /// an extension.
    /// </summary>
    public static List<string> BUILD_SECENE_LIST = new List<string>
    {
        "MainScene/BattleScene",
        "MainScene/MainScene",
        "MainScene/MainScene_Empty",
        "MainScene/RestartScene",
    };

    public static bool DEBUG_MODE = false;
    public static int SERVER_ID = 0;
    public static string SERVER_NAME;
    public static bool assetbundleMode = true;
    public static bool haveLocalAssets = false;

    public static int FULL_STAMINA = 200;
    /// <summary>
    /// The value is 6 * 60 * 1000 = 360000 ms, six minutes. It is computed as an int and then
    /// widened to long.
    /// </summary>
    public static long STAMINA_TIME = 6 * 60 * 1000;

    /// <summary>
    /// 主力轉生限制
    /// </summary>
    public static int[] rebornTimesNeededToUnlockMainForceSlot = new int[]
    {
        0,
        0,
        1,
        4,
        7
    };

    /// <summary>
    /// 副力位限制
    /// </summary>
    public static int[] rebornTimesNeededToUnlockAuxForceSlot = new int[]
   {
        10,
        12,
        14,
        17,
        20
   };

    /// <summary>
    /// 編隊假人
    /// </summary>
    public static int[] rebornTimesNeededToUnlockSlot = new int[]
    {
        0,
        0,
        1,
        4,
        7,
        10,
        12,
        14,
        17,
        20
    };

    /// <summary>
    /// The first three values are 1e4, 1e6 and 1e8.
    /// </summary>
    public static double BP_10000 = 10000;
    public static double BP_1000K = 1000000;
    public static double BP_100M = 100000000;
    /// <summary>
    /// From here, each value is the previous one times 1000, so BP_100G = 1e11 and BP_100T = 1e14.
    /// By BP_100ll, seventeen steps later, the value reaches 1e59, which double can hold but not as
    /// an exact integer.
    /// </summary>
    public static double BP_100G = (BP_100M * 1000);
    public static double BP_100T = (BP_100G * 1000);
    public static double BP_100KT = (BP_100T * 1000);
    public static double BP_100MT = (BP_100KT * 1000);
    public static double BP_100GT = (BP_100MT * 1000);
    public static double BP_100aa = (BP_100GT * 1000);
    public static double BP_100bb = (BP_100aa * 1000);
    public static double BP_100cc = (BP_100bb * 1000);
    public static double BP_100dd = (BP_100cc * 1000);
    public static double BP_100ee = (BP_100dd * 1000);
    public static double BP_100ff = (BP_100ee * 1000);
    public static double BP_100gg = (BP_100ff * 1000);
    public static double BP_100hh = (BP_100gg * 1000);
    public static double BP_100ii = (BP_100hh * 1000);
    public static double BP_100jj = (BP_100ii * 1000);
    public static double BP_100kk = (BP_100jj * 1000);
    /// <summary>
    /// battlePowerThreshold lists all twenty values in ascending order, so its index follows this
    /// chain.
    /// </summary>
    public static double BP_100ll = (BP_100kk * 1000);
    /// <summary>
    /// 轉生過場戰力門檻
    /// </summary>
    public static double[] battlePowerThreshold = new double[]
    {
        BP_10000,
        BP_1000K,
        BP_100M,
        BP_100G,
        BP_100T,
        BP_100KT,
        BP_100MT,
        BP_100GT,
        BP_100aa,
        BP_100bb,
        BP_100cc,
        BP_100dd,
        BP_100ee,
        BP_100ff,
        BP_100gg,
        BP_100hh,
        BP_100ii,
        BP_100jj,
        BP_100kk,
        BP_100ll
    };

}
