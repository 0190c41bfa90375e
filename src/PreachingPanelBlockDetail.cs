/*
 * Shows a detail bubble for one board block. Types 0, 2 and 3 get fixed descriptions, type 1 gets
 * a building description, and any other type leaves the text empty. For type 1, an id of 0 means
 * empty land. Otherwise the current level's name and description come from config, and the next
 * level is appended when it applies. The background is then sized to fit the printed label.
 */
using UnityEngine;
using lanmetia;

public class PreachingPanelBlockDetail : MonoBehaviour
{
    public UISprite backGroundSprite;
    public UILabel contentLabel;
    public void ApplyInfo(C_BeliefBlockInfo inputBlockInfo)
    {
        string text = string.Empty;
        gameObject.SetActive(true);
        if (inputBlockInfo.type == 2)
        {
            text = LSCManager.GetLS(LSInfo.传教事件描述);
            
            
        }
        else if (inputBlockInfo.type == 3)
        {
            text = LSCManager.GetLS(LSInfo.传教地图骰子加二描述);
        }
        else if (inputBlockInfo.type == 0)
        {
            text = LSCManager.GetLS(LSInfo.传教起点格子描述);
        }
        else if (inputBlockInfo.type == 1)
        {
            if (inputBlockInfo.isBigBlock)
            {
                if (inputBlockInfo.specialStructureId == 0)
                {
                    text = LSCManager.GetLS(LSInfo.传教大型空地描述);
                }
                else
                {
                    PreachingConfigManager.BeliefSpecialConstructionConfig config = PreachingConfigManager.GetBeliefSpecialConstructionConfig(inputBlockInfo.specialStructureId);
                    PreachingConfigManager.BeliefSpecialConstructionConfig nextConfig = PreachingConfigManager.GetNextBeliefSpecialConstructionConfig(inputBlockInfo.specialStructureId);
                    text = LSCManager.GetLS(LSInfo.当前等级) + config.constructionName + "\n" + config.constructionDescription;

                    // For big blocks, the next level comes from
                    // GetNextBeliefSpecialConstructionConfig and is shown only when it has the
                    // same constructionType as the current level.
                    if (config.constructionType == nextConfig.constructionType)
                    {
                        text = text + "\n\n" + LSCManager.GetLS(LSInfo.下一等级) + nextConfig.constructionName + "\n" + nextConfig.constructionDescription;
                    }
                }
            }
            else
            {
                if (inputBlockInfo.structureId == 0)
                {
                    text = LSCManager.GetLS(LSInfo.传教空地描述);
                }
                else
                {
                    PreachingConfigManager.BeliefConstructionConfig config = PreachingConfigManager.GetBeliefConstructionConfig(inputBlockInfo.structureId);
                    // Ordinary buildings look up id + 1 directly. The next level is shown when
                    // that config's ID is not below the current ID; for example, id 4 with a
                    // config of ID 5 shows both levels.
                    PreachingConfigManager.BeliefConstructionConfig nextConfig = PreachingConfigManager.GetBeliefConstructionConfig(inputBlockInfo.structureId + 1);
                    text = LSCManager.GetLS(LSInfo.当前等级) + config.structureName + "\n" + config.structureDescription;

                    if (nextConfig.ID >= config.ID)
                    {
                        text = text + "\n\n" + LSCManager.GetLS(LSInfo.下一等级) + nextConfig.structureName + "\n" + nextConfig.structureDescription;
                    }
                }
            }
        }
        contentLabel.text = text;
        // Adds a margin of 50 on each axis to the printed label size; for example, 300 x 80 gives
        // a 350 x 130 background.
        backGroundSprite.width = (int)contentLabel.printedSize.x + 50;
        backGroundSprite.height = (int)contentLabel.printedSize.y + 50;
    }
    public void Hide()
    {
        
        gameObject.SetActive(false);
    }
}
