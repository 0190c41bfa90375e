/*
 * Loads aptitude-string rows from the "AptitudeStringConfig" proto table into a shared static list
 * and answers lookups by aptitude value or by target rarity id. ReadData wraps each loaded row in
 * the nested AptitudeStringConfig class, which turns the hex colour strings into Unity Colors
 * once, at load time. Init must run before either lookup, because both lookups fall back to
 * element 0 and throw on an empty list. ReadData only appends, so calling Init twice duplicates
 * every row.
 */
using UnityEngine;
using System.Collections.Generic;

using m;

public class AptitudeStringConfigManager : ProtoBase
{
    public static void Init()
    {
        ReadData();
    }

    private static void ReadData()
    {
        // Rows are appended in the order LoadPoto returns them. GetAptitudeStringConfig depends on
        // that order being ascending by aptitudeStartFrom.
        List<m.AptitudeStringConfig> aptitudeStringConfigMList = ProtoBase.LoadPoto<m.AptitudeStringConfig>("AptitudeStringConfig");

        for (int index = 0; index < aptitudeStringConfigMList.Count; index++)
        {
            m.AptitudeStringConfig aptitudeStringConfigM = aptitudeStringConfigMList[index];
            AptitudeStringConfig aptitudeStringConfig = new AptitudeStringConfig(aptitudeStringConfigM);
            aptitudeStringConfigList.Add(aptitudeStringConfig);
        }
    }

    /// <summary>
    /// Returns the last entry whose aptitudeStartFrom is at or below the input. For example, with
    /// starts 0, 100 and 200, an input of 150 keeps index 1 and stops at 200. An input below every
    /// start still returns entry 0.
    /// </summary>
    public static AptitudeStringConfig GetAptitudeStringConfig(int inputAptitudeValue)
    {
        //数组已经按照从小到大的顺序排列，只需要按顺序逐个比较inputAptitudeValue的范围即可

        int bestIndex = 0;

        for (int index = 0; index < aptitudeStringConfigList.Count; index++)
        {
            if (inputAptitudeValue >= aptitudeStringConfigList[index].aptitudeStartFrom)
            {
                bestIndex = index;

                //continue，此处不能break，找到小于等于inputAptitudeValue的那一个就能断定是在那个interval中
            }
            else
            {
                // The list is ascending, so every later start is also above the input and scanning
                // can stop here.
                break;
            }
        }

        return aptitudeStringConfigList[bestIndex];
    }

    /// <summary>
    /// The loop does not break, so when several rows share the rarity id, the last one wins. When
    /// no row matches, entry 0 is returned rather than null.
    /// </summary>
    public static AptitudeStringConfig GetTargetAptitudeStringConfigByTargetRarityID(int inputTargetRarityID)
    {
        int bestIndex = 0;

        for (int index = 0; index < aptitudeStringConfigList.Count; index++)
        {
            if (inputTargetRarityID == aptitudeStringConfigList[index].targetRarityID)
            {
                bestIndex = index;
            }
        }

        return aptitudeStringConfigList[bestIndex];
    }

    public class AptitudeStringConfig
    {
        public int aptitudeStartFrom;
        public string aptitudeString;

        public int targetRarityID;

        private string animationStartColor;
        private string animationEndColor;

        public bool needAnimation;      //当color start与 end完全一样时，可以视为不需要animation或者说需要静态的animation

        public Color startColor;
        public Color endColor;

        public AptitudeStringConfig(m.AptitudeStringConfig s)
        {
            this.aptitudeStartFrom = s.AptitudeStartFrom;
            this.aptitudeString = s.ApptitudeString;
            this.targetRarityID = s.TargetRarityID;

            this.animationStartColor = s.AnimationStartColor;
            this.animationEndColor = s.AnimationEndColor;

            // Only the start colour decides needAnimation. If the end string is shorter than six
            // characters, it still parses to white.
            if (this.animationStartColor.Length > 0)
            {
                this.needAnimation = true;

                this.startColor = GetColor(this.animationStartColor);
                this.endColor = GetColor(this.animationEndColor);
            }
            else
            {
                this.needAnimation = false;

                this.startColor = Color.white;
                this.endColor = Color.white;
            }
        }

        /// <summary>
        /// Fallback row: aptitude 0, empty text, a black-to-white gradient and needAnimation left
        /// false.
        /// </summary>
        public AptitudeStringConfig()
        {
            this.aptitudeStartFrom = 0;
            this.aptitudeString = string.Empty;

            this.animationStartColor = "000000";
            this.animationEndColor = "FFFFFF";

            this.startColor = GetColor(this.animationStartColor);
            this.endColor = GetColor(this.animationEndColor);
        }

        /// <summary>
        /// Reads the first six characters as RR, GG and BB hex pairs, each divided by 255. For
        /// example, "FF8000" gives roughly (1, 0.502, 0), with the default alpha of 1. Characters
        /// after the sixth are ignored, and strings shorter than six give white.
        /// </summary>
        private Color GetColor(string inputString)
        {
            if (inputString.Length >= 6)
            {
                string theStringR = inputString.Substring(0, 2);
                string theStringG = inputString.Substring(2, 2);
                string theStringB = inputString.Substring(4, 2);

                return new Color(System.Convert.ToInt32(theStringR, 16) / 255.0f, System.Convert.ToInt32(theStringG, 16) / 255.0f, System.Convert.ToInt32(theStringB, 16) / 255.0f);
            }
            else
            {
                return Color.white;
            }
        }
    }

    /// <summary>
    /// Shared by every caller. ReadData fills it and both lookups read it by index.
    /// </summary>
    public static List<AptitudeStringConfig> aptitudeStringConfigList = new List<AptitudeStringConfig>();
}
