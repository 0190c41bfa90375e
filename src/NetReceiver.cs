/*
 * Empties the shared Client.Instance receive queue and sends each message, by its integer Type, to
 * code that acts on it, mostly handler methods on NetReceiverHandler.instance. A typical case logs
 * a tag, deserializes the payload into a lanmetia proto with Client.Instance.DeserializeMsg, often
 * converts it with a ClientClass builder, and passes the result or a few fields to one handler.
 * Some cases only log; a few act directly on GameData, GameTimeManager, NetSender, BattleManager
 * or GameMain. The switches are nested: each inner one is reached only through the outer one's
 * default. After whichever case ran, Handle_SERVER_MSG receives the type, so per-type work always
 * runs first.
 */
using System;
using ProjectL.Network;

public partial class NetReceiver
{
    /// <summary>
    /// Keeps calling Receive until it returns null, so one call handles everything queued at that
    /// moment, not a single message. The method keeps no state between messages; every local lives
    /// inside its own case block, which is why several cases can reuse names such as
    /// intValueProto1. There is no try/catch. An exception from Receive, DeserializeMsg, a builder
    /// or a handler ends the method at once: Handle_SERVER_MSG is skipped for that message, and no
    /// further messages are read in this call.
    /// </summary>
    private void DisposeProtoMsg()
    {
        // Holds the message being dispatched. Every DeserializeMsg call below receives this
        // object, and its Type is read once before the switch and once more after it.
        ProjectL.ProtoMessage current;
        // Fetch and test happen in one expression, and null is the only stop condition. An empty
        // queue means the body never runs. Example: with three queued messages the body runs three
        // times, and the fourth Receive, returning null, ends the loop.
        while ((current = Client.Instance.Receive()) != null)
        {
            // The type is copied once into a local so every nested switch tests the same value.
            // Example: type 2050 matches nothing in the first switch, falls through the defaults
            // of the second to the ninth, passes the -100 test, and is handled only in the
            // innermost switch.
            int type2 = current.Type;
            // First level. It covers login extras (30–31, 100–109), player values (150–157), cards
            // and weapons (110–129), stages and battle (130–149, 170), formation, social, mail,
            // store, items, sign-in, notices, market, bosses, PvP, events, activity equipment, and
            // 1050–1155. Labels are not in numeric order; C# matches by value, so order has no
            // effect. A value added to an inner switch is reachable only if no enclosing switch
            // already has that label.
            switch (type2)
            {
                // No payload is read for this type; the handler takes no arguments. Types 30 and
                // 31 have the same shape and differ only in which handler they call.
                case 30:
                    UnityEngine.Debug.Log("S2C_AA_ALERT_REWARD_HALF");
                    NetReceiverHandler.instance.Handle_AA_ALERT_REWARD_HALF();
                    break;
                // Same shape as type 30: a log tag and a handler call with no arguments, so any
                // bytes the message carries are ignored.
                case 31:
                    UnityEngine.Debug.Log("S2C_AA_ALERT_REWARD_NONE");
                    NetReceiverHandler.instance.Handle_AA_ALERT_REWARD_NONE();
                    break;
                // The body is a StringValueProto, and only its value string reaches the handler;
                // the proto object is dropped. Types 104, 280, 500, 506, 1502 and 1504 use the
                // same single-string shape for their own handlers.
                case 100:
                    {
                        UnityEngine.Debug.Log("S2C_LOGIN_NEW_CONFIG");
                        lanmetia.StringValueProto stringValueProto2 = Client.Instance.DeserializeMsg<lanmetia.StringValueProto>(current);
                        NetReceiverHandler.instance.Handle_LOGIN_NEW_CONFIG(stringValueProto2.value);
                        break;
                    }
                // The log tag ends in REMOVED, but the case does more than log: it deserializes
                // RelationProto, converts it with S2C_Build_Relation, and calls the handler. Go by
                // the code, not by the tag.
                case 101:
                    {
                        UnityEngine.Debug.Log("S2C_LOGIN_RELATION ProtoMsg REMOVED");
                        lanmetia.RelationProto relationProto = Client.Instance.DeserializeMsg<lanmetia.RelationProto>(current);
                        NetReceiverHandler.instance.Handle_LOGIN_RELATION(ClientClass.S2C_Build_Relation(relationProto));
                        break;
                    }
                // MailNumProto is converted by S2C_Build_MailNum. Type 230 uses the same proto and
                // builder for a different handler, so both handlers receive objects of the same
                // converted type.
                case 102:
                    {
                        UnityEngine.Debug.Log("S2C_LOGIN_MAILNUM");
                        lanmetia.MailNumProto mailNumProto = Client.Instance.DeserializeMsg<lanmetia.MailNumProto>(current);
                        NetReceiverHandler.instance.Handle_LOGIN_MAILNUM(ClientClass.S2C_Build_MailNum(mailNumProto));
                        break;
                    }
                // Only rewardNum is taken from InvitationNumProto. Any other field that proto
                // carries is not passed on.
                case 103:
                    {
                        UnityEngine.Debug.Log("S2C_LOGIN_INVITATIONNUM");
                        lanmetia.InvitationNumProto invitationNumProto = Client.Instance.DeserializeMsg<lanmetia.InvitationNumProto>(current);
                        NetReceiverHandler.instance.Handle_LOGIN_INVITATIONNUM(invitationNumProto.rewardNum);
                        break;
                    }
                // A single server string goes to the handler unchanged. The case does no null or
                // empty check, so whatever value the proto holds, including an empty string, is
                // forwarded.
                case 104:
                    {
                        UnityEngine.Debug.Log("S2C_LOGIN_NOTICE");
                        lanmetia.StringValueProto stringValueProto = Client.Instance.DeserializeMsg<lanmetia.StringValueProto>(current);
                        NetReceiverHandler.instance.Handle_LOGIN_NOTICE(stringValueProto.value);
                        break;
                    }
                // EventBriefInfoProto and its builder are shared with types 310 and 315. The three
                // cases differ only in which handler receives the converted object.
                case 105:
                    {
                        UnityEngine.Debug.Log("S2C_LOGIN_EVENT");
                        lanmetia.EventBriefInfoProto eventBriefInfoProto = Client.Instance.DeserializeMsg<lanmetia.EventBriefInfoProto>(current);
                        NetReceiverHandler.instance.Handle_LOGIN_EVENT(ClientClass.S2C_Build_EventBriefInfo(eventBriefInfoProto));
                        break;
                    }
                // WorldBroadcastProto goes through S2C_Build_WorldBroadcast. Type 285 uses the
                // same proto and builder but calls Handle_BROADCAST instead.
                case 106:
                    {
                        UnityEngine.Debug.Log("S2C_LOGIN_BROADCAST");
                        lanmetia.WorldBroadcastProto worldBroadcastProto = Client.Instance.DeserializeMsg<lanmetia.WorldBroadcastProto>(current);
                        NetReceiverHandler.instance.Handle_LOGIN_BROADCAST(ClientClass.S2C_Build_WorldBroadcast(worldBroadcastProto));
                        break;
                    }
                // BossListDetailProto and S2C_Build_BossListDetail also serve type 295. A change
                // to that builder affects both the login path and the boss list path.
                case 107:
                    {
                        UnityEngine.Debug.Log("S2C_LOGIN_BOSS");
                        lanmetia.BossListDetailProto bossListDetailProto = Client.Instance.DeserializeMsg<lanmetia.BossListDetailProto>(current);
                        NetReceiverHandler.instance.Handle_LOGIN_BOSS(ClientClass.S2C_Build_BossListDetail(bossListDetailProto));
                        break;
                    }
                // PvPBriefProto and S2C_Build_PvPBrief are shared with type 300, which calls
                // Handle_PVP_PVP_INFO with the same converted type.
                case 108:
                    {
                        UnityEngine.Debug.Log("S2C_LOGIN_PVP");
                        lanmetia.PvPBriefProto pvPBriefProto = Client.Instance.DeserializeMsg<lanmetia.PvPBriefProto>(current);
                        NetReceiverHandler.instance.Handle_LOGIN_PVP(ClientClass.S2C_Build_PvPBrief(pvPBriefProto));
                        break;
                    }
                // EnterGameCharExtraProto is converted before the call, so the handler never sees
                // the wire object.
                case 109:
                    {
                        UnityEngine.Debug.Log("S2C_LOGIN_EXTRA");
                        lanmetia.EnterGameCharExtraProto enterGameCharExtraProto = Client.Instance.DeserializeMsg<lanmetia.EnterGameCharExtraProto>(current);
                        NetReceiverHandler.instance.Handle_LOGIN_EXTRA(ClientClass.S2C_Build_EnterGameCharExtra(enterGameCharExtraProto));
                        break;
                    }
                // The log tag here is a handler name, not an S2C_ name; the deserialize-build-call
                // flow is the same as in the cases around it.
                case 150:
                    {
                        UnityEngine.Debug.Log("Handle_HUMAN_STAMINA_CHANGE");
                        lanmetia.StaminaChangeProto staminaChangeProto = Client.Instance.DeserializeMsg<lanmetia.StaminaChangeProto>(current);
                        NetReceiverHandler.instance.Handle_HUMAN_STAMINA_CHANGE(ClientClass.S2C_Build_StaminaChange(staminaChangeProto));
                        break;
                    }
                // EnergyChangeProto goes through its own builder, S2C_Build_EnergyChange, separate
                // from the stamina builder used for type 150.
                case 151:
                    {
                        UnityEngine.Debug.Log("S2C_HUMAN_ENERGY_CHANGE");
                        lanmetia.EnergyChangeProto energyChangeProto = Client.Instance.DeserializeMsg<lanmetia.EnergyChangeProto>(current);
                        NetReceiverHandler.instance.Handle_HUMAN_ENERGY_CHANGE(ClientClass.S2C_Build_EnergyChange(energyChangeProto));
                        break;
                    }
                // Gold arrives as a DoubleValueProto and its value is forwarded with no
                // conversion. Crystal and diamond (153, 154) arrive as IntValueProto ints instead,
                // so their handlers take a different numeric type.
                case 152:
                    {
                        UnityEngine.Debug.Log("S2C_HUMAN_GOLD_CHANGE");
                        lanmetia.DoubleValueProto doubleValueProto2 = Client.Instance.DeserializeMsg<lanmetia.DoubleValueProto>(current);
                        NetReceiverHandler.instance.Handle_HUMAN_GOLD_CHANGE(doubleValueProto2.value);
                        break;
                    }
                // Single int payload from IntValueProto, forwarded unchanged; the case does no
                // range check.
                case 153:
                    {
                        UnityEngine.Debug.Log("S2C_HUMAN_CRYSTAL_CHANGE");
                        lanmetia.IntValueProto intValueProto6 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                        NetReceiverHandler.instance.Handle_HUMAN_CRYSTAL_CHANGE(intValueProto6.value);
                        break;
                    }
                // Same single-int shape as type 153, sent to the diamond handler. Type 905 also
                // carries a diamond value, but in a different proto with a field named diamand.
                case 154:
                    {
                        UnityEngine.Debug.Log("S2C_HUMAN_DIAMOND_CHANGE");
                        lanmetia.IntValueProto intValueProto5 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                        NetReceiverHandler.instance.Handle_HUMAN_DIAMOND_CHANGE(intValueProto5.value);
                        break;
                    }
                // Three fields of ExperienceChangeProto (lv, exp, increaseExp) are passed by
                // position. If two handler parameters share a type, swapping the order here would
                // still compile but would deliver the values in the wrong places.
                case 155:
                    {
                        UnityEngine.Debug.Log("S2C_HUMAN_EXPERIENCE_CHANGE");
                        lanmetia.ExperienceChangeProto experienceChangeProto = Client.Instance.DeserializeMsg<lanmetia.ExperienceChangeProto>(current);
                        NetReceiverHandler.instance.Handle_HUMAN_LEVEL_EXPERIENCE_CHANGE(experienceChangeProto.lv, experienceChangeProto.exp, experienceChangeProto.increaseExp);
                        break;
                    }
                // RebornsResponseProto fields result, reborns and staminaRecover are passed by
                // position with no builder, so the handler depends on these field names and their
                // order.
                case 156:
                    {
                        UnityEngine.Debug.Log("S2C_HUMAN_REBORN_CHANGE");
                        lanmetia.RebornsResponseProto rebornsResponseProto = Client.Instance.DeserializeMsg<lanmetia.RebornsResponseProto>(current);
                        NetReceiverHandler.instance.Handle_HUMAN_REBORN(rebornsResponseProto.result, rebornsResponseProto.reborns, rebornsResponseProto.staminaRecover);
                        break;
                    }
                // Union gold arrives as an int in IntValueProto and is passed to
                // Handle_UnionGoldChange; no other field is read.
                case 157:
                    {
                        UnityEngine.Debug.Log("S2C_HUMAN_UNIONGOLD_CHANGE");
                        lanmetia.IntValueProto intValueProto1 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                        NetReceiverHandler.instance.Handle_UnionGoldChange(intValueProto1.value);
                        break;
                    }
                // Listed after 157 but part of the card group 110–118; where a label appears in
                // the switch has no effect on matching. CardProto is converted by S2C_Build_Card
                // before the handler call.
                case 110:
                    {
                        UnityEngine.Debug.Log("S2C_CARD_ADD");
                        lanmetia.CardProto cardProto = Client.Instance.DeserializeMsg<lanmetia.CardProto>(current);
                        NetReceiverHandler.instance.Handle_CARD_ADD(ClientClass.S2C_Build_Card(cardProto));
                        break;
                    }
                // The payload is one int from IntValueProto, forwarded as the card to remove; the
                // case does not check that the value exists.
                case 111:
                    {
                        UnityEngine.Debug.Log("S2C_CARD_REMOVE");
                        lanmetia.IntValueProto intValueProto15 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                        NetReceiverHandler.instance.Handle_CARD_REMOVE(intValueProto15.value);
                        break;
                    }
                // CardLevelExperienceProto is converted by its own builder, so level and
                // experience reach the handler as one object rather than as separate arguments.
                case 112:
                    {
                        UnityEngine.Debug.Log("S2C_CARD_LEVEL_EXPERIENCE_CHANGE");
                        lanmetia.CardLevelExperienceProto cardLevelExperienceProto = Client.Instance.DeserializeMsg<lanmetia.CardLevelExperienceProto>(current);
                        NetReceiverHandler.instance.Handle_CARD_LEVEL_EXPERIENCE_CHANGE(ClientClass.S2C_Build_CardLevelExperience(cardLevelExperienceProto));
                        break;
                    }
                // CardAwakeResultProto goes through S2C_Build_CardAwakeResult. Type 118 reports
                // one-button awakening with separate raw fields instead.
                case 113:
                    {
                        UnityEngine.Debug.Log("S2C_CARD_AWAKE");
                        lanmetia.CardAwakeResultProto cardAwakeResultProto = Client.Instance.DeserializeMsg<lanmetia.CardAwakeResultProto>(current);
                        NetReceiverHandler.instance.Handle_CARD_AWAKE(ClientClass.S2C_Build_CardAwakeResult(cardAwakeResultProto));
                        break;
                    }
                // The strengthen result is built into a client object before the handler sees it.
                case 114:
                    {
                        UnityEngine.Debug.Log("S2C_CARD_STRENGTHEN");
                        lanmetia.CardStrengthenResultProto cardStrengthenResultProto = Client.Instance.DeserializeMsg<lanmetia.CardStrengthenResultProto>(current);
                        NetReceiverHandler.instance.Handle_CARD_STRENGTHEN(ClientClass.S2C_Build_CardStrengthenResult(cardStrengthenResultProto));
                        break;
                    }
                // The sold result is converted by S2C_Build_CardSoldResult and the converted
                // object is what the handler receives.
                case 115:
                    {
                        UnityEngine.Debug.Log("S2C_CARD_SOLD");
                        lanmetia.CardSoldResultProto cardSoldResultProto = Client.Instance.DeserializeMsg<lanmetia.CardSoldResultProto>(current);
                        NetReceiverHandler.instance.Handle_CARD_SOLD(ClientClass.S2C_Build_CardSoldResult(cardSoldResultProto));
                        break;
                    }
                // One int from IntValueProto goes to the market-add handler with no validation
                // here.
                case 116:
                    {
                        UnityEngine.Debug.Log("S2C_CARD_MARKET_ADD");
                        lanmetia.IntValueProto intValueProto37 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                        NetReceiverHandler.instance.Handle_CARD_MARKET_ADD(intValueProto37.value);
                        break;
                    }
                // IntBoolProto carries an int and a bool, and both are passed as separate
                // arguments in the order intValue, boolValue.
                case 117:
                    {
                        UnityEngine.Debug.Log("S2C_CARD_MARKET_REMOVE");
                        lanmetia.IntBoolProto intBoolProto3 = Client.Instance.DeserializeMsg<lanmetia.IntBoolProto>(current);
                        NetReceiverHandler.instance.Handle_CARD_MARKET_REMOVE(intBoolProto3.intValue, intBoolProto3.boolValue);
                        break;
                    }
                // No builder is used: removeCardInstIdList, cardInstIdAwakeTimeList and goldCost
                // are passed raw, so the handler receives the proto's own list objects.
                case 118:
                    {
                        UnityEngine.Debug.Log("S2C_CARD_ONE_BUTTON_AWAKE");
                        lanmetia.CardOneButtonAwakeResultProto cardOneButtonAwakeResultProto = Client.Instance.DeserializeMsg<lanmetia.CardOneButtonAwakeResultProto>(current);
                        NetReceiverHandler.instance.Handle_CARD_ONE_BUTTON_AWAKE_RESULT(cardOneButtonAwakeResultProto.removeCardInstIdList, cardOneButtonAwakeResultProto.cardInstIdAwakeTimeList, cardOneButtonAwakeResultProto.goldCost);
                        break;
                    }
                // WeaponInlayOneKeyResponseProto is built with S2C_Build_WeaponInlayOneKey. Type
                // 810 handles a similar one-key inlay for another group with its own proto and
                // builder.
                case 119:
                    {
                        UnityEngine.Debug.Log("S2C_WEAPON_INLAY_ONEKEY");
                        lanmetia.WeaponInlayOneKeyResponseProto weaponInlayOneKeyResponseProto = Client.Instance.DeserializeMsg<lanmetia.WeaponInlayOneKeyResponseProto>(current);
                        NetReceiverHandler.instance.Handle_WeaponInLayOneKey(ClientClass.S2C_Build_WeaponInlayOneKey(weaponInlayOneKeyResponseProto));
                        break;
                    }
                // WeaponProto is converted by S2C_Build_Weapon, and the built weapon is handed to
                // the add handler.
                case 120:
                    {
                        UnityEngine.Debug.Log("S2C_WEAPON_ADD");
                        lanmetia.WeaponProto weaponProto = Client.Instance.DeserializeMsg<lanmetia.WeaponProto>(current);
                        NetReceiverHandler.instance.Handle_WEAPON_ADD(ClientClass.S2C_Build_Weapon(weaponProto));
                        break;
                    }
                // Empty case: no log and no deserialization. The message is still consumed, and
                // only the Handle_SERVER_MSG call after the switch sees it.
                case 121:
                    break;
                // WeaponLevelChangeProto is converted by S2C_Build_WeaponChange. Types 126 and 127
                // pass different proto types to a builder with the same name, so that name
                // resolves by argument type; each overload must stay in step with its proto.
                case 122:
                    {
                        UnityEngine.Debug.Log("S2C_WEAPON_LEVELUP");
                        lanmetia.WeaponLevelChangeProto weaponLevelChangeProto = Client.Instance.DeserializeMsg<lanmetia.WeaponLevelChangeProto>(current);
                        NetReceiverHandler.instance.Handle_WEAPON_STRENGTHEN(ClientClass.S2C_Build_WeaponChange(weaponLevelChangeProto));
                        break;
                    }
                // The rank change uses S2C_Build_WeaponChange with WeaponRankChangeProto; the
                // converted object goes to Handle_WEAPON_RANKUP.
                case 126:
                    {
                        UnityEngine.Debug.Log("S2C_WEAPON_RANKUP");
                        lanmetia.WeaponRankChangeProto weaponRankChangeProto = Client.Instance.DeserializeMsg<lanmetia.WeaponRankChangeProto>(current);
                        NetReceiverHandler.instance.Handle_WEAPON_RANKUP(ClientClass.S2C_Build_WeaponChange(weaponRankChangeProto));
                        break;
                    }
                // Third weapon change type: WeaponRaiseChangeProto goes through the same builder
                // name and then to the raise-up handler.
                case 127:
                    {
                        UnityEngine.Debug.Log("S2C_WEAPON_RAISEUP");
                        lanmetia.WeaponRaiseChangeProto weaponRaiseChangeProto = Client.Instance.DeserializeMsg<lanmetia.WeaponRaiseChangeProto>(current);
                        NetReceiverHandler.instance.Handle_WEAPON_RAISEUP(ClientClass.S2C_Build_WeaponChange(weaponRaiseChangeProto));
                        break;
                    }
                // WeaponInlayChangeProto has its own builder; the handler gets the converted inlay
                // change.
                case 128:
                    {
                        UnityEngine.Debug.Log("S2C_WEAPON_INLAY_CHANGE");
                        lanmetia.WeaponInlayChangeProto weaponInlayChangeProto = Client.Instance.DeserializeMsg<lanmetia.WeaponInlayChangeProto>(current);
                        NetReceiverHandler.instance.Handle_WEAPON_INLAY_CHANGE(ClientClass.S2C_Build_WeaponInlayChange(weaponInlayChangeProto));
                        break;
                    }
                // The proto type is spelled DiamandComposeResultProto while the builder and
                // handler use Diamond. Those are the names as they exist, and all three must stay
                // as written for this to compile.
                case 129:
                    {
                        UnityEngine.Debug.Log("S2C_DIAMOND_COMPOSE");
                        lanmetia.DiamandComposeResultProto diamandComposeResultProto = Client.Instance.DeserializeMsg<lanmetia.DiamandComposeResultProto>(current);
                        NetReceiverHandler.instance.Handle_DIAMOND_COMPOSE(ClientClass.S2C_Build_DiamondComposeResult(diamandComposeResultProto));
                        break;
                    }
                // Listed after 129, but matching is by value. The payload is one int forwarded to
                // the equip handler.
                case 123:
                    {
                        UnityEngine.Debug.Log("S2C_WEAPON_EQUIP");
                        lanmetia.IntValueProto intValueProto32 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                        NetReceiverHandler.instance.Handle_WEAPON_EQUIP(intValueProto32.value);
                        break;
                    }
                // One int, same shape as type 123, forwarded to the unequip handler.
                case 124:
                    {
                        UnityEngine.Debug.Log("S2C_WEAPON_UNEQUIP");
                        lanmetia.IntValueProto intValueProto24 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                        NetReceiverHandler.instance.Handle_WEAPON_UNEQUIP(intValueProto24.value);
                        break;
                    }
                // WeaponAbilityChangeProto is converted before dispatch, so the handler does not
                // read wire fields directly.
                case 125:
                    {
                        UnityEngine.Debug.Log("S2C_WEAPON_ABILITY_CHANGE");
                        lanmetia.WeaponAbilityChangeProto weaponAbilityChangeProto = Client.Instance.DeserializeMsg<lanmetia.WeaponAbilityChangeProto>(current);
                        NetReceiverHandler.instance.Handle_WEAPON_ABILITY_CHANGE(ClientClass.S2C_Build_WeaponAbilityChange(weaponAbilityChangeProto));
                        break;
                    }
                // StageBlockProto is converted by S2C_Build_StageBlock, and the built block is
                // what the handler receives.
                case 130:
                    {
                        UnityEngine.Debug.Log("S2C_STAGE_BLOCK");
                        lanmetia.StageBlockProto stageBlockProto = Client.Instance.DeserializeMsg<lanmetia.StageBlockProto>(current);
                        NetReceiverHandler.instance.Handle_STAGE_BLOCK(ClientClass.S2C_Build_StageBlock(stageBlockProto));
                        break;
                    }
                // Logs only. Nothing is deserialized and no specific handler runs, so the payload
                // is ignored; Handle_SERVER_MSG still runs after the switch.
                case 131:
                    {
                        UnityEngine.Debug.Log("S2C_STAGE_STATE");
                        break;
                    }
                // NormalStageBriefProto goes through S2C_Build_NormalStageBrief before reaching
                // Handle_NormalStageBriefState.
                case 132:
                    {
                        UnityEngine.Debug.Log("S2C_STAGE_BRIEF_STATE");
                        lanmetia.NormalStageBriefProto normalStageBriefProto = Client.Instance.DeserializeMsg<lanmetia.NormalStageBriefProto>(current);
                        NetReceiverHandler.instance.Handle_NormalStageBriefState(ClientClass.S2C_Build_NormalStageBrief(normalStageBriefProto));
                        break;
                    }
                // Four arguments, in order: stageId, stageType, openedStageDetail converted by
                // S2C_Build_NormalStageOpenInfo, then result. Only the nested field goes through a
                // builder; the other three are raw.
                case 133:
                    {
                        UnityEngine.Debug.Log("S2C_STAGE_LEAVE");
                        lanmetia.StageLeaveProto stageLeaveProto = Client.Instance.DeserializeMsg<lanmetia.StageLeaveProto>(current);
                        NetReceiverHandler.instance.Handle_STAGE_LEAVE(stageLeaveProto.stageId, stageLeaveProto.stageType, ClientClass.S2C_Build_NormalStageOpenInfo(stageLeaveProto.openedStageDetail), stageLeaveProto.result);
                        break;
                    }
                // Empty case with no log: the message is consumed without any work before
                // Handle_SERVER_MSG.
                case 134:
                    break;
                // StageCompleteProto is converted by S2C_Build_StageComplete, and the converted
                // result goes to the completion handler.
                case 135:
                    {
                        UnityEngine.Debug.Log("S2C_STAGE_COMPLETE");
                        lanmetia.StageCompleteProto stageCompleteProto = Client.Instance.DeserializeMsg<lanmetia.StageCompleteProto>(current);
                        NetReceiverHandler.instance.Handle_STAGE_COMPLETE(ClientClass.S2C_Build_StageComplete(stageCompleteProto));
                        break;
                    }
                // Logs a fixed tag only; no payload is read for this type.
                case 136:
                    UnityEngine.Debug.Log("S2C_STAGE_CURHPS ProtoMsg REMOVED");
                    break;
                // PveBattleResultProto is converted before the call; the battle result handler
                // receives only the built object.
                case 170:
                    {
                        UnityEngine.Debug.Log("S2C_BATTLE_PVE_RESULT");
                        lanmetia.PveBattleResultProto pveBattleResultProto = Client.Instance.DeserializeMsg<lanmetia.PveBattleResultProto>(current);
                        NetReceiverHandler.instance.Handle_BATTLE_PVE_RESULT(ClientClass.S2C_Build_PveBattleResult(pveBattleResultProto));
                        break;
                    }
                // Logs only and reads no payload, like the neighbouring log-only cases. The
                // message has no effect beyond the log and the final Handle_SERVER_MSG.
                case 171:
                    UnityEngine.Debug.Log("S2C_BATTLE_CATCH_CARD_RESULT ProtoMsg REMOVED");
                    break;
                // Log-only case with no deserialization.
                case 172:
                    UnityEngine.Debug.Log("S2C_BATTLE_REVIVE_RESULT ProtoMsg REMOVED");
                    break;
                // Types 137, 139, 140, 141, 142 and 143 each write one log line and read nothing.
                // Giving any of them real handling means adding a DeserializeMsg call and a
                // handler call in that case.
                case 137:
                    UnityEngine.Debug.Log("S2C_STAGE_EXPLORE_REWARD ProtoMsg REMOVED");
                    break;
                case 139:
                    UnityEngine.Debug.Log("S2C_STAGE_UPDATE_DAILY_STAGE ProtoMsg REMOVED");
                    break;
                case 140:
                    UnityEngine.Debug.Log("S2C_STAGE_DAILY_ATTACK ProtoMsg REMOVED");
                    break;
                case 141:
                    UnityEngine.Debug.Log("S2C_STAGE_DAILY_ATTACK_COMPLETE ProtoMsg REMOVED");
                    break;
                case 142:
                    UnityEngine.Debug.Log("S2C_STAGE_DAILY_CATCH ProtoMsg REMOVED");
                    break;
                case 143:
                    UnityEngine.Debug.Log("S2C_STAGE_DAILY_DIFFICULTY_CHANGE ProtoMsg REMOVED");
                    break;
                // StageStepProto is converted by S2C_Build_StageStep before the step handler runs.
                case 145:
                    {
                        UnityEngine.Debug.Log("S2C_STAGE_STEP_STATE");
                        lanmetia.StageStepProto stageStepProto = Client.Instance.DeserializeMsg<lanmetia.StageStepProto>(current);
                        NetReceiverHandler.instance.Handle_STAGE_STEP_STATE(ClientClass.S2C_Build_StageStep(stageStepProto));
                        break;
                    }
                // StageBossBattleInfoProto and S2C_Build_StageBossInfo are shared with type 646,
                // which calls the DMode variant of the handler instead.
                case 146:
                    {
                        UnityEngine.Debug.Log("S2C_STAGE_BOSS_INFO");
                        lanmetia.StageBossBattleInfoProto stageBossBattleInfoProto = Client.Instance.DeserializeMsg<lanmetia.StageBossBattleInfoProto>(current);
                        NetReceiverHandler.instance.Handle_StageBossInfo(ClientClass.S2C_Build_StageBossInfo(stageBossBattleInfoProto));
                        break;
                    }
                // The proto and builder are shared with type 647. Only the handler differs:
                // Handle_StageBossResult here, Handle_DMode_StageBossResult there.
                case 147:
                    {
                        UnityEngine.Debug.Log("S2C_STAGE_BOSS_RESULT");
                        lanmetia.StageBossBattleResultProto stageBossBattleResultProto = Client.Instance.DeserializeMsg<lanmetia.StageBossBattleResultProto>(current);
                        NetReceiverHandler.instance.Handle_StageBossResult(ClientClass.S2C_Build_StageBossBattleResult(stageBossBattleResultProto));
                        break;
                    }
                // StageBossClearResultProto and its builder also serve type 648, which reports to
                // the DMode clear handler.
                case 148:
                    {
                        UnityEngine.Debug.Log("S2C_STAGE_BOSS_CLEAR");
                        lanmetia.StageBossClearResultProto stageBossClearResultProto = Client.Instance.DeserializeMsg<lanmetia.StageBossClearResultProto>(current);
                        NetReceiverHandler.instance.Handle_StageBossClearResult(ClientClass.S2C_Build_StageBossClearResult(stageBossClearResultProto));
                        break;
                    }
                // This tag is written with LogError, so it shows as an error in the Unity console
                // on the normal path. The dispatch is still an ordinary deserialize, build and
                // call.
                case 149:
                    {
                        UnityEngine.Debug.LogError("S2C_STAGE_BATTLE_REQUEST");
                        lanmetia.StagePveBeginResponseProto stagePveBeginResponseProto = Client.Instance.DeserializeMsg<lanmetia.StagePveBeginResponseProto>(current);
                        NetReceiverHandler.instance.Handle_StageBattleRequestResponse(ClientClass.S2C_BuildStagePVEBeginResponse(stagePveBeginResponseProto));
                        break;
                    }
                // FormationProto is converted by S2C_Build_Formation, and the built formation goes
                // to Handle_FORMATION_INFO.
                case 180:
                    {
                        UnityEngine.Debug.Log("S2C_FORMATION_INFO");
                        lanmetia.FormationProto formationProto = Client.Instance.DeserializeMsg<lanmetia.FormationProto>(current);
                        NetReceiverHandler.instance.Handle_FORMATION_INFO(ClientClass.S2C_Build_Formation(formationProto));
                        break;
                    }
                // No payload: the handler is called with no arguments right after the log.
                case 190:
                    UnityEngine.Debug.Log("S2C_SOCIAL_RELATION");
                    NetReceiverHandler.instance.Handle_SOCIAL_RELATION();
                    break;
                // FriendDetailResponseProto is converted by S2C_Build_PlayerDetailResponse; the
                // builder's name differs from the proto's, and so does the handler's.
                case 191:
                    {
                        UnityEngine.Debug.Log("S2C_SOCIAL_OTHER_PLAYER_DETAIL");
                        lanmetia.FriendDetailResponseProto friendDetailResponseProto = Client.Instance.DeserializeMsg<lanmetia.FriendDetailResponseProto>(current);
                        NetReceiverHandler.instance.Handle_SocialPlayerDetail(ClientClass.S2C_Build_PlayerDetailResponse(friendDetailResponseProto));
                        break;
                    }
                // Empty case: consumed silently, with no log and no deserialization.
                case 192:
                    break;
                // BriefPlayerProto and S2C_Build_BriefPlayer are also used by type 202; the two
                // cases differ only in the handler.
                case 193:
                    {
                        UnityEngine.Debug.Log("S2C_SOCIAL_FRIEND_ADDED");
                        lanmetia.BriefPlayerProto briefPlayerProto4 = Client.Instance.DeserializeMsg<lanmetia.BriefPlayerProto>(current);
                        NetReceiverHandler.instance.Handle_SOCIAL_FRIEND_ADDED(ClientClass.S2C_Build_BriefPlayer(briefPlayerProto4));
                        break;
                    }
                // One int forwarded to the friend-request-sent handler with no checks.
                case 194:
                    {
                        UnityEngine.Debug.Log("S2C_SOCIAL_FRIEND_SEND_REQ");
                        lanmetia.IntValueProto intValueProto33 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                        NetReceiverHandler.instance.Handle_SOCIAL_FRIEND_SEND_REQ(intValueProto33.value);
                        break;
                    }
                // VariableValueProto supplies id and value, and value is cast to int for this
                // handler. The same id plus int-cast shape is used by 196–197, 200, 213–215, 218
                // and 250; types 234 and 313 pass value without a cast.
                case 195:
                    {
                        UnityEngine.Debug.Log("S2C_SOCIAL_FRIEND_ACCEPT");
                        lanmetia.VariableValueProto variableValueProto3 = Client.Instance.DeserializeMsg<lanmetia.VariableValueProto>(current);
                        NetReceiverHandler.instance.Handle_SOCIAL_FRIEND_ACCEPT(variableValueProto3.id, (int)variableValueProto3.value);
                        break;
                    }
                // Same id and int-cast value shape as type 195, sent to the reject handler.
                case 196:
                    {
                        UnityEngine.Debug.Log("S2C_SOCIAL_FRIEND_REJECT");
                        lanmetia.VariableValueProto variableValueProto2 = Client.Instance.DeserializeMsg<lanmetia.VariableValueProto>(current);
                        NetReceiverHandler.instance.Handle_SOCIAL_FRIEND_REJECT(variableValueProto2.id, (int)variableValueProto2.value);
                        break;
                    }
                // Same VariableValueProto shape, sent to the remove handler; value is cast to int
                // like the other social cases.
                case 197:
                    {
                        UnityEngine.Debug.Log("S2C_SOCIAL_FRIEND_REMOVE");
                        lanmetia.VariableValueProto variableValueProto = Client.Instance.DeserializeMsg<lanmetia.VariableValueProto>(current);
                        NetReceiverHandler.instance.Handle_SOCIAL_FRIEND_REMOVE(variableValueProto.id, (int)variableValueProto.value);
                        break;
                    }
                // One int from IntValueProto is forwarded to the friend-entered handler.
                case 198:
                    {
                        UnityEngine.Debug.Log("S2C_SOCIAL_FRIEND_ENTERED");
                        lanmetia.IntValueProto intValueProto12 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                        NetReceiverHandler.instance.Handle_SOCIAL_FRIEND_ENTERED(intValueProto12.value);
                        break;
                    }
                // One int, same shape as type 198, forwarded to the friend-left handler.
                case 199:
                    {
                        UnityEngine.Debug.Log("S2C_SOCIAL_FRIEND_LEFT");
                        lanmetia.IntValueProto intValueProto28 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                        NetReceiverHandler.instance.Handle_SOCIAL_FRIEND_LEFT(intValueProto28.value);
                        break;
                    }
                // The level change uses the id plus int-cast value shape; the cast value is the
                // level argument.
                case 200:
                    {
                        UnityEngine.Debug.Log("S2C_SOCIAL_FRIEND_LEVEL_CHANGE");
                        lanmetia.VariableValueProto variableValueProto13 = Client.Instance.DeserializeMsg<lanmetia.VariableValueProto>(current);
                        NetReceiverHandler.instance.Handle_SOCIAL_FRIEND_LEVEL_CHANGE(variableValueProto13.id, (int)variableValueProto13.value);
                        break;
                    }
                // The payload is BriefPlayersProto (plural), a different type from the
                // BriefPlayerProto of 193 and 202, and it goes through S2C_Build_BriefPlayers.
                case 201:
                    {
                        UnityEngine.Debug.Log("S2C_SOCIAL_FRIEND_RECOMMEND_LIST");
                        lanmetia.BriefPlayersProto briefPlayersProto = Client.Instance.DeserializeMsg<lanmetia.BriefPlayersProto>(current);
                        NetReceiverHandler.instance.Handle_SSOCIAL_FRIEND_RECOMMEND_LIST(ClientClass.S2C_Build_BriefPlayers(briefPlayersProto));
                        break;
                    }
                // Shares BriefPlayerProto and S2C_Build_BriefPlayer with type 193.
                case 202:
                    {
                        UnityEngine.Debug.Log("S2C_SOCIAL_FRIEND_GET_REQ");
                        lanmetia.BriefPlayerProto briefPlayerProto3 = Client.Instance.DeserializeMsg<lanmetia.BriefPlayerProto>(current);
                        NetReceiverHandler.instance.Handle_SOCIAL_FRIEND_GET_REQ(ClientClass.S2C_Build_BriefPlayer(briefPlayerProto3));
                        break;
                    }
                // Log-only case; nothing is deserialized.
                case 203:
                    UnityEngine.Debug.Log("S2C_SOCIAL_FRIEND_REJECT_ALL ProtoMsg REMOVED");
                    break;
                // One int forwarded to the delete handler.
                case 204:
                    {
                        UnityEngine.Debug.Log("S2C_SOCIAL_FRIEND_DELETE");
                        lanmetia.IntValueProto intValueProto18 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                        NetReceiverHandler.instance.Handle_SOCIAL_FRIEND_DELETE(intValueProto18.value);
                        break;
                    }
                // Types 210 and 211 only log. No handler runs for them besides Handle_SERVER_MSG
                // after the switch.
                case 210:
                    UnityEngine.Debug.Log("S2C_SOCIAL_COMRADE_EVENT_INFOS ProtoMsg REMOVED");
                    break;
                case 211:
                    UnityEngine.Debug.Log("S2C_SOCIAL_COMRADE_ADDED ProtoMsg REMOVED");
                    break;
                // One int forwarded to the comrade-request-sent handler; the same shape as type
                // 194 in the friend group.
                case 212:
                    {
                        UnityEngine.Debug.Log("S2C_SOCIAL_COMRADE_SEND_REQ");
                        lanmetia.IntValueProto intValueProto30 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                        NetReceiverHandler.instance.Handle_SOCIAL_COMRADE_SEND_REQ(intValueProto30.value);
                        break;
                    }
                // The id plus int-cast value shape again, matching type 195 but for comrades.
                case 213:
                    {
                        UnityEngine.Debug.Log("S2C_SOCIAL_COMRADE_ACCEPT");
                        lanmetia.VariableValueProto variableValueProto11 = Client.Instance.DeserializeMsg<lanmetia.VariableValueProto>(current);
                        NetReceiverHandler.instance.Handle_SOCIAL_COMRADE_ACCEPT(variableValueProto11.id, (int)variableValueProto11.value);
                        break;
                    }
                // Id and int-cast value go to the comrade reject handler.
                case 214:
                    {
                        UnityEngine.Debug.Log("S2C_SOCIAL_COMRADE_REJECT");
                        lanmetia.VariableValueProto variableValueProto10 = Client.Instance.DeserializeMsg<lanmetia.VariableValueProto>(current);
                        NetReceiverHandler.instance.Handle_SOCIAL_COMRADE_REJECT(variableValueProto10.id, (int)variableValueProto10.value);
                        break;
                    }
                // Id and int-cast value go to the comrade remove handler.
                case 215:
                    {
                        UnityEngine.Debug.Log("S2C_SOCIAL_COMRADE_REMOVE");
                        lanmetia.VariableValueProto variableValueProto7 = Client.Instance.DeserializeMsg<lanmetia.VariableValueProto>(current);
                        NetReceiverHandler.instance.Handle_SOCIAL_COMRADE_REMOVE(variableValueProto7.id, (int)variableValueProto7.value);
                        break;
                    }
                // One int forwarded, the comrade counterpart of type 198.
                case 216:
                    {
                        UnityEngine.Debug.Log("S2C_SOCIAL_COMRADE_ENTERED");
                        lanmetia.IntValueProto intValueProto11 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                        NetReceiverHandler.instance.Handle_SOCIAL_COMRADE_ENTERED(intValueProto11.value);
                        break;
                    }
                // One int forwarded, the comrade counterpart of type 199.
                case 217:
                    {
                        UnityEngine.Debug.Log("S2C_SOCIAL_COMRADE_LEFT");
                        lanmetia.IntValueProto intValueProto27 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                        NetReceiverHandler.instance.Handle_SOCIAL_COMRADE_LEFT(intValueProto27.value);
                        break;
                    }
                // The level change carries id and an int-cast value, like type 200.
                case 218:
                    {
                        UnityEngine.Debug.Log("S2C_SOCIAL_COMRADE_LEVEL_CHANGE");
                        lanmetia.VariableValueProto variableValueProto16 = Client.Instance.DeserializeMsg<lanmetia.VariableValueProto>(current);
                        NetReceiverHandler.instance.Handle_SOCIAL_COMRADE_LEVEL_CHANGE(variableValueProto16.id, (int)variableValueProto16.value);
                        break;
                    }
                // Types 219 and 220 only log. Comrade recommend and get-request have no active
                // handling, unlike friend types 201 and 202.
                case 219:
                    UnityEngine.Debug.Log("S2C_SOCIAL_COMRADE_RECOMMEND_LIST ProtoMsg REMOVED");
                    break;
                case 220:
                    UnityEngine.Debug.Log("S2C_SOCIAL_COMRADE_GET_REQ ProtoMsg REMOVED");
                    break;
                // One int goes to the reject-all handler. The friend-side reject-all, type 203,
                // only logs.
                case 221:
                    {
                        UnityEngine.Debug.Log("S2C_SOCIAL_COMRADE_REJECT_ALL");
                        lanmetia.IntValueProto intValueProto25 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                        NetReceiverHandler.instance.Handle_SOCIAL_COMRADE_REJECT_ALL(intValueProto25.value);
                        break;
                    }
                // One int forwarded to the reset handler with no range check.
                case 222:
                    {
                        UnityEngine.Debug.Log("S2C_SOCIAL_COMRADE_RESET_EVENT_INFO");
                        lanmetia.IntValueProto intValueProto34 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                        NetReceiverHandler.instance.Handle_SOCIAL_COMRADE_RESET_EVENT_INFO(intValueProto34.value);
                        break;
                    }
                // Same MailNumProto and builder as type 102, but a different handler.
                case 230:
                    {
                        UnityEngine.Debug.Log("S2C_MAIL_NUM_CHANGE");
                        lanmetia.MailNumProto mailNumProto2 = Client.Instance.DeserializeMsg<lanmetia.MailNumProto>(current);
                        NetReceiverHandler.instance.Handle_MAIL_NUM_CHANGE(ClientClass.S2C_Build_MailNum(mailNumProto2));
                        break;
                    }
                // MailListProto is converted by S2C_Build_MailList, so the handler receives the
                // whole converted list at once.
                case 231:
                    {
                        UnityEngine.Debug.Log("S2C_MAIL_LIST");
                        lanmetia.MailListProto mailListProto = Client.Instance.DeserializeMsg<lanmetia.MailListProto>(current);
                        NetReceiverHandler.instance.Handle_MAIL_LIST(ClientClass.S2C_Build_MailList(mailListProto));
                        break;
                    }
                // MailProto is converted by S2C_Build_Mail before Handle_MAIL_INFO runs.
                case 232:
                    {
                        UnityEngine.Debug.Log("S2C_MAIL_INFO");
                        lanmetia.MailProto mailProto = Client.Instance.DeserializeMsg<lanmetia.MailProto>(current);
                        NetReceiverHandler.instance.Handle_MAIL_INFO(ClientClass.S2C_Build_Mail(mailProto));
                        break;
                    }
                // The builder here is S2C_BuildMailGottenResult, with no underscore after Build;
                // builder names in this class are not uniform and must be written exactly.
                case 233:
                    {
                        UnityEngine.Debug.Log("S2C_MAIL_GOTTEN");
                        lanmetia.MailGottenProto mailGottenProto = Client.Instance.DeserializeMsg<lanmetia.MailGottenProto>(current);
                        NetReceiverHandler.instance.Handle_MAIL_GOTTEN(ClientClass.S2C_BuildMailGottenResult(mailGottenProto));
                        break;
                    }
                // VariableValueProto id and value are passed, but value is not cast to int here,
                // so the handler takes the field's own type rather than int.
                case 234:
                    {
                        UnityEngine.Debug.Log("S2C_MAIL_REMOVE");
                        lanmetia.VariableValueProto variableValueProto1 = Client.Instance.DeserializeMsg<lanmetia.VariableValueProto>(current);
                        NetReceiverHandler.instance.Handle_MAIL_REMOVE(variableValueProto1.id, variableValueProto1.value);
                        break;
                    }
                // One int forwarded to the mail-send handler.
                case 235:
                    {
                        UnityEngine.Debug.Log("S2C_MAIL_SEND");
                        lanmetia.IntValueProto intValueProto38 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                        NetReceiverHandler.instance.Handle_MAIL_SEND(intValueProto38.value);
                        break;
                    }
                // IntIntProto supplies intValue1 and intValue2, passed by position to the
                // remove-all-read handler.
                case 236:
                    {
                        UnityEngine.Debug.Log("S2C_MAIL_REMOVE_ALL_READED");
                        lanmetia.IntIntProto intIntProto26 = Client.Instance.DeserializeMsg<lanmetia.IntIntProto>(current);
                        NetReceiverHandler.instance.Handle_MAIL_REMOVE_ALL_READED(intIntProto26.intValue1, intIntProto26.intValue2);
                        break;
                    }
                // The raw OneKeyOpenMaisProto is handed over with no ClientClass builder, so the
                // handler depends on the wire type directly, and renaming its fields affects that
                // handler.
                case 237:
                    {
                        UnityEngine.Debug.Log("S2C_MAIL_OPEN_ALL");
                        lanmetia.OneKeyOpenMaisProto oneKeyOpenMaisProto = Client.Instance.DeserializeMsg<lanmetia.OneKeyOpenMaisProto>(current);
                        NetReceiverHandler.instance.Handle_Mail_Open_All(oneKeyOpenMaisProto);
                        break;
                    }
                // StoreProto is converted by S2C_Build_Store. Type 241 uses the same proto and
                // builder and sends the result to a different handler.
                case 240:
                    {
                        UnityEngine.Debug.Log("S2C_STORE_CARDBAG");
                        lanmetia.StoreProto storeProto = Client.Instance.DeserializeMsg<lanmetia.StoreProto>(current);
                        NetReceiverHandler.instance.Handle_STORE_CARDBAG(ClientClass.S2C_Build_Store(storeProto));
                        break;
                    }
                // Same proto and builder as type 240; only the handler differs.
                case 241:
                    {
                        UnityEngine.Debug.Log("S2C_STORE_ITEM");
                        lanmetia.StoreProto storeProto2 = Client.Instance.DeserializeMsg<lanmetia.StoreProto>(current);
                        NetReceiverHandler.instance.Handle_STORE_ITEM(ClientClass.S2C_Build_Store(storeProto2));
                        break;
                    }
                // The card bag purchase result is built into a client object by
                // S2C_Build_StoreCardDrawed.
                case 242:
                    {
                        UnityEngine.Debug.Log("S2C_STORE_CARDBAG_DRAWED");
                        lanmetia.StoreBuyCardBagResultProto storeBuyCardBagResultProto = Client.Instance.DeserializeMsg<lanmetia.StoreBuyCardBagResultProto>(current);
                        NetReceiverHandler.instance.Handle_STORE_CARDBAG_DRAWED(ClientClass.S2C_Build_StoreCardDrawed(storeBuyCardBagResultProto));
                        break;
                    }
                // Logs a fixed message only; no payload is read.
                case 243:
                    UnityEngine.Debug.Log("S2C_STORE_BUY_ITEM 这货没了");
                    break;
                // One int forwarded to the exchange handler.
                case 244:
                    {
                        UnityEngine.Debug.Log("S2C_STORE_EXCHANGE");
                        lanmetia.IntValueProto intValueProto39 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                        NetReceiverHandler.instance.Handle_STORE_EXCHANGE(intValueProto39.value);
                        break;
                    }
                // StoreProductRefreshProto is converted before the refresh handler runs.
                case 245:
                    {
                        UnityEngine.Debug.Log("S2C_STORE_REFRESH");
                        lanmetia.StoreProductRefreshProto storeProductRefreshProto = Client.Instance.DeserializeMsg<lanmetia.StoreProductRefreshProto>(current);
                        NetReceiverHandler.instance.Handle_STORE_REFRESH(ClientClass.S2C_Build_StoreProductRefresh(storeProductRefreshProto));
                        break;
                    }
                // MysteryStoreProto is converted by S2C_Build_MysteryStore and passed to
                // Handle_MYSTERY_INFO.
                case 246:
                    {
                        UnityEngine.Debug.Log("S2C_STORE_MYSTERY_INFO");
                        lanmetia.MysteryStoreProto mysteryStoreProto = Client.Instance.DeserializeMsg<lanmetia.MysteryStoreProto>(current);
                        NetReceiverHandler.instance.Handle_MYSTERY_INFO(ClientClass.S2C_Build_MysteryStore(mysteryStoreProto));
                        break;
                    }
                // The buy result is built before dispatch, so the handler reads the client object,
                // not wire fields.
                case 247:
                    {
                        UnityEngine.Debug.Log("S2C_STORE_MYSTERY_BUY");
                        lanmetia.MysteryStoreBuyResultProto mysteryStoreBuyResultProto = Client.Instance.DeserializeMsg<lanmetia.MysteryStoreBuyResultProto>(current);
                        NetReceiverHandler.instance.Handle_MYSTERY_BUY_RESULT(ClientClass.S2C_Build_MysteryStoreBuyResult(mysteryStoreBuyResultProto));
                        break;
                    }
                // The mystery refresh result is converted by S2C_Build_MysteryRefreshResult.
                case 248:
                    {
                        UnityEngine.Debug.Log("S2C_STORE_MYSTERY_REFRESH");
                        lanmetia.MysteryStoreRefreshResultProto mysteryStoreRefreshResultProto = Client.Instance.DeserializeMsg<lanmetia.MysteryStoreRefreshResultProto>(current);
                        NetReceiverHandler.instance.Handle_MYSTERY_REFRESH_RESULT(ClientClass.S2C_Build_MysteryRefreshResult(mysteryStoreRefreshResultProto));
                        break;
                    }
                // Item count changes use the id plus int-cast value shape: id is the item, and the
                // cast value goes to the handler as an int.
                case 250:
                    {
                        UnityEngine.Debug.Log("S2C_ITEM_NUM_CHANGE");
                        lanmetia.VariableValueProto variableValueProto25 = Client.Instance.DeserializeMsg<lanmetia.VariableValueProto>(current);
                        NetReceiverHandler.instance.Handle_ITEM_NUM_CHANGE(variableValueProto25.id, (int)variableValueProto25.value);
                        break;
                    }
                // ItemUseResultProto is converted by S2C_Build_ItemUseResult before the call.
                case 251:
                    {
                        UnityEngine.Debug.Log("S2C_ITEM_USE");
                        lanmetia.ItemUseResultProto itemUseResultProto = Client.Instance.DeserializeMsg<lanmetia.ItemUseResultProto>(current);
                        NetReceiverHandler.instance.Handle_ITEM_USE(ClientClass.S2C_Build_ItemUseResult(itemUseResultProto));
                        break;
                    }
                // The builder is S2C_BuildItemSoldResult, again without the underscore used by
                // S2C_Build_ItemUseResult.
                case 252:
                    {
                        UnityEngine.Debug.Log("S2C_ITEM_SOLD");
                        lanmetia.ItemSoldResultProto itemSoldResultProto = Client.Instance.DeserializeMsg<lanmetia.ItemSoldResultProto>(current);
                        NetReceiverHandler.instance.Handle_ITEM_SOLD(ClientClass.S2C_BuildItemSoldResult(itemSoldResultProto));
                        break;
                    }
                // ContSignProto is converted by S2C_Build_ContSign, and the built object goes to
                // Handle_CONTSIGN.
                case 260:
                    {
                        UnityEngine.Debug.Log("S2C_CONTSIGN");
                        lanmetia.ContSignProto contSignProto = Client.Instance.DeserializeMsg<lanmetia.ContSignProto>(current);
                        NetReceiverHandler.instance.Handle_CONTSIGN(ClientClass.S2C_Build_ContSign(contSignProto));
                        break;
                    }
                // The tag ends in ProtoMsg but the case handles the message fully: deserialize,
                // build, call.
                case 261:
                    {
                        UnityEngine.Debug.Log("S2C_CONTSIGN_SIGN ProtoMsg");
                        lanmetia.ContSignResponseProto contSignResponseProto = Client.Instance.DeserializeMsg<lanmetia.ContSignResponseProto>(current);
                        NetReceiverHandler.instance.Handle_ContSign_Sign(ClientClass.S2C_Build_ContSignResponse(contSignResponseProto));
                        break;
                    }
                // IntIntProto values are passed by position as two ints to the reset handler.
                case 262:
                    {
                        UnityEngine.Debug.Log("S2C_CONTSIGN_RESET");
                        lanmetia.IntIntProto intIntProto25 = Client.Instance.DeserializeMsg<lanmetia.IntIntProto>(current);
                        NetReceiverHandler.instance.Handle_ContSign_Reset(intIntProto25.intValue1, intIntProto25.intValue2);
                        break;
                    }
                // Types 265 through 268 only log; nothing reaches a specific handler.
                case 265:
                    UnityEngine.Debug.Log("S2C_INVITATION ProtoMsg REMOVED");
                    break;
                case 266:
                    UnityEngine.Debug.Log("S2C_INVITATION_SET_REFEREE ProtoMsg REMOVED");
                    break;
                case 267:
                    UnityEngine.Debug.Log("S2C_INVITATION_REWARD ProtoMsg REMOVED");
                    break;
                case 268:
                    UnityEngine.Debug.Log("S2C_INVITATION_NUM_CHANGE ProtoMsg REMOVED");
                    break;
                // Listed after 268, although its value is lower; matching is by value.
                // CouponRewardProto is converted before the call.
                case 255:
                    {
                        UnityEngine.Debug.Log("S2C_COUPON_REWARD");
                        lanmetia.CouponRewardProto couponRewardProto = Client.Instance.DeserializeMsg<lanmetia.CouponRewardProto>(current);
                        NetReceiverHandler.instance.Handle_COUPON_REWARD(ClientClass.S2C_Build_CouponReward(couponRewardProto));
                        break;
                    }
                // RechargeStaticInfoProto is converted by S2C_Build_RechargeStaticInfo.
                case 256:
                    {
                        UnityEngine.Debug.Log("S2C_RECHARGE_INFO");
                        lanmetia.RechargeStaticInfoProto rechargeStaticInfoProto = Client.Instance.DeserializeMsg<lanmetia.RechargeStaticInfoProto>(current);
                        NetReceiverHandler.instance.Handle_RECHARGE_STATIC(ClientClass.S2C_Build_RechargeStaticInfo(rechargeStaticInfoProto));
                        break;
                    }
                // RechargeRewardProto is converted by S2C_Build_RechargeReward.
                case 257:
                    {
                        UnityEngine.Debug.Log("S2C_RECHARGE_REWARD");
                        lanmetia.RechargeRewardProto rechargeRewardProto = Client.Instance.DeserializeMsg<lanmetia.RechargeRewardProto>(current);
                        NetReceiverHandler.instance.Handle_RECHARGE_REWARD(ClientClass.S2C_Build_RechargeReward(rechargeRewardProto));
                        break;
                    }
                // The total recharge change is one int. The tag says TOTALRECHARGE and the handler
                // says TOTALCHARGE; both names are used as written.
                case 258:
                    {
                        UnityEngine.Debug.Log("S2C_RECHARGE_TOTALRECHARGE_CHANGE");
                        lanmetia.IntValueProto intValueProto7 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                        NetReceiverHandler.instance.Handle_RECHARGE_TOTALCHARGE_CHANGE(intValueProto7.value);
                        break;
                    }
                // A single string goes to Handle_NOTICE with no check, the same shape as type 104.
                case 280:
                    {
                        UnityEngine.Debug.Log("S2C_NOTICE");
                        lanmetia.StringValueProto stringValueProto3 = Client.Instance.DeserializeMsg<lanmetia.StringValueProto>(current);
                        NetReceiverHandler.instance.Handle_NOTICE(stringValueProto3.value);
                        break;
                    }
                // NoticeProto is converted by S2C_Build_Notice for the add handler.
                case 281:
                    {
                        UnityEngine.Debug.Log("S2C_NOTICE_ADD");
                        lanmetia.NoticeProto noticeProto = Client.Instance.DeserializeMsg<lanmetia.NoticeProto>(current);
                        NetReceiverHandler.instance.Handle_NOTICE_ADD(ClientClass.S2C_Build_Notice(noticeProto));
                        break;
                    }
                // Reuses WorldBroadcastProto and S2C_Build_WorldBroadcast from type 106 for a
                // different handler.
                case 285:
                    {
                        UnityEngine.Debug.Log("S2C_BROADCAST");
                        lanmetia.WorldBroadcastProto worldBroadcastProto2 = Client.Instance.DeserializeMsg<lanmetia.WorldBroadcastProto>(current);
                        NetReceiverHandler.instance.Handle_BROADCAST(ClientClass.S2C_Build_WorldBroadcast(worldBroadcastProto2));
                        break;
                    }
                // BroadcastProto is a different type from WorldBroadcastProto and has its own
                // builder.
                case 286:
                    {
                        UnityEngine.Debug.Log("S2C_BROADCAST_ADD");
                        lanmetia.BroadcastProto broadcastProto = Client.Instance.DeserializeMsg<lanmetia.BroadcastProto>(current);
                        NetReceiverHandler.instance.Handle_BROADCAST_ADD(ClientClass.S2C_Build_Broadcast(broadcastProto));
                        break;
                    }
                // One int forwarded to the broadcast-remove handler.
                case 287:
                    {
                        UnityEngine.Debug.Log("S2C_BROADCAST_REMOVE");
                        lanmetia.IntValueProto intValueProto29 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                        NetReceiverHandler.instance.Handle_BROADCAST_REMOVE(intValueProto29.value);
                        break;
                    }
                // Log-only case; no payload is read.
                case 270:
                    UnityEngine.Debug.Log("S2C_MARKET_STALL_LIST ProtoMsg REMOVED");
                    break;
                // IntIntProto supplies two ints, passed by position to the stall-add handler.
                case 271:
                    {
                        UnityEngine.Debug.Log("S2C_MARKET_STALL_ADD");
                        lanmetia.IntIntProto intIntProto17 = Client.Instance.DeserializeMsg<lanmetia.IntIntProto>(current);
                        NetReceiverHandler.instance.Handle_MARKET_STALL_ADD(intIntProto17.intValue1, intIntProto17.intValue2);
                        break;
                    }
                // One int forwarded to the stall-remove handler.
                case 272:
                    {
                        UnityEngine.Debug.Log("S2C_MARKET_STALL_REMOVE");
                        lanmetia.IntValueProto intValueProto44 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                        NetReceiverHandler.instance.Handle_MARKET_STALL_REMOVE(intValueProto44.value);
                        break;
                    }
                // Log-only case, like type 270.
                case 273:
                    UnityEngine.Debug.Log("S2C_MARKET_OTHERS_STALL_LIST ProtoMsg REMOVED");
                    break;
                // One int forwarded to the search handler.
                case 274:
                    {
                        UnityEngine.Debug.Log("S2C_MARKET_SEARCH_USER");
                        lanmetia.IntValueProto intValueProto41 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                        NetReceiverHandler.instance.Handle_MARKET_SEARCH_USER(intValueProto41.value);
                        break;
                    }
                // Types 275, 276 and 278 only log and read nothing.
                case 275:
                    UnityEngine.Debug.Log("S2C_MARKET_SEARCH_CARD_RESULT ProtoMsg REMOVED");
                    break;
                case 276:
                    UnityEngine.Debug.Log("S2C_MARKET_ACCEPT_ORDER ProtoMsg REMOVED");
                    break;
                case 278:
                    UnityEngine.Debug.Log("S2C_MARKET_SEARCH_STALL_NEW ProtoMsg REMOVED");
                    break;
                // BossProto is converted by S2C_Build_Boss before the boss info handler runs.
                case 290:
                    {
                        UnityEngine.Debug.Log("S2C_BOSS_BOSS_INFO");
                        lanmetia.BossProto bossProto = Client.Instance.DeserializeMsg<lanmetia.BossProto>(current);
                        NetReceiverHandler.instance.Handle_BOSS_BOSS_INFO(ClientClass.S2C_Build_Boss(bossProto));
                        break;
                    }
                // BossListBriefProto has its own builder, separate from the detail list builder of
                // types 107 and 295.
                case 291:
                    {
                        UnityEngine.Debug.Log("S2C_BOSS_BOSS_LIST_BRIEF");
                        lanmetia.BossListBriefProto bossListBriefProto = Client.Instance.DeserializeMsg<lanmetia.BossListBriefProto>(current);
                        NetReceiverHandler.instance.Handle_BOSS_BOSS_LIST_BRIEF(ClientClass.S2C_Build_BossListBrief(bossListBriefProto));
                        break;
                    }
                // BossNoteProto is converted by S2C_Build_BossNote.
                case 292:
                    {
                        UnityEngine.Debug.Log("S2C_BOSS_NOTE");
                        lanmetia.BossNoteProto bossNoteProto = Client.Instance.DeserializeMsg<lanmetia.BossNoteProto>(current);
                        NetReceiverHandler.instance.Handle_BOSS_NOTE(ClientClass.S2C_Build_BossNote(bossNoteProto));
                        break;
                    }
                // BossAttackResultProto is converted by S2C_Build_BossAttackResult.
                case 293:
                    {
                        UnityEngine.Debug.Log("S2C_BOSS_ATTACK");
                        lanmetia.BossAttackResultProto bossAttackResultProto = Client.Instance.DeserializeMsg<lanmetia.BossAttackResultProto>(current);
                        NetReceiverHandler.instance.Handle_BOSS_ATTACK(ClientClass.S2C_Build_BossAttackResult(bossAttackResultProto));
                        break;
                    }
                // BossRewardProto is converted before the call.
                case 294:
                    {
                        UnityEngine.Debug.Log("S2C_BOSS_REWARD");
                        lanmetia.BossRewardProto bossRewardProto = Client.Instance.DeserializeMsg<lanmetia.BossRewardProto>(current);
                        NetReceiverHandler.instance.Handle_BOSS_REWARD(ClientClass.S2C_Build_BossReward(bossRewardProto));
                        break;
                    }
                // The same proto and builder as type 107, sent to the boss list detail handler.
                case 295:
                    {
                        UnityEngine.Debug.Log("S2C_BOSS_BOSS_LIST_DETAIL");
                        lanmetia.BossListDetailProto bossListDetailProto2 = Client.Instance.DeserializeMsg<lanmetia.BossListDetailProto>(current);
                        NetReceiverHandler.instance.Handle_BOSS_BOSS_LIST_DETAIL(ClientClass.S2C_Build_BossListDetail(bossListDetailProto2));
                        break;
                    }
                // Logs only; no handler besides Handle_SERVER_MSG.
                case 296:
                    UnityEngine.Debug.Log("S2C_BOSS_CLEAR_USELESS");
                    break;
                // Same PvPBriefProto and builder as type 108.
                case 300:
                    {
                        UnityEngine.Debug.Log("S2C_PVP_PVP_INFO");
                        lanmetia.PvPBriefProto pvPBriefProto2 = Client.Instance.DeserializeMsg<lanmetia.PvPBriefProto>(current);
                        NetReceiverHandler.instance.Handle_PVP_PVP_INFO(ClientClass.S2C_Build_PvPBrief(pvPBriefProto2));
                        break;
                    }
                // PvPAttackResultProto and S2C_Build_PvPAttackResult also serve types 342 and 363.
                // One builder change affects all three attack flows.
                case 301:
                    {
                        UnityEngine.Debug.Log("S2C_PVP_ATTACK");
                        lanmetia.PvPAttackResultProto pvPAttackResultProto6 = Client.Instance.DeserializeMsg<lanmetia.PvPAttackResultProto>(current);
                        NetReceiverHandler.instance.Handle_PVP_ATTACK(ClientClass.S2C_Build_PvPAttackResult(pvPAttackResultProto6));
                        break;
                    }
                // PvPAttackCompleteResultProto and its builder are shared with types 343 and 364.
                case 302:
                    {
                        UnityEngine.Debug.Log("S2C_PVP_ATTACK_COMPLETE");
                        lanmetia.PvPAttackCompleteResultProto pvPAttackCompleteResultProto = Client.Instance.DeserializeMsg<lanmetia.PvPAttackCompleteResultProto>(current);
                        NetReceiverHandler.instance.Handle_PVP_ATTACK_COMPLETE(ClientClass.S2C_Build_PvPAttackCompleteResult(pvPAttackCompleteResultProto));
                        break;
                    }
                // PvPRewardProto is converted by S2C_Build_PvPReward.
                case 303:
                    {
                        UnityEngine.Debug.Log("S2C_PVP_REWARD");
                        lanmetia.PvPRewardProto pvPRewardProto = Client.Instance.DeserializeMsg<lanmetia.PvPRewardProto>(current);
                        NetReceiverHandler.instance.Handle_PVP_REWARD(ClientClass.S2C_Build_PvPReward(pvPRewardProto));
                        break;
                    }
                // EventBriefInfoProto is shared with types 105 and 315.
                case 310:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_RANK_BRIEF_INFO");
                        lanmetia.EventBriefInfoProto eventBriefInfoProto2 = Client.Instance.DeserializeMsg<lanmetia.EventBriefInfoProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_RANK_BRIEF_INFO(ClientClass.S2C_Build_EventBriefInfo(eventBriefInfoProto2));
                        break;
                    }
                // RankListProto and S2C_Build_RankList are shared with type 601 in the second
                // switch.
                case 311:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_RANK_LIST");
                        lanmetia.RankListProto rankListProto = Client.Instance.DeserializeMsg<lanmetia.RankListProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_RANK_LIST(ClientClass.S2C_Build_RankList(rankListProto));
                        break;
                    }
                // One int forwarded as the new rank.
                case 312:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_RANK_CHANGE");
                        lanmetia.IntValueProto intValueProto17 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_RANK_CHANGE(intValueProto17.value);
                        break;
                    }
                // VariableValueProto id and value are passed without an int cast, like type 234.
                case 313:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_SCORE_RANK_CHANGE");
                        lanmetia.VariableValueProto variableValueProto17 = Client.Instance.DeserializeMsg<lanmetia.VariableValueProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_SCORE_RANK_CHANGE(variableValueProto17.id, variableValueProto17.value);
                        break;
                    }
                // Listed before 314, but matching is by value. One int forwarded.
                case 318:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_OTHERRANK_CHANGE");
                        lanmetia.IntValueProto intValueProto21 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_OTHERRANK_CHANGE(intValueProto21.value);
                        break;
                    }
                // EventScoreRewardProto is converted before the call.
                case 314:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_REWARD_SCORE");
                        lanmetia.EventScoreRewardProto eventScoreRewardProto = Client.Instance.DeserializeMsg<lanmetia.EventScoreRewardProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_REWARD_SCORE(ClientClass.S2C_Build_EventScoreReward(eventScoreRewardProto));
                        break;
                    }
                // Third use of EventBriefInfoProto and its builder; only the handler name differs
                // from types 105 and 310.
                case 315:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_STATUS_CHANGE");
                        lanmetia.EventBriefInfoProto eventBriefInfoProto3 = Client.Instance.DeserializeMsg<lanmetia.EventBriefInfoProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_STATUS_CHANGE(ClientClass.S2C_Build_EventBriefInfo(eventBriefInfoProto3));
                        break;
                    }
                // EndlessStageOptionProto is converted by S2C_Build_EndlessStageOption.
                case 320:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_ENDLESS_STAGE_OPTIONS");
                        lanmetia.EndlessStageOptionProto endlessStageOptionProto = Client.Instance.DeserializeMsg<lanmetia.EndlessStageOptionProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_ENDLESS_STAGE_OPTIONS(ClientClass.S2C_Build_EndlessStageOption(endlessStageOptionProto));
                        break;
                    }
                // EndlessDifficultyLevelChangeProto and its builder also serve type 325, which
                // calls the level-down handler.
                case 321:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_ENDLESS_DIFFICULTY_LEVEL_CHANGE");
                        lanmetia.EndlessDifficultyLevelChangeProto endlessDifficultyLevelChangeProto = Client.Instance.DeserializeMsg<lanmetia.EndlessDifficultyLevelChangeProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_ENDLESS_DIFFICULTY_LEVEL_CHANGE(ClientClass.S2C_Build_EndlessDifficultyLevelChange(endlessDifficultyLevelChangeProto));
                        break;
                    }
                // The rank list has its own proto and builder, separate from the generic
                // RankListProto.
                case 322:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_ENDLESS_DIFFICULTY_RANK_LIST");
                        lanmetia.EndlessDifficultyRankListProto endlessDifficultyRankListProto = Client.Instance.DeserializeMsg<lanmetia.EndlessDifficultyRankListProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_ENDLESS_DIFFICULTY_RANK_LIST(ClientClass.S2C_Build_EndlessDifficultyRankList(endlessDifficultyRankListProto));
                        break;
                    }
                // The stage completion reward is converted before the call.
                case 323:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_ENDLESS_REWARD_COMPLETE_STAGE");
                        lanmetia.EndlessCompleteStageRewardProto endlessCompleteStageRewardProto = Client.Instance.DeserializeMsg<lanmetia.EndlessCompleteStageRewardProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_ENDLESS_REWARD_COMPLETE_STAGE(ClientClass.S2C_Build_EndlessCompleteStageReward(endlessCompleteStageRewardProto));
                        break;
                    }
                // EndlessScoreStatisticProto is converted by S2C_Build_EndlessScoreStatistic.
                case 324:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_ENDLESS_ADD_SCORE_STATISTIC");
                        lanmetia.EndlessScoreStatisticProto endlessScoreStatisticProto = Client.Instance.DeserializeMsg<lanmetia.EndlessScoreStatisticProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_ENDLESS_ADD_SCORE_STATISTIC(ClientClass.S2C_Build_EndlessScoreStatistic(endlessScoreStatisticProto));
                        break;
                    }
                // Same proto and builder as type 321; only the handler differs.
                case 325:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_ENDLESS_LEVEL_DOWN");
                        lanmetia.EndlessDifficultyLevelChangeProto endlessDifficultyLevelChangeProto2 = Client.Instance.DeserializeMsg<lanmetia.EndlessDifficultyLevelChangeProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_ENDLESS_LEVEL_DOWN(ClientClass.S2C_Build_EndlessDifficultyLevelChange(endlessDifficultyLevelChangeProto2));
                        break;
                    }
                // ScuffleStageOptionProto is converted by S2C_Build_ScuffleStageOption.
                case 340:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_SCUFFLE_STAGE_OPTIONS");
                        lanmetia.ScuffleStageOptionProto scuffleStageOptionProto = Client.Instance.DeserializeMsg<lanmetia.ScuffleStageOptionProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_SCUFFLE_STAGE_OPTIONS(ClientClass.S2C_Build_ScuffleStageOption(scuffleStageOptionProto));
                        break;
                    }
                // The consecutive-win rank list is converted by its own builder.
                case 341:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_SCUFFLE_CONTWIN_RANK_LIST");
                        lanmetia.ScuffleContWinRankListProto scuffleContWinRankListProto = Client.Instance.DeserializeMsg<lanmetia.ScuffleContWinRankListProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_SCUFFLE_CONTWIN_RANK_LIST(ClientClass.S2C_Build_ScuffleContWinRankList(scuffleContWinRankListProto));
                        break;
                    }
                // Reuses PvPAttackResultProto and its builder from type 301.
                case 342:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_SCUFFLE_ATTACK");
                        lanmetia.PvPAttackResultProto pvPAttackResultProto5 = Client.Instance.DeserializeMsg<lanmetia.PvPAttackResultProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_SCUFFLE_ATTACK(ClientClass.S2C_Build_PvPAttackResult(pvPAttackResultProto5));
                        break;
                    }
                // Reuses PvPAttackCompleteResultProto and its builder from type 302.
                case 343:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_SCUFFLE_ATTACK_COMPLETE");
                        lanmetia.PvPAttackCompleteResultProto pvPAttackCompleteResultProto2 = Client.Instance.DeserializeMsg<lanmetia.PvPAttackCompleteResultProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_SCUFFLE_ATTACK_COMPLETE(ClientClass.S2C_Build_PvPAttackCompleteResult(pvPAttackCompleteResultProto2));
                        break;
                    }
                // One int forwarded to the group level-up handler.
                case 344:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_SCUFFLE_GROUP_LEVEL_UP");
                        lanmetia.IntValueProto intValueProto23 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_SCUFFLE_GROUP_LEVEL_UP(intValueProto23.value);
                        break;
                    }
                // ScuffleContWinChangeProto is converted before the call.
                case 345:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_SCUFFLE_CONTWIN_CHANGE");
                        lanmetia.ScuffleContWinChangeProto scuffleContWinChangeProto = Client.Instance.DeserializeMsg<lanmetia.ScuffleContWinChangeProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_SCUFFLE_CONTWIN_CHANGE(ClientClass.S2C_Build_ScuffleContWinChange(scuffleContWinChangeProto));
                        break;
                    }
                // ScuffleContWinRewardProto is converted before the call.
                case 346:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_SCUFFLE_CONTWIN_REWARD");
                        lanmetia.ScuffleContWinRewardProto scuffleContWinRewardProto = Client.Instance.DeserializeMsg<lanmetia.ScuffleContWinRewardProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_SCUFFLE_CONTWIN_REWARD(ClientClass.S2C_Build_ScuffleContWinReward(scuffleContWinRewardProto));
                        break;
                    }
                // PvPOpponentBriefProto is converted by S2C_Build_PvPOpponentBrief.
                case 347:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_SCUFFLE_OPPONENT_INFO");
                        lanmetia.PvPOpponentBriefProto pvPOpponentBriefProto = Client.Instance.DeserializeMsg<lanmetia.PvPOpponentBriefProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_SCUFFLE_OPPONENT_INFO(ClientClass.S2C_Build_PvPOpponentBrief(pvPOpponentBriefProto));
                        break;
                    }
                // Listed before 352 and 353, but matching is by value. ActivityRankResponseProto
                // is converted by S2C_Build_ActivityRankInfo.
                case 354:
                    {
                        UnityEngine.Debug.Log("S2C_ACTIVITY_RANK_INFO");
                        lanmetia.ActivityRankResponseProto activityRankResponseProto = Client.Instance.DeserializeMsg<lanmetia.ActivityRankResponseProto>(current);
                        NetReceiverHandler.instance.Handle_ACTIVITY_RANK_INFO(ClientClass.S2C_Build_ActivityRankInfo(activityRankResponseProto));
                        break;
                    }
                // ActivitySpecialItemChangeProto and S2C_BuildSpecialItemChange also serve type
                // 353. This case calls the _Total handler and 353 calls the plain one.
                case 352:
                    {
                        UnityEngine.Debug.Log("S2C_ACTIVITY_EQUIP_SPECIAL_TOTAL");
                        lanmetia.ActivitySpecialItemChangeProto activitySpecialItemChangeProto = Client.Instance.DeserializeMsg<lanmetia.ActivitySpecialItemChangeProto>(current);
                        NetReceiverHandler.instance.HandleActivitySpecialItemChange_Total(ClientClass.S2C_BuildSpecialItemChange(activitySpecialItemChangeProto));
                        break;
                    }
                // Same proto and builder as type 352, sent to HandleActivitySpecialItemChange.
                case 353:
                    {
                        UnityEngine.Debug.Log("S2C_ACTIVITY_EQUIP_SPECIAL");
                        lanmetia.ActivitySpecialItemChangeProto activitySpecialItemChangeProto2 = Client.Instance.DeserializeMsg<lanmetia.ActivitySpecialItemChangeProto>(current);
                        NetReceiverHandler.instance.HandleActivitySpecialItemChange(ClientClass.S2C_BuildSpecialItemChange(activitySpecialItemChangeProto2));
                        break;
                    }
                // ActivityEquipResponseProto is converted by S2C_Build_ActivityEquipmentResponse.
                case 355:
                    {
                        UnityEngine.Debug.Log("S2C_ACTIVITY_EQUIP_INFO");
                        lanmetia.ActivityEquipResponseProto activityEquipResponseProto = Client.Instance.DeserializeMsg<lanmetia.ActivityEquipResponseProto>(current);
                        NetReceiverHandler.instance.Handle_ACTIVITY_EQUIPMENTINFO(ClientClass.S2C_Build_ActivityEquipmentResponse(activityEquipResponseProto));
                        break;
                    }
                // RefreshActivityEquipProto is converted before the call.
                case 356:
                    {
                        UnityEngine.Debug.Log("S2C_REFRESH_ACTIVITY_EQUIP");
                        lanmetia.RefreshActivityEquipProto refreshActivityEquipProto = Client.Instance.DeserializeMsg<lanmetia.RefreshActivityEquipProto>(current);
                        NetReceiverHandler.instance.Handle_REFRESH_ACTIVITY_EQUIPMENT(ClientClass.S2C_Build_RefreshActivityEquip(refreshActivityEquipProto));
                        break;
                    }
                // The draw response is converted by S2C_Build_DrawActivityEquipmentResponse.
                case 357:
                    {
                        UnityEngine.Debug.Log("S2C_DRAW_ACTIVITY_EQUIP");
                        lanmetia.DrawActivityEquipResponseProto drawActivityEquipResponseProto = Client.Instance.DeserializeMsg<lanmetia.DrawActivityEquipResponseProto>(current);
                        NetReceiverHandler.instance.Handle_DRAW_EQUIPMENT_RESPONSE(ClientClass.S2C_Build_DrawActivityEquipmentResponse(drawActivityEquipResponseProto));
                        break;
                    }
                // The builder is S2C_BuildActivityRetinueResponse, with no underscore after Build.
                case 358:
                    {
                        UnityEngine.Debug.Log("S2C_ACTIVITY_RETINUE_INFO");
                        lanmetia.ActivityRetinueResponseProto activityRetinueResponseProto = Client.Instance.DeserializeMsg<lanmetia.ActivityRetinueResponseProto>(current);
                        NetReceiverHandler.instance.Handle_ACTIVITY_RETINUEINFO(ClientClass.S2C_BuildActivityRetinueResponse(activityRetinueResponseProto));
                        break;
                    }
                // The draw response is converted by S2C_BuildDrawActivityRetinueResponse.
                case 359:
                    {
                        UnityEngine.Debug.Log("S2C_DRAW_ACTIVITY_RETINUE");
                        lanmetia.DrawActivityRetinueResponseProto drawActivityRetinueResponseProto = Client.Instance.DeserializeMsg<lanmetia.DrawActivityRetinueResponseProto>(current);
                        NetReceiverHandler.instance.Handle_DRAW_ACTIVITY_RETINUE(ClientClass.S2C_BuildDrawActivityRetinueResponse(drawActivityRetinueResponseProto));
                        break;
                    }
                // HegemonyEventStatusProto is converted before the status handler runs.
                case 360:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_HEGEMONY_EVENT_STATUS");
                        lanmetia.HegemonyEventStatusProto hegemonyEventStatusProto = Client.Instance.DeserializeMsg<lanmetia.HegemonyEventStatusProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_HEGEMONY_EVENT_STATUS(ClientClass.S2C_Build_HegemonyEventStatus(hegemonyEventStatusProto));
                        break;
                    }
                // The kingdom rank list has its own builder.
                case 361:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_HEGEMONY_KINGDOM_RANK_LIST");
                        lanmetia.HegemonyKingdomRankListProto hegemonyKingdomRankListProto = Client.Instance.DeserializeMsg<lanmetia.HegemonyKingdomRankListProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_HEGEMONY_KINGDOM_RANK_LIST(ClientClass.S2C_Build_HegemonyKingdomRankList(hegemonyKingdomRankListProto));
                        break;
                    }
                // HegemonyOpponentListProto is converted by S2C_Build_HegemonyOpponentList.
                case 362:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_HEGEMONY_OPPONENT_LIST");
                        lanmetia.HegemonyOpponentListProto hegemonyOpponentListProto = Client.Instance.DeserializeMsg<lanmetia.HegemonyOpponentListProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_HEGEMONY_OPPONENT_LIST(ClientClass.S2C_Build_HegemonyOpponentList(hegemonyOpponentListProto));
                        break;
                    }
                // Third user of PvPAttackResultProto and S2C_Build_PvPAttackResult, with the
                // hegemony handler.
                case 363:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_HEGEMONY_ATTACK");
                        lanmetia.PvPAttackResultProto pvPAttackResultProto4 = Client.Instance.DeserializeMsg<lanmetia.PvPAttackResultProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_HEGEMONY_ATTACK(ClientClass.S2C_Build_PvPAttackResult(pvPAttackResultProto4));
                        break;
                    }
                // Third user of PvPAttackCompleteResultProto and its builder.
                case 364:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_HEGEMONY_ATTACK_COMPLETE");
                        lanmetia.PvPAttackCompleteResultProto pvPAttackCompleteResultProto3 = Client.Instance.DeserializeMsg<lanmetia.PvPAttackCompleteResultProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_HEGEMONY_ATTACK_COMPLETE(ClientClass.S2C_Build_PvPAttackCompleteResult(pvPAttackCompleteResultProto3));
                        break;
                    }
                // HegemonyNobilityLevelUpProto is converted before the call.
                case 365:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_HEGEMONY_LEVEL_UP");
                        lanmetia.HegemonyNobilityLevelUpProto hegemonyNobilityLevelUpProto = Client.Instance.DeserializeMsg<lanmetia.HegemonyNobilityLevelUpProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_HEGEMONY_LEVEL_UP(ClientClass.S2C_Build_HegemonyNobilityLevelUp(hegemonyNobilityLevelUpProto));
                        break;
                    }
                // One int forwarded as the land value.
                case 366:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_HEGEMONY_LAND_CHANGE");
                        lanmetia.IntValueProto intValueProto8 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_HEGEMONY_LAND_CHANGE(intValueProto8.value);
                        break;
                    }
                // One int forwarded as the tax value.
                case 367:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_HEGEMONY_TAX_CHANGE");
                        lanmetia.IntValueProto intValueProto6 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_HEGEMONY_TAX_CHANGE(intValueProto6.value);
                        break;
                    }
                // The attack history is converted by S2C_Build_HegemonyAttackHistory.
                case 368:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_HEGEMONY_ATTACK_HISTORY");
                        lanmetia.HegemonyAttackHistoryProto hegemonyAttackHistoryProto = Client.Instance.DeserializeMsg<lanmetia.HegemonyAttackHistoryProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_HEGEMONY_ATTACK_HISTORY(ClientClass.S2C_Build_HegemonyAttackHistory(hegemonyAttackHistoryProto));
                        break;
                    }
                // tax and nextPermitGetTaxTime are passed by position with no builder.
                case 369:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_HEGEMONY_GET_TAX");
                        lanmetia.HegemonyGetTaxProto hegemonyGetTaxProto = Client.Instance.DeserializeMsg<lanmetia.HegemonyGetTaxProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_HEGEMONY_GET_TAX(hegemonyGetTaxProto.tax, hegemonyGetTaxProto.nextPermitGetTaxTime);
                        break;
                    }
                // One int forwarded to the defend formation handler.
                case 370:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_HEGEMONY_CHANGE_DEFEND_FORMATION");
                        lanmetia.IntValueProto intValueProto1 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_HEGEMONY_CHANGE_DEFEND_FORMATION(intValueProto1.value);
                        break;
                    }
                // The payload is a LongValueProto, not an int, so the handler receives a long
                // value. Type 524 uses the same long shape.
                case 371:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_HEGEMONY_PROTECTTIME_CHANGE");
                        lanmetia.LongValueProto longValueProto = Client.Instance.DeserializeMsg<lanmetia.LongValueProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_HEGEMONY_PROTECTTIME_CHANGE(longValueProto.value);
                        break;
                    }
                // HegemonyScoreStatisticProto is converted before the call.
                case 372:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_HEGEMONY_ADD_SCORE_STATISTIC");
                        lanmetia.HegemonyScoreStatisticProto hegemonyScoreStatisticProto = Client.Instance.DeserializeMsg<lanmetia.HegemonyScoreStatisticProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_HEGEMONY_ADD_SCORE_STATISTIC(ClientClass.S2C_Build_HegemonyScoreStatistic(hegemonyScoreStatisticProto));
                        break;
                    }
                // TreasureStageOptionProto and S2C_Build_TreasureStageOption also serve type 384,
                // which calls the _REFRESH handler.
                case 380:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_TREASURE_STAGE_OPTIONS");
                        lanmetia.TreasureStageOptionProto treasureStageOptionProto = Client.Instance.DeserializeMsg<lanmetia.TreasureStageOptionProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_TREASURE_STAGE_OPTIONS(ClientClass.S2C_Build_TreasureStageOption(treasureStageOptionProto));
                        break;
                    }
                // The total level rank list is converted by its own builder.
                case 381:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_TREASURE_LEVEL_RANK_LIST");
                        lanmetia.TreasureTotalLevelRankListProto treasureTotalLevelRankListProto = Client.Instance.DeserializeMsg<lanmetia.TreasureTotalLevelRankListProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_TREASURE_LEVEL_RANK_LIST(ClientClass.S2C_Build_TreasureTotalLevelRankList(treasureTotalLevelRankListProto));
                        break;
                    }
                // The piece count change is converted by
                // S2C_Build_TreasureTreasureLevelPieceNumChange.
                case 382:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_TREASURE_TREASURE_LEVEL_PIECE_NUM_CHANGE");
                        lanmetia.TreasureTreasureLevelPieceNumChangeProto treasureTreasureLevelPieceNumChangeProto = Client.Instance.DeserializeMsg<lanmetia.TreasureTreasureLevelPieceNumChangeProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_TREASURE_TREASURE_LEVEL_PIECE_NUM_CHANGE(ClientClass.S2C_Build_TreasureTreasureLevelPieceNumChange(treasureTreasureLevelPieceNumChangeProto));
                        break;
                    }
                // The hunter level change is converted before the call.
                case 383:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_TREASURE_HUNTER_LEVEL_CHANGE");
                        lanmetia.TreasureHunterLevelChangeProto treasureHunterLevelChangeProto = Client.Instance.DeserializeMsg<lanmetia.TreasureHunterLevelChangeProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_TREASURE_HUNTER_LEVEL_CHANGE(ClientClass.S2C_Build_TreasureHunterLevelChange(treasureHunterLevelChangeProto));
                        break;
                    }
                // Same proto and builder as type 380; the handler name adds _REFRESH.
                case 384:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_TREASURE_REFRESH");
                        lanmetia.TreasureStageOptionProto treasureStageOptionProto2 = Client.Instance.DeserializeMsg<lanmetia.TreasureStageOptionProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_TREASURE_STAGE_OPTIONS_REFRESH(ClientClass.S2C_Build_TreasureStageOption(treasureStageOptionProto2));
                        break;
                    }
                // TreasureScoreStatisticProto is converted before the call.
                case 385:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_TREASURE_ADD_SCORE_STATISTIC");
                        lanmetia.TreasureScoreStatisticProto treasureScoreStatisticProto = Client.Instance.DeserializeMsg<lanmetia.TreasureScoreStatisticProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_TREASURE_ADD_SCORE_STATISTIC(ClientClass.S2C_Build_TreasureScoreStatistic(treasureScoreStatisticProto));
                        break;
                    }
                // The kill rank list is converted by S2C_Build_RaidbossKillRankList.
                case 400:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_RAIDBOSS_KILL_RANK_LIST");
                        lanmetia.RaidbossKillRankListProto raidbossKillRankListProto = Client.Instance.DeserializeMsg<lanmetia.RaidbossKillRankListProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_RAIDBOSS_KILL_RANK_LIST(ClientClass.S2C_Build_RaidbossKillRankList(raidbossKillRankListProto));
                        break;
                    }
                // Logs only; the score change payload is not read.
                case 401:
                    UnityEngine.Debug.Log("S2C_EVENT_RAIDBOSS_KILL_SCORE_CHANGE");
                    break;
                // RaidbossScoreStatisticProto is converted before the call.
                case 402:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_RAIDBOSS_ADD_SCORE_STATISTIC");
                        lanmetia.RaidbossScoreStatisticProto raidbossScoreStatisticProto = Client.Instance.DeserializeMsg<lanmetia.RaidbossScoreStatisticProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_RAIDBOSS_ADD_SCORE_STATISTIC(ClientClass.S2C_Build_RaidbossScoreStatistic(raidbossScoreStatisticProto));
                        break;
                    }
                // The max consecutive-win rank list is converted by its own builder.
                case 420:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_RAIDPVP_MAXCONTWIN_RANK_LIST");
                        lanmetia.RaidpvpMaxContWinRankListProto raidpvpMaxContWinRankListProto = Client.Instance.DeserializeMsg<lanmetia.RaidpvpMaxContWinRankListProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_RAIDPVP_MAXCONTWIN_RANK_LIST(ClientClass.S2C_Build_RaidpvpMaxContWinRankList(raidpvpMaxContWinRankListProto));
                        break;
                    }
                // Listed before 421; matching is by value. It logs only and reads nothing.
                case 422:
                    UnityEngine.Debug.Log("S2C_EVENT_RAIDPVP_MAXCONTWIN_CHANGE");
                    break;
                // RaidpvpScoreStatisticProto is converted before the call.
                case 421:
                    {
                        UnityEngine.Debug.Log("S2C_EVENT_RAIDPVP_ADD_SCORE_STATISTIC");
                        lanmetia.RaidpvpScoreStatisticProto raidpvpScoreStatisticProto = Client.Instance.DeserializeMsg<lanmetia.RaidpvpScoreStatisticProto>(current);
                        NetReceiverHandler.instance.Handle_EVENT_RAIDPVP_ADD_SCORE_STATISTIC(ClientClass.S2C_Build_RaidpvpScoreStatistic(raidpvpScoreStatisticProto));
                        break;
                    }
                // The begin-fight response is converted by S2C_BuildSecretPlaceFightResponse.
                case 1050:
                    {
                        UnityEngine.Debug.Log("S2C_BEGIN_SECRETPLACE_FIGHT");
                        lanmetia.BeginSecretPlaceFightResponseProto beginSecretPlaceFightResponseProto = Client.Instance.DeserializeMsg<lanmetia.BeginSecretPlaceFightResponseProto>(current);
                        NetReceiverHandler.instance.HandleBeginSecretPlaceFight(ClientClass.S2C_BuildSecretPlaceFightResponse(beginSecretPlaceFightResponseProto));
                        break;
                    }
                // The end-fight response is converted by S2C_BuildEndSecretPlaceResponse; the log
                // tag's spelling does not affect matching.
                case 1051:
                    {
                        UnityEngine.Debug.Log("S2C_END_SECRETPLACE_FIHGT");
                        lanmetia.EndSecretPlaceFightResponseProto endSecretPlaceFightResponseProto = Client.Instance.DeserializeMsg<lanmetia.EndSecretPlaceFightResponseProto>(current);
                        NetReceiverHandler.instance.HandleEndSecretPlaceFight(ClientClass.S2C_BuildEndSecretPlaceResponse(endSecretPlaceFightResponseProto));
                        break;
                    }
                // ResetResponseProto is converted by S2C_BuildResetResponse.
                case 1052:
                    {
                        UnityEngine.Debug.Log("S2C_RESET_SECRETPLACE");
                        lanmetia.ResetResponseProto resetResponseProto = Client.Instance.DeserializeMsg<lanmetia.ResetResponseProto>(current);
                        NetReceiverHandler.instance.HandleSecretPlaceResetResponse(ClientClass.S2C_BuildResetResponse(resetResponseProto));
                        break;
                    }
                // BeginAutoUpResponseProto is converted before HandleStartAutoUpResponse runs.
                case 1053:
                    {
                        UnityEngine.Debug.Log("S2C_BEGIN_AUTO_UP");
                        lanmetia.BeginAutoUpResponseProto beginAutoUpResponseProto = Client.Instance.DeserializeMsg<lanmetia.BeginAutoUpResponseProto>(current);
                        NetReceiverHandler.instance.HandleStartAutoUpResponse(ClientClass.S2C_BuildBeginAutoUpResponse(beginAutoUpResponseProto));
                        break;
                    }
                // Log-only case.
                case 1054:
                    UnityEngine.Debug.Log("S2C_END_AUTO_UP REMOVED");
                    break;
                // One int forwarded to HandleMineReset.
                case 1059:
                    {
                        UnityEngine.Debug.Log("S2C_MINER_RESET");
                        lanmetia.IntValueProto intValueProto2 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                        NetReceiverHandler.instance.HandleMineReset(intValueProto2.value);
                        break;
                    }
                // RankPersonProto is converted by S2C_BuildRankChange.
                case 1060:
                    {
                        UnityEngine.Debug.Log("S2C_RANK_CHANGE");
                        lanmetia.RankPersonProto rankPersonProto = Client.Instance.DeserializeMsg<lanmetia.RankPersonProto>(current);
                        NetReceiverHandler.instance.HandleRankChange(ClientClass.S2C_BuildRankChange(rankPersonProto));
                        break;
                    }
                // StoreRefreshResponseProto is converted by S2C_BuildSecretStoreRefreshResponse.
                case 1061:
                    {
                        UnityEngine.Debug.Log("S2C_SECRETSTORE_REFRESH_ITEM");
                        lanmetia.StoreRefreshResponseProto storeRefreshResponseProto = Client.Instance.DeserializeMsg<lanmetia.StoreRefreshResponseProto>(current);
                        NetReceiverHandler.instance.HandleSecretStoreRefreshResponse(ClientClass.S2C_BuildSecretStoreRefreshResponse(storeRefreshResponseProto));
                        break;
                    }
                // StoreBuyItemResponseProto is converted before the call; the handler name is used
                // as written.
                case 1062:
                    {
                        UnityEngine.Debug.Log("S2C_SECRETSTORE_BUY");
                        lanmetia.StoreBuyItemResponseProto storeBuyItemResponseProto = Client.Instance.DeserializeMsg<lanmetia.StoreBuyItemResponseProto>(current);
                        NetReceiverHandler.instance.HandleSecretStoreBuyItemRespose(ClientClass.S2C_BuildSecretStoreBuyItemResponse(storeBuyItemResponseProto));
                        break;
                    }
                // MineResponseProto is converted by S2C_BuildMineResponse.
                case 1063:
                    {
                        UnityEngine.Debug.Log("S2C_MINER_RESPONSE");
                        lanmetia.MineResponseProto mineResponseProto = Client.Instance.DeserializeMsg<lanmetia.MineResponseProto>(current);
                        NetReceiverHandler.instance.Handle_Mine_Response(ClientClass.S2C_BuildMineResponse(mineResponseProto));
                        break;
                    }
                // Listed after 1063, but matching is by value. ResetMinerResponseProto is
                // converted before the call.
                case 1058:
                    {
                        UnityEngine.Debug.Log("S2C_MINER_MANULRESET");
                        lanmetia.ResetMinerResponseProto resetMinerResponseProto = Client.Instance.DeserializeMsg<lanmetia.ResetMinerResponseProto>(current);
                        NetReceiverHandler.instance.Handle_Mine_ManulRest(ClientClass.S2C_BuildMineManulRest(resetMinerResponseProto));
                        break;
                    }
                // MeltResponseProto is converted by S2C_BuildMeltREsponse; the mixed case is part
                // of that name.
                case 1064:
                    {
                        UnityEngine.Debug.Log("S2C_BlackSmith_Melt");
                        lanmetia.MeltResponseProto meltResponseProto = Client.Instance.DeserializeMsg<lanmetia.MeltResponseProto>(current);
                        NetReceiverHandler.instance.Handle_BlackSmith_Melt(ClientClass.S2C_BuildMeltREsponse(meltResponseProto));
                        break;
                    }
                // RebirthResponseProto is converted before the call.
                case 1065:
                    {
                        UnityEngine.Debug.Log("S2C_BlackSmith_Rebirth");
                        lanmetia.RebirthResponseProto rebirthResponseProto = Client.Instance.DeserializeMsg<lanmetia.RebirthResponseProto>(current);
                        NetReceiverHandler.instance.Handle_BlackSmith_Rebirth(ClientClass.S2C_BuildRebirthResponse(rebirthResponseProto));
                        break;
                    }
                // Only the rulemana field of RulemanaChangeProto is forwarded, as a raw value.
                case 1066:
                    {
                        UnityEngine.Debug.Log("S2C_RULEMANA_CHANGE");
                        lanmetia.RulemanaChangeProto rulemanaChangeProto = Client.Instance.DeserializeMsg<lanmetia.RulemanaChangeProto>(current);
                        NetReceiverHandler.instance.Handle_RuneEnergyChange(rulemanaChangeProto.rulemana);
                        break;
                    }
                // result and startTime are passed by position with no builder.
                case 1067:
                    {
                        UnityEngine.Debug.Log("S2C_HANGUP_BEGIN");
                        lanmetia.HangupBeginResponseProto hangupBeginResponseProto = Client.Instance.DeserializeMsg<lanmetia.HangupBeginResponseProto>(current);
                        NetReceiverHandler.instance.Handle_HangUpBegin(hangupBeginResponseProto.result, hangupBeginResponseProto.startTime);
                        break;
                    }
                // result, currentHangupTime and endTime are passed by position.
                case 1068:
                    {
                        UnityEngine.Debug.Log("S2C_HANGUP_END");
                        lanmetia.HangupEndResponseProto hangupEndResponseProto = Client.Instance.DeserializeMsg<lanmetia.HangupEndResponseProto>(current);
                        NetReceiverHandler.instance.Handle_HangUpEnd(hangupEndResponseProto.result, hangupEndResponseProto.currentHangupTime, hangupEndResponseProto.endTime);
                        break;
                    }
                // Types 1069 to 1073 skip the log call and go straight to deserialization, so they
                // leave no tag in the console.
                case 1069:
                    {
                        lanmetia.HangupBagReceiveProto hangupBagReceiveProto = Client.Instance.DeserializeMsg<lanmetia.HangupBagReceiveProto>(current);
                        NetReceiverHandler.instance.Handle_HangUpBagReveive(ClientClass.S2C_BuildHangUpBagReceive(hangupBagReceiveProto));
                        break;
                    }
                // The item count change is converted by S2C_BuildHangUpItemNumChange.
                case 1070:
                    {
                        lanmetia.HangupItemNumChangeProto hangupItemNumChangeProto = Client.Instance.DeserializeMsg<lanmetia.HangupItemNumChangeProto>(current);
                        NetReceiverHandler.instance.Handle_HangUpItemNumChange(ClientClass.S2C_BuildHangUpItemNumChange(hangupItemNumChangeProto));
                        break;
                    }
                // Gold comes as a double, the same shape as type 152.
                case 1071:
                    {
                        lanmetia.DoubleValueProto doubleValueProto2 = Client.Instance.DeserializeMsg<lanmetia.DoubleValueProto>(current);
                        NetReceiverHandler.instance.Handle_HangUpGoldChange(doubleValueProto2.value);
                        break;
                    }
                // Experience comes as a double in DoubleValueProto and is forwarded unchanged.
                case 1072:
                    {
                        lanmetia.DoubleValueProto doubleValueProto = Client.Instance.DeserializeMsg<lanmetia.DoubleValueProto>(current);
                        NetReceiverHandler.instance.Handle_HangUpExpChange(doubleValueProto.value);
                        break;
                    }
                // The monster count comes as an int.
                case 1073:
                    {
                        lanmetia.IntValueProto intValueProto = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                        NetReceiverHandler.instance.Handle_HangUpMonsterNumChange(intValueProto.value);
                        break;
                    }
                // FunctionLockChangeProto is converted by S2C_BuildFunctionUnlock. Type 2080
                // carries a list of ints to a different lock handler.
                case 1080:
                    {
                        UnityEngine.Debug.Log("S2C_FUNCTION_LOCK_CHANGE");
                        lanmetia.FunctionLockChangeProto functionLockChangeProto = Client.Instance.DeserializeMsg<lanmetia.FunctionLockChangeProto>(current);
                        NetReceiverHandler.instance.Handle_FunctionLock(ClientClass.S2C_BuildFunctionUnlock(functionLockChangeProto));
                        break;
                    }
                // The reward response is converted by S2C_BuildBossAchievementGetRewardResponse.
                case 1081:
                    {
                        UnityEngine.Debug.Log("S2C_Achivement_Boss_Get_Reward");
                        lanmetia.BossAchievementGetRewardResponseProto bossAchievementGetRewardResponseProto = Client.Instance.DeserializeMsg<lanmetia.BossAchievementGetRewardResponseProto>(current);
                        NetReceiverHandler.instance.HandleAchievementBossGetReward(ClientClass.S2C_BuildBossAchievementGetRewardResponse(bossAchievementGetRewardResponseProto));
                        break;
                    }
                // FixSoulResponseProto is converted by S2C_Build_FixSoulResponseProto.
                case 1082:
                    {
                        UnityEngine.Debug.Log("S2C_FIX_SOUL");
                        lanmetia.FixSoulResponseProto fixSoulResponseProto = Client.Instance.DeserializeMsg<lanmetia.FixSoulResponseProto>(current);
                        NetReceiverHandler.instance.HandleFixSoulResponse(ClientClass.S2C_Build_FixSoulResponseProto(fixSoulResponseProto));
                        break;
                    }
                // The black market refresh is converted before the call.
                case 1090:
                    {
                        UnityEngine.Debug.Log("S2C_REFRESH_BLACKMARKET");
                        lanmetia.RefreshBlackMarketResponseProto refreshBlackMarketResponseProto = Client.Instance.DeserializeMsg<lanmetia.RefreshBlackMarketResponseProto>(current);
                        NetReceiverHandler.instance.HandleBlackMarketResponse(ClientClass.S2C_Build_RefreshBlackMarketResponseProto(refreshBlackMarketResponseProto));
                        break;
                    }
                // HitPotResponseProto is converted by S2C_Build_HitPotResponseProto.
                case 1091:
                    {
                        UnityEngine.Debug.Log("S2C_HIT_POT");
                        lanmetia.HitPotResponseProto hitPotResponseProto = Client.Instance.DeserializeMsg<lanmetia.HitPotResponseProto>(current);
                        NetReceiverHandler.instance.HandleHitPotResponse(ClientClass.S2C_Build_HitPotResponseProto(hitPotResponseProto));
                        break;
                    }
                // CapturePotResponseProto is converted before the call.
                case 1092:
                    {
                        UnityEngine.Debug.Log("S2C_CAPTURE_POT");
                        lanmetia.CapturePotResponseProto capturePotResponseProto = Client.Instance.DeserializeMsg<lanmetia.CapturePotResponseProto>(current);
                        NetReceiverHandler.instance.HandleCapturePotResponse(ClientClass.S2C_Build_CapturePotResponseProto(capturePotResponseProto));
                        break;
                    }
                // UpToolLevelResponseProto is converted before the call.
                case 1100:
                    {
                        UnityEngine.Debug.Log("S2C_UPTOOL_LEVEL");
                        lanmetia.UpToolLevelResponseProto upToolLevelResponseProto = Client.Instance.DeserializeMsg<lanmetia.UpToolLevelResponseProto>(current);
                        NetReceiverHandler.instance.HandleUpToolLevelResponse(ClientClass.S2C_Build_UpToolLevelResponseProto(upToolLevelResponseProto));
                        break;
                    }
                // MysteryCaveResponseProto is converted by S2C_Build_MysteryCaveResponse.
                case 1101:
                    {
                        UnityEngine.Debug.Log("S2C_MYSTERYCAVE");
                        lanmetia.MysteryCaveResponseProto mysteryCaveResponseProto = Client.Instance.DeserializeMsg<lanmetia.MysteryCaveResponseProto>(current);
                        NetReceiverHandler.instance.HandleMysteryCaveResponse(ClientClass.S2C_Build_MysteryCaveResponse(mysteryCaveResponseProto));
                        break;
                    }
                // GetItemProto is converted by S2C_Build_MysteryCaveGetItem.
                case 1102:
                    {
                        UnityEngine.Debug.Log("S2C_MYSTERYCAVE_GETITEM");
                        lanmetia.GetItemProto getItemProto = Client.Instance.DeserializeMsg<lanmetia.GetItemProto>(current);
                        NetReceiverHandler.instance.HandleMysteryCaveGetItemResponse(ClientClass.S2C_Build_MysteryCaveGetItem(getItemProto));
                        break;
                    }
                // The operation response is converted by S2C_Build_OperateMysteryStone.
                case 1110:
                    {
                        UnityEngine.Debug.Log("S2C_OPERATION_MYSTERYSTONE");
                        lanmetia.OperationMysteryStoneResponseProto operationMysteryStoneResponseProto = Client.Instance.DeserializeMsg<lanmetia.OperationMysteryStoneResponseProto>(current);
                        NetReceiverHandler.instance.HandleOperateMysteryStoneResponse(ClientClass.S2C_Build_OperateMysteryStone(operationMysteryStoneResponseProto));
                        break;
                    }
                // SummonCainResponseProto is converted before the call.
                case 1111:
                    {
                        UnityEngine.Debug.Log("S2C_SUMMON_CAIN");
                        lanmetia.SummonCainResponseProto summonCainResponseProto = Client.Instance.DeserializeMsg<lanmetia.SummonCainResponseProto>(current);
                        NetReceiverHandler.instance.HandleSummonCainResponse(ClientClass.S2C_Build_SummonCainResponse(summonCainResponseProto));
                        break;
                    }
                // GambleStoneResponseProto is converted by S2C_BuildGambleStoneResponse.
                case 1112:
                    {
                        UnityEngine.Debug.Log("S2C_GAMBLE_STONE");
                        lanmetia.GambleStoneResponseProto gambleStoneResponseProto = Client.Instance.DeserializeMsg<lanmetia.GambleStoneResponseProto>(current);
                        NetReceiverHandler.instance.HandleGambleStoneResponse(ClientClass.S2C_BuildGambleStoneResponse(gambleStoneResponseProto));
                        break;
                    }
                // ResetGreateSPResponseProto is converted by S2C_Build_ResetGreateSPResponse; the
                // proto and handler spell the name differently.
                case 1113:
                    {
                        UnityEngine.Debug.Log("S2C_RESET_GREATESP");
                        lanmetia.ResetGreateSPResponseProto resetGreateSPResponseProto = Client.Instance.DeserializeMsg<lanmetia.ResetGreateSPResponseProto>(current);
                        NetReceiverHandler.instance.HandleResetGrandSecretResponse(ClientClass.S2C_Build_ResetGreateSPResponse(resetGreateSPResponseProto));
                        break;
                    }
                // BattleSecretPlaceResponseProto is converted by S2C_BuildBattleGreatSPRepsonse,
                // spelled as written.
                case 1114:
                    {
                        UnityEngine.Debug.Log("S2C_BATTLE_GREATESP");
                        lanmetia.BattleSecretPlaceResponseProto battleSecretPlaceResponseProto = Client.Instance.DeserializeMsg<lanmetia.BattleSecretPlaceResponseProto>(current);
                        NetReceiverHandler.instance.HandleBattleGreateSPResponse(ClientClass.S2C_BuildBattleGreatSPRepsonse(battleSecretPlaceResponseProto));
                        break;
                    }
                // The formation change is converted by
                // S2C_BuildGrandSecretFormationChangeResponse.
                case 1115:
                    {
                        UnityEngine.Debug.Log("S2C_GSP_FORMATION_CHANGE");
                        lanmetia.GSPFormationChangeResponseProto gSPFormationChangeResponseProto = Client.Instance.DeserializeMsg<lanmetia.GSPFormationChangeResponseProto>(current);
                        NetReceiverHandler.instance.HandleGSPFormationChange(ClientClass.S2C_BuildGrandSecretFormationChangeResponse(gSPFormationChangeResponseProto));
                        break;
                    }
                // AutoUpGreateSPResponseProto is converted before the call.
                case 1116:
                    {
                        UnityEngine.Debug.Log("S2C_GSP_AUTOUP");
                        lanmetia.AutoUpGreateSPResponseProto autoUpGreateSPResponseProto = Client.Instance.DeserializeMsg<lanmetia.AutoUpGreateSPResponseProto>(current);
                        NetReceiverHandler.instance.HandleGSPAutoUp(ClientClass.S2C_BuildGSPAutoUpResponse(autoUpGreateSPResponseProto));
                        break;
                    }
                // MysteryStoneInfoProto is converted by S2C_Build_MysteryStoneInfo. Type 909
                // carries a different stone value in another proto.
                case 1120:
                    {
                        UnityEngine.Debug.Log("S2C_MYSTERYSTONE_CHANGE");
                        lanmetia.MysteryStoneInfoProto mysteryStoneInfoProto = Client.Instance.DeserializeMsg<lanmetia.MysteryStoneInfoProto>(current);
                        NetReceiverHandler.instance.HandleMysterStoneNumChange(ClientClass.S2C_Build_MysteryStoneInfo(mysteryStoneInfoProto));
                        break;
                    }
                // The one-key apart response is converted before the call.
                case 1121:
                    {
                        UnityEngine.Debug.Log("S2C_ONKEY_APRAT");
                        lanmetia.oneKeyApartResponseProto oneKeyApartResponseProto = Client.Instance.DeserializeMsg<lanmetia.oneKeyApartResponseProto>(current);
                        NetReceiverHandler.instance.HandleMysteryStoneOneKeyApart(ClientClass.S2C_Build_MysteryStoneOneBtnApartResult(oneKeyApartResponseProto));
                        break;
                    }
                // WantedRefreshResponseProto is converted by S2C_Build_RefreshWanted.
                case 1125:
                    {
                        UnityEngine.Debug.Log("S2C_REFRESH_WANTEDLIST");
                        lanmetia.WantedRefreshResponseProto wantedRefreshResponseProto = Client.Instance.DeserializeMsg<lanmetia.WantedRefreshResponseProto>(current);
                        NetReceiverHandler.instance.Handle_RefreshWantedList(ClientClass.S2C_Build_RefreshWanted(wantedRefreshResponseProto));
                        break;
                    }
                // The battle begin response is converted before the call.
                case 1126:
                    {
                        UnityEngine.Debug.Log("S2C_BEGIN_WANTEDBOSS");
                        lanmetia.WantedBattleBeginResponseProto wantedBattleBeginResponseProto = Client.Instance.DeserializeMsg<lanmetia.WantedBattleBeginResponseProto>(current);
                        NetReceiverHandler.instance.Handle_BeginWantedBoss(ClientClass.S2C_Build_WantedBattleBegin(wantedBattleBeginResponseProto));
                        break;
                    }
                // The battle end response is converted by S2C_Build_WantedBattleEnd.
                case 1127:
                    {
                        UnityEngine.Debug.Log("S2C_END_WANTEDBOSS");
                        lanmetia.WantedBattleEndResponseProto wantedBattleEndResponseProto = Client.Instance.DeserializeMsg<lanmetia.WantedBattleEndResponseProto>(current);
                        NetReceiverHandler.instance.Handle_EndWantedBoss(ClientClass.S2C_Build_WantedBattleEnd(wantedBattleEndResponseProto));
                        break;
                    }
                // Only the result field of WantedBossShareResponseProto is forwarded.
                case 1128:
                    {
                        UnityEngine.Debug.Log("S2C_SHARE_WANTED");
                        lanmetia.WantedBossShareResponseProto wantedBossShareResponseProto = Client.Instance.DeserializeMsg<lanmetia.WantedBossShareResponseProto>(current);
                        NetReceiverHandler.instance.Handle_ShareWanted(wantedBossShareResponseProto.result);
                        break;
                    }
                // BossOperateResponseProto is converted by S2C_Build_BossOperate.
                case 1129:
                    {
                        UnityEngine.Debug.Log("S2C_BOSS_OPERATE");
                        lanmetia.BossOperateResponseProto bossOperateResponseProto = Client.Instance.DeserializeMsg<lanmetia.BossOperateResponseProto>(current);
                        NetReceiverHandler.instance.Handle_BossOpreate(ClientClass.S2C_Build_BossOperate(bossOperateResponseProto));
                        break;
                    }
                // BossInfoChangeProto is converted by S2C_Build_BossListChange.
                case 1130:
                    {
                        UnityEngine.Debug.Log("S2C_BOSSINFO_CHANGE");
                        lanmetia.BossInfoChangeProto bossInfoChangeProto = Client.Instance.DeserializeMsg<lanmetia.BossInfoChangeProto>(current);
                        NetReceiverHandler.instance.Handle_BossInfoChange(ClientClass.S2C_Build_BossListChange(bossInfoChangeProto));
                        break;
                    }
                // The damage reward is converted before the call.
                case 1131:
                    {
                        UnityEngine.Debug.Log("S2C_WANTED_DAMAGEREWARD");
                        lanmetia.WantedDamageRewardResponseProto wantedDamageRewardResponseProto = Client.Instance.DeserializeMsg<lanmetia.WantedDamageRewardResponseProto>(current);
                        NetReceiverHandler.instance.Handle_WantedDamageReward(ClientClass.S2C_Build_WantedDamageReward(wantedDamageRewardResponseProto));
                        break;
                    }
                // Only challengeTimes from WantedChallengeTimesProto reaches the handler.
                case 1132:
                    {
                        UnityEngine.Debug.Log("S2C_WANTED_CHALLENGETIMES");
                        lanmetia.WantedChallengeTimesProto wantedChallengeTimesProto = Client.Instance.DeserializeMsg<lanmetia.WantedChallengeTimesProto>(current);
                        NetReceiverHandler.instance.Handle_WantedChallengeTimes(wantedChallengeTimesProto.challengeTimes);
                        break;
                    }
                // Four refresh flags are passed by position (arena, secret, damage, death). If
                // their types match, the handler's parameter order must follow this order or the
                // flags land on the wrong shops.
                case 1140:
                    {
                        UnityEngine.Debug.Log("S2C_STORE_REFRESH_ALERT");
                        lanmetia.StoreRefreshAlertProto storeRefreshAlertProto = Client.Instance.DeserializeMsg<lanmetia.StoreRefreshAlertProto>(current);
                        NetReceiverHandler.instance.Handle_StoreRefreshAlert(storeRefreshAlertProto.refreshArenaShop, storeRefreshAlertProto.refreshSecretShop, storeRefreshAlertProto.refreshDamageShop, storeRefreshAlertProto.refreshDeathShop);
                        break;
                    }
                // ZeroOclockRefreshProto is converted by S2C_BuildZeroClockRefresh.
                case 1141:
                    {
                        UnityEngine.Debug.Log("S2C_ZERO_OCLOCK_REFRESH");
                        lanmetia.ZeroOclockRefreshProto zeroOclockRefreshProto = Client.Instance.DeserializeMsg<lanmetia.ZeroOclockRefreshProto>(current);
                        NetReceiverHandler.instance.Handle_Zero0ClockRefresh(ClientClass.S2C_BuildZeroClockRefresh(zeroOclockRefreshProto));
                        break;
                    }
                // Types 1142 to 1147 come in pairs: even values carry a claim response and odd
                // values the show info. Each has its own proto and builder.
                case 1142:
                    {
                        UnityEngine.Debug.Log("S2C_WEEKLYGIFT");
                        lanmetia.WeeklyGiftResponseProto weeklyGiftResponseProto = Client.Instance.DeserializeMsg<lanmetia.WeeklyGiftResponseProto>(current);
                        NetReceiverHandler.instance.HandleWeeklyGiftClaimRewardResponse(ClientClass.S2C_BuildWeeklyGiftResponse(weeklyGiftResponseProto));
                        break;
                    }
                // WeeklyGiftProto is converted by S2C_Build_WeeklyGift for the info handler.
                case 1143:
                    {
                        UnityEngine.Debug.Log("S2C_WEEKLYGIFT_SHOW");
                        lanmetia.WeeklyGiftProto weeklyGiftProto = Client.Instance.DeserializeMsg<lanmetia.WeeklyGiftProto>(current);
                        NetReceiverHandler.instance.HandleWeeklyGiftInfo(ClientClass.S2C_Build_WeeklyGift(weeklyGiftProto));
                        break;
                    }
                // The claim response is converted by S2C_BuildDailyGiftResponse; the handler name
                // is used as written.
                case 1144:
                    {
                        UnityEngine.Debug.Log("S2C_DAILYGIFT");
                        lanmetia.DailyGiftResponseProto dailyGiftResponseProto = Client.Instance.DeserializeMsg<lanmetia.DailyGiftResponseProto>(current);
                        NetReceiverHandler.instance.HanldeDailyGiftClaimRewardResponse(ClientClass.S2C_BuildDailyGiftResponse(dailyGiftResponseProto));
                        break;
                    }
                // DailyGiftProto is converted by S2C_BuildDailyGift.
                case 1145:
                    {
                        UnityEngine.Debug.Log("S2C_DAILYGIFT_SHOW");
                        lanmetia.DailyGiftProto dailyGiftProto = Client.Instance.DeserializeMsg<lanmetia.DailyGiftProto>(current);
                        NetReceiverHandler.instance.HandleDailyGiftInfo(ClientClass.S2C_BuildDailyGift(dailyGiftProto));
                        break;
                    }
                // OnceGiftResponseProto is converted before the claim handler runs.
                case 1146:
                    {
                        UnityEngine.Debug.Log("S2C_ONCEGIFT");
                        lanmetia.OnceGiftResponseProto onceGiftResponseProto = Client.Instance.DeserializeMsg<lanmetia.OnceGiftResponseProto>(current);
                        NetReceiverHandler.instance.HandleOnceGiftClaimRewardResponse(ClientClass.S2C_BuildOnceGiftResponse(onceGiftResponseProto));
                        break;
                    }
                // OnceGiftProto is converted by S2C_BuildOnceGift.
                case 1147:
                    {
                        UnityEngine.Debug.Log("S2C_ONCEGIFT_SHOW");
                        lanmetia.OnceGiftProto onceGiftProto = Client.Instance.DeserializeMsg<lanmetia.OnceGiftProto>(current);
                        NetReceiverHandler.instance.HandleOnceGiftInfo(ClientClass.S2C_BuildOnceGift(onceGiftProto));
                        break;
                    }
                // The guild boss begin response is converted by S2C_BuildGuildBossBegin.
                case 1150:
                    {
                        UnityEngine.Debug.Log("S2C_GUILDBOSS_BEGIN");
                        lanmetia.GuildBossBeginBattleResponseProto guildBossBeginBattleResponseProto = Client.Instance.DeserializeMsg<lanmetia.GuildBossBeginBattleResponseProto>(current);
                        NetReceiverHandler.instance.HandleGuildBossBegin(ClientClass.S2C_BuildGuildBossBegin(guildBossBeginBattleResponseProto));
                        break;
                    }
                // The end response is converted by S2C_BuildGuildBossEnd.
                case 1151:
                    {
                        UnityEngine.Debug.Log("S2C_GUILDBOSS_END");
                        lanmetia.GuildBossEndBattleResponseProto guildBossEndBattleResponseProto = Client.Instance.DeserializeMsg<lanmetia.GuildBossEndBattleResponseProto>(current);
                        NetReceiverHandler.instance.HandleGuildBossEnd(ClientClass.S2C_BuildGuildBossEnd(guildBossEndBattleResponseProto));
                        break;
                    }
                // GuildBossRewardShowProto is converted before the call.
                case 1152:
                    {
                        UnityEngine.Debug.Log("S2C_GUILDBOSS_REWARDINFO");
                        lanmetia.GuildBossRewardShowProto guildBossRewardShowProto = Client.Instance.DeserializeMsg<lanmetia.GuildBossRewardShowProto>(current);
                        NetReceiverHandler.instance.HandleGuildBossRewardInfo(ClientClass.S2C_BuildGuildBossRewardInfo(guildBossRewardShowProto));
                        break;
                    }
                // WeaponEnchantRefreshProto is converted by S2C_BuildWeaponEnchantRefresh.
                case 1153:
                    {
                        UnityEngine.Debug.Log("S2C_WEAPONENCHANT_REFRESH");
                        lanmetia.WeaponEnchantRefreshProto weaponEnchantRefreshProto = Client.Instance.DeserializeMsg<lanmetia.WeaponEnchantRefreshProto>(current);
                        NetReceiverHandler.instance.HandleWeaponEnchantRefresh(ClientClass.S2C_BuildWeaponEnchantRefresh(weaponEnchantRefreshProto));
                        break;
                    }
                // WeaponEnchantChangeProto is converted and passed to
                // HandleWeaponEnchantTempChange.
                case 1154:
                    {
                        UnityEngine.Debug.Log("S2C_WEAPONENCHANT_CHANGE");
                        lanmetia.WeaponEnchantChangeProto weaponEnchantChangeProto = Client.Instance.DeserializeMsg<lanmetia.WeaponEnchantChangeProto>(current);
                        NetReceiverHandler.instance.HandleWeaponEnchantTempChange(ClientClass.S2C_BuildWeaponEnchantChange(weaponEnchantChangeProto));
                        break;
                    }
                // The refresh-all proto is converted by S2C_BuildWeaponEnchantRefreshAll.
                case 1155:
                    {
                        UnityEngine.Debug.Log("S2C_WEAPONENCHANT_ALLREFRESH");
                        lanmetia.WeaponEnchantAllRefreshProto weaponEnchantAllRefreshProto = Client.Instance.DeserializeMsg<lanmetia.WeaponEnchantAllRefreshProto>(current);
                        NetReceiverHandler.instance.HandleWeaponEnchantAllRefresh(ClientClass.S2C_BuildWeaponEnchantRefreshAll(weaponEnchantAllRefreshProto));
                        break;
                    }
                // Second level, reached only when the first switch matched nothing. It covers
                // 500–554, 601–650, 666 and 2080–2127. The break after this nested switch leaves
                // the outer switch, so control always ends at Handle_SERVER_MSG.
                default:
                    switch (type2)
                    {
                        // Reuses RankListProto and S2C_Build_RankList from type 311 for the season
                        // handler.
                        case 601:
                            {
                                UnityEngine.Debug.Log("S2C_SEASON_RANK_LIST");
                                lanmetia.RankListProto seasonRankListProto = Client.Instance.DeserializeMsg<lanmetia.RankListProto>(current);
                                NetReceiverHandler.instance.Handle_SEASON_RANK_LIST(ClientClass.S2C_Build_RankList(seasonRankListProto));
                                break;
                            }
                        // Logs with LogError and a NotImplemented tag, but still deserializes and
                        // calls the handler with the int value.
                        case 607:
                            {
                                UnityEngine.Debug.LogError("S2C_UNION_KICK_MEMBER_INFORM NotImplemented");
                                lanmetia.IntValueProto kickInformProto = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                                NetReceiverHandler.instance.HandleUnionKickMemberInform(kickInformProto.value);
                                break;
                            }
                        // Only the member field is converted, by S2C_BuildUnionMember; action is
                        // passed raw as the second argument.
                        case 608:
                            {
                                UnityEngine.Debug.Log("S2C_UNION_APPLY_REQUEST");
                                lanmetia.UnionApplyRequestProto unionApplyRequestProto = Client.Instance.DeserializeMsg<lanmetia.UnionApplyRequestProto>(current);
                                NetReceiverHandler.instance.HandleUnionApplyRequest(ClientClass.S2C_BuildUnionMember(unionApplyRequestProto.member), unionApplyRequestProto.action);
                                break;
                            }
                        // Acts directly on GameData instead of calling a handler, and reads no
                        // payload. Example: bossChallengeTimes 3 with both claimed flags true
                        // becomes 0, false, false. GameData.Instance and playerInfo are
                        // dereferenced with no check, so a null in either throws and ends the
                        // drain.
                        case 609:
                            UnityEngine.Debug.LogError("S2C_UNION_INFO_RESET bossChallengeTimes bossBoxClaimed bossUnionGoldClaimed");
                            // Only unionInfo is tested. A player without union info is left
                            // untouched, and the message still reaches Handle_SERVER_MSG.
                            if (GameData.Instance.playerInfo.unionInfo != null)
                            {
                                GameData.Instance.playerInfo.unionInfo.bossChallengeTimes = 0;
                                GameData.Instance.playerInfo.unionInfo.bossBoxClaimed = false;
                                GameData.Instance.playerInfo.unionInfo.bossUnionGoldClaimed = false;
                            }
                            break;
                        // id, type and action are passed by position with no builder.
                        case 610:
                            {
                                UnityEngine.Debug.Log("S2C_UNION_MEMBER_CHANGE");
                                lanmetia.UnionMemberChangeProto unionMemberChangeProto = Client.Instance.DeserializeMsg<lanmetia.UnionMemberChangeProto>(current);
                                NetReceiverHandler.instance.HandleUnionMemberChange(unionMemberChangeProto.id, unionMemberChangeProto.type, unionMemberChangeProto.action);
                                break;
                            }
                        // UnionCreateResponseProto is converted by S2C_BuildUnionCreateResponse.
                        case 611:
                            {
                                UnityEngine.Debug.Log("S2C_UNION_CREATE");
                                lanmetia.UnionCreateResponseProto unionCreateResponseProto = Client.Instance.DeserializeMsg<lanmetia.UnionCreateResponseProto>(current);
                                NetReceiverHandler.instance.HandleUnionCreateResponse(ClientClass.S2C_BuildUnionCreateResponse(unionCreateResponseProto));
                                break;
                            }
                        // The search response is converted before the call.
                        case 612:
                            {
                                UnityEngine.Debug.Log("S2C_UNION_SEARCH");
                                lanmetia.UnionSearchResponseProto unionSearchResponseProto = Client.Instance.DeserializeMsg<lanmetia.UnionSearchResponseProto>(current);
                                NetReceiverHandler.instance.HandleUnionSearchResponse(ClientClass.S2C_BuildUnionSearchResponse(unionSearchResponseProto));
                                break;
                            }
                        // The apply response is converted by S2C_BuildUnionApplyResponse.
                        case 613:
                            {
                                UnityEngine.Debug.Log("S2C_UNION_APPLY");
                                lanmetia.UnionApplyResponseProto unionApplyResponseProto = Client.Instance.DeserializeMsg<lanmetia.UnionApplyResponseProto>(current);
                                NetReceiverHandler.instance.HandleUnionApply(ClientClass.S2C_BuildUnionApplyResponse(unionApplyResponseProto));
                                break;
                            }
                        // Same proto and builder as type 634. The trailing false separates this
                        // path from 634, which passes true to the same handler.
                        case 614:
                            {
                                UnityEngine.Debug.Log("S2C_UNION_APPLY_PROCESS");
                                lanmetia.UnionApplyProcessResponseProto unionApplyProcessResponseProto = Client.Instance.DeserializeMsg<lanmetia.UnionApplyProcessResponseProto>(current);
                                NetReceiverHandler.instance.HandleUnionApplyProcess(ClientClass.S2C_BuildUnionApplyProcessResponse(unionApplyProcessResponseProto), false);
                                break;
                            }
                        // IntIntProto values go by position to the kick handler. Type 607 uses a
                        // single int for a kick notice instead.
                        case 615:
                            {
                                UnityEngine.Debug.Log("S2C_UNION_KICK_MEMBER");
                                lanmetia.IntIntProto kickMemberProto = Client.Instance.DeserializeMsg<lanmetia.IntIntProto>(current);
                                NetReceiverHandler.instance.HandleUnionKickMember(kickMemberProto.intValue1, kickMemberProto.intValue2);
                                break;
                            }
                        // One int forwarded to the retire handler.
                        case 616:
                            {
                                UnityEngine.Debug.Log("S2C_UNION_RETIRE");
                                lanmetia.IntValueProto retireProto = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                                NetReceiverHandler.instance.HandleUnionRetire(retireProto.value);
                                break;
                            }
                        // The donate response is converted by S2C_BuildUnionDonateResponse.
                        case 617:
                            {
                                UnityEngine.Debug.Log("S2C_UNION_DONATE");
                                lanmetia.UnionDonateResponseProto unionDonateResponseProto = Client.Instance.DeserializeMsg<lanmetia.UnionDonateResponseProto>(current);
                                NetReceiverHandler.instance.HandleUnionDonateResponse(ClientClass.S2C_BuildUnionDonateResponse(unionDonateResponseProto));
                                break;
                            }
                        // The donate reward response is converted before the call.
                        case 618:
                            {
                                UnityEngine.Debug.Log("S2C_UNION_DONATE_GETREWARD");
                                lanmetia.UnionDonateRewardResponseProto unionDonateRewardResponseProto = Client.Instance.DeserializeMsg<lanmetia.UnionDonateRewardResponseProto>(current);
                                NetReceiverHandler.instance.HandleUnionDonateGetRewardResponse(ClientClass.S2C_BuildUnionDonateGetRewardResponse(unionDonateRewardResponseProto));
                                break;
                            }
                        // The donate info response is converted by
                        // S2C_BuildUnionDonateInfoResponse.
                        case 619:
                            {
                                UnityEngine.Debug.Log("S2C_UNION_DONATE_INFO");
                                lanmetia.UnionDonateInfoResponseProto unionDonateInfoResponseProto = Client.Instance.DeserializeMsg<lanmetia.UnionDonateInfoResponseProto>(current);
                                NetReceiverHandler.instance.HandleUnionDonateGetInfo(ClientClass.S2C_BuildUnionDonateInfoResponse(unionDonateInfoResponseProto));
                                break;
                            }
                        // GuildBossListProto is converted by S2C_BuildUnionBossListResponse.
                        case 620:
                            {
                                UnityEngine.Debug.Log("S2C_UNION_BOSS_INFO");
                                lanmetia.GuildBossListProto guildBossListProto = Client.Instance.DeserializeMsg<lanmetia.GuildBossListProto>(current);
                                NetReceiverHandler.instance.HandleUnionBossGetInfo(ClientClass.S2C_BuildUnionBossListResponse(guildBossListProto));
                                break;
                            }
                        // The set-target response is converted before the call.
                        case 621:
                            {
                                UnityEngine.Debug.Log("S2C_UNION_BOSS_SET_TARGET");
                                lanmetia.GuildBossSetTargetResponseProto guildBossSetTargetResponseProto = Client.Instance.DeserializeMsg<lanmetia.GuildBossSetTargetResponseProto>(current);
                                NetReceiverHandler.instance.HandleUnionBossSetTarget(ClientClass.S2C_BuildUnionBossSetTargetResponse(guildBossSetTargetResponseProto));
                                break;
                            }
                        // The reward response is converted by S2C_BuildGuildBossGetRewardResponse.
                        case 623:
                            {
                                UnityEngine.Debug.Log("S2C_UNION_BOSS_GETREWARD");
                                lanmetia.GuildBossGetRewardResponseProto guildBossGetRewardResponseProto = Client.Instance.DeserializeMsg<lanmetia.GuildBossGetRewardResponseProto>(current);
                                NetReceiverHandler.instance.HandleGuildBossGetReward(ClientClass.S2C_BuildGuildBossGetRewardResponse(guildBossGetRewardResponseProto));
                                break;
                            }
                        // UnionMemberQuitResponseProto is converted before the call.
                        case 624:
                            {
                                UnityEngine.Debug.Log("S2C_UNION_MEMBER_QUIT");
                                lanmetia.UnionMemberQuitResponseProto unionMemberQuitResponseProto = Client.Instance.DeserializeMsg<lanmetia.UnionMemberQuitResponseProto>(current);
                                NetReceiverHandler.instance.HandleUnionQuit(ClientClass.S2C_BuildUnionMemberQuitResponse(unionMemberQuitResponseProto));
                                break;
                            }
                        // The appointment response is converted by S2C_BuildViceChairmenResponse.
                        case 625:
                            {
                                UnityEngine.Debug.Log("S2C_UNION_APOINT_VICECHAIREMEN");
                                lanmetia.UnionViceChairmenResponseProto unionViceChairmenResponseProto = Client.Instance.DeserializeMsg<lanmetia.UnionViceChairmenResponseProto>(current);
                                NetReceiverHandler.instance.HandleUnionVicePresidentChange(ClientClass.S2C_BuildViceChairmenResponse(unionViceChairmenResponseProto));
                                break;
                            }
                        // result and chairman are passed by position with no builder.
                        case 626:
                            {
                                UnityEngine.Debug.Log("S2C_UNION_IMPEACH_CHAIREMEN");
                                lanmetia.UnionImpeachResponseProto unionImpeachResponseProto = Client.Instance.DeserializeMsg<lanmetia.UnionImpeachResponseProto>(current);
                                NetReceiverHandler.instance.HandleUnionImpeach(unionImpeachResponseProto.result, unionImpeachResponseProto.chairman);
                                break;
                            }
                        // result, memberId and chairman are passed by position.
                        case 628:
                            {
                                UnityEngine.Debug.Log("S2C_UNION_CHAIREMEN_DEMISE");
                                lanmetia.UnionChairmanDemiseResponseProto unionChairmanDemiseResponseProto = Client.Instance.DeserializeMsg<lanmetia.UnionChairmanDemiseResponseProto>(current);
                                NetReceiverHandler.instance.HandleUnionChairmanDemise(unionChairmanDemiseResponseProto.result, unionChairmanDemiseResponseProto.memberId, unionChairmanDemiseResponseProto.chairman);
                                break;
                            }
                        // UnionInfoResponseProto is converted by S2C_BuildUnionInfoChangeResponse.
                        case 629:
                            {
                                UnityEngine.Debug.Log("S2C_UNION_INFO_CHANGE");
                                lanmetia.UnionInfoResponseProto unionInfoResponseProto = Client.Instance.DeserializeMsg<lanmetia.UnionInfoResponseProto>(current);
                                NetReceiverHandler.instance.HandleUnionInfoChange(ClientClass.S2C_BuildUnionInfoChangeResponse(unionInfoResponseProto));
                                break;
                            }
                        // The list response is converted before the call.
                        case 630:
                            {
                                UnityEngine.Debug.Log("S2C_UNION_LIST");
                                lanmetia.UnionListResponseProto unionListResponseProto = Client.Instance.DeserializeMsg<lanmetia.UnionListResponseProto>(current);
                                NetReceiverHandler.instance.HandleUnionList(ClientClass.S2C_BuildUnionListResponse(unionListResponseProto));
                                break;
                            }
                        // The detail response is converted by S2C_BuildUnionDetailResponse.
                        case 631:
                            {
                                UnityEngine.Debug.Log("S2C_UNION_DETAIL");
                                lanmetia.UnionDetailResponseProto unionDetailResponseProto = Client.Instance.DeserializeMsg<lanmetia.UnionDetailResponseProto>(current);
                                NetReceiverHandler.instance.HandleUnionDetail(ClientClass.S2C_BuildUnionDetailResponse(unionDetailResponseProto));
                                break;
                            }
                        // UnionMessageResponseProto is converted by S2C_BuildUnionMessageResponse.
                        case 632:
                            {
                                UnityEngine.Debug.Log("S2C_UNION_LOG");
                                lanmetia.UnionMessageResponseProto unionMessageResponseProto = Client.Instance.DeserializeMsg<lanmetia.UnionMessageResponseProto>(current);
                                NetReceiverHandler.instance.HandleUnionMessage(ClientClass.S2C_BuildUnionMessageResponse(unionMessageResponseProto));
                                break;
                            }
                        // UnionExpChangeProto is converted before the call.
                        case 633:
                            {
                                UnityEngine.Debug.Log("S2C_UNION_EXP_CHANGE");
                                lanmetia.UnionExpChangeProto unionExpChangeProto = Client.Instance.DeserializeMsg<lanmetia.UnionExpChangeProto>(current);
                                NetReceiverHandler.instance.HandleUnionExpChange(ClientClass.S2C_BuildUnionExpChange(unionExpChangeProto));
                                break;
                            }
                        // Same path as type 614 but passes true, so the handler can tell this
                        // chairman-side processing from the member-side one.
                        case 634:
                            {
                                UnityEngine.Debug.Log("S2C_UNION_APPLY_PROCESS_CHAIRMAN");
                                lanmetia.UnionApplyProcessResponseProto chairmanApplyProcessResponseProto = Client.Instance.DeserializeMsg<lanmetia.UnionApplyProcessResponseProto>(current);
                                NetReceiverHandler.instance.HandleUnionApplyProcess(ClientClass.S2C_BuildUnionApplyProcessResponse(chairmanApplyProcessResponseProto), true);
                                break;
                            }
                        // Reuses the stage boss info proto and builder from type 146, with the
                        // DMode handler.
                        case 646:
                            {
                                UnityEngine.Debug.Log("S2C_HARDSTAGE_BOSS_INFO");
                                lanmetia.StageBossBattleInfoProto hardStageBossInfoProto = Client.Instance.DeserializeMsg<lanmetia.StageBossBattleInfoProto>(current);
                                NetReceiverHandler.instance.Handle_DMode_StageBossInfo(ClientClass.S2C_Build_StageBossInfo(hardStageBossInfoProto));
                                break;
                            }
                        // Reuses the result proto and builder from type 147.
                        case 647:
                            {
                                UnityEngine.Debug.Log("S2C_HARDSTAGE_BOSS_RESULT");
                                lanmetia.StageBossBattleResultProto hardStageBossResultProto = Client.Instance.DeserializeMsg<lanmetia.StageBossBattleResultProto>(current);
                                NetReceiverHandler.instance.Handle_DMode_StageBossResult(ClientClass.S2C_Build_StageBossBattleResult(hardStageBossResultProto));
                                break;
                            }
                        // Reuses the clear proto and builder from type 148.
                        case 648:
                            {
                                UnityEngine.Debug.Log("S2C_HARDSTAGE_BOSS_CLEAR");
                                lanmetia.StageBossClearResultProto hardStageBossClearProto = Client.Instance.DeserializeMsg<lanmetia.StageBossClearResultProto>(current);
                                NetReceiverHandler.instance.Handle_DMode_StageBossClearResult(ClientClass.S2C_Build_StageBossClearResult(hardStageBossClearProto));
                                break;
                            }
                        // BuyBossTimesResponseProto and S2C_BuildBuyStageBossResponse are shared
                        // with type 957, which calls a different handler.
                        case 649:
                            {
                                UnityEngine.Debug.Log("S2C_BUY_HARDSTAGEBOSS_TIMES");
                                lanmetia.BuyBossTimesResponseProto buyHardBossTimesResponseProto = Client.Instance.DeserializeMsg<lanmetia.BuyBossTimesResponseProto>(current);
                                NetReceiverHandler.instance.HandleBuyHardStageBossTimesResponse(ClientClass.S2C_BuildBuyStageBossResponse(buyHardBossTimesResponseProto));
                                break;
                            }
                        // No payload; the handler takes no arguments.
                        case 650:
                            UnityEngine.Debug.Log("S2C_HARDSTAGEBOSS_TIMES_RESET");
                            NetReceiverHandler.instance.HandleHardStageBossTimesReset();
                            break;
                        // Deserializes before logging so the log line can include the server text.
                        // If value is null, C# concatenation treats it as empty and the log shows
                        // only the prefix; the handler still receives null.
                        case 666:
                            {
                                lanmetia.StringValueProto errorStringProto = Client.Instance.DeserializeMsg<lanmetia.StringValueProto>(current);
                                UnityEngine.Debug.Log("S2C_Error_String msg = " + errorStringProto.value);
                                NetReceiverHandler.instance.HandleErrorString(errorStringProto.value);
                                break;
                            }
                        // A single string goes to the order-create handler.
                        case 500:
                            {
                                UnityEngine.Debug.Log("S2C_ORDER_CREATE");
                                lanmetia.StringValueProto stringValueProto3 = Client.Instance.DeserializeMsg<lanmetia.StringValueProto>(current);
                                NetReceiverHandler.instance.Handle_ORDER_CREATE(stringValueProto3.value);
                                break;
                            }
                        // Deserialized first so the int can appear in the log. Example: a value of
                        // 2 logs S2C_RECEIPT_VALIDATING msg = 2.
                        case 505:
                            {
                                lanmetia.IntValueProto intValueProto3 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                                UnityEngine.Debug.Log("S2C_RECEIPT_VALIDATING msg = " + intValueProto3.value);
                                NetReceiverHandler.instance.Handle_RECEIPT_VALIDATING(intValueProto3.value);
                                break;
                            }
                        // A single string goes to the finish-purchase handler.
                        case 506:
                            {
                                UnityEngine.Debug.Log("S2C_FINISH_PURCHASE");
                                lanmetia.StringValueProto stringValueProto = Client.Instance.DeserializeMsg<lanmetia.StringValueProto>(current);
                                NetReceiverHandler.instance.Handle_FINISH_PURCHASE(stringValueProto.value);
                                break;
                            }
                        // VitalityProto is converted by S2C_Build_VitalityInfo.
                        case 510:
                            {
                                UnityEngine.Debug.Log("S2C_VITALITY_GET_INFO");
                                lanmetia.VitalityProto vitalityProto = Client.Instance.DeserializeMsg<lanmetia.VitalityProto>(current);
                                NetReceiverHandler.instance.Handle_VITALITY_INFO(ClientClass.S2C_Build_VitalityInfo(vitalityProto));
                                break;
                            }
                        // VitalityGetRewardProto is converted before the call.
                        case 511:
                            {
                                UnityEngine.Debug.Log("S2C_VITALITY_GET_REWARD");
                                lanmetia.VitalityGetRewardProto vitalityGetRewardProto = Client.Instance.DeserializeMsg<lanmetia.VitalityGetRewardProto>(current);
                                NetReceiverHandler.instance.Handle_VITALITY_REWARD(ClientClass.S2C_Build_VitalityGetReward(vitalityGetRewardProto));
                                break;
                            }
                        // One int forwarded as the alert count.
                        case 512:
                            {
                                UnityEngine.Debug.Log("S2C_VITALITY_ALERT_NUM");
                                lanmetia.IntValueProto intValueProto9 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                                NetReceiverHandler.instance.Handle_VITALITY_ALERT_NUM(intValueProto9.value);
                                break;
                            }
                        // VitalityChangeProto is converted by S2C_Build_VitalityChange.
                        case 513:
                            {
                                UnityEngine.Debug.Log("S2C_VITALITY_REACH");
                                lanmetia.VitalityChangeProto vitalityChangeProto = Client.Instance.DeserializeMsg<lanmetia.VitalityChangeProto>(current);
                                NetReceiverHandler.instance.Handle_VITALITY_CHANGE(ClientClass.S2C_Build_VitalityChange(vitalityChangeProto));
                                break;
                            }
                        // day, finishDay and rewardDay are passed by position.
                        case 516:
                            {
                                UnityEngine.Debug.Log("S2C_SEVENDAYSTARGET_DAY");
                                lanmetia.SevenDaysTargetDayProto sevenDaysTargetDayProto = Client.Instance.DeserializeMsg<lanmetia.SevenDaysTargetDayProto>(current);
                                NetReceiverHandler.instance.Handle_SevenDayTarget_Day(sevenDaysTargetDayProto.day, sevenDaysTargetDayProto.finishDay, sevenDaysTargetDayProto.rewardDay);
                                break;
                            }
                        // The store info is converted by S2C_Build_SevenDaysStoreInfo.
                        case 517:
                            {
                                UnityEngine.Debug.Log("S2C_SEVENDAYSSTORE_GET_INFO");
                                lanmetia.SevenDaysStoreInfoProto sevenDaysStoreInfoProto = Client.Instance.DeserializeMsg<lanmetia.SevenDaysStoreInfoProto>(current);
                                NetReceiverHandler.instance.Handle_SevenDaysStoreGetInfo(ClientClass.S2C_Build_SevenDaysStoreInfo(sevenDaysStoreInfoProto));
                                break;
                            }
                        // The buy result is converted by S2C_BuildSevenDaysStoreBuyResult.
                        case 518:
                            {
                                UnityEngine.Debug.Log("S2C_SEVENDAYSSTORE_BUY");
                                lanmetia.SevenDaysStoreBuyResultProto sevenDaysStoreBuyResultProto = Client.Instance.DeserializeMsg<lanmetia.SevenDaysStoreBuyResultProto>(current);
                                NetReceiverHandler.instance.Handle_SevenDaysStoreBuy(ClientClass.S2C_BuildSevenDaysStoreBuyResult(sevenDaysStoreBuyResultProto));
                                break;
                            }
                        // The count change is converted before the call.
                        case 519:
                            {
                                UnityEngine.Debug.Log("S2C_SEVENDAYSSTORE_ITEMNUM");
                                lanmetia.SevenDaysStoreNumChangeProto sevenDaysStoreNumChangeProto = Client.Instance.DeserializeMsg<lanmetia.SevenDaysStoreNumChangeProto>(current);
                                NetReceiverHandler.instance.Handle_SevenDaysStoreItemNum(ClientClass.S2C_BuildSevenDaysStoreNumChange(sevenDaysStoreNumChangeProto));
                                break;
                            }
                        // AchievementProto is converted by S2C_Build_AchievementInfo.
                        case 520:
                            {
                                UnityEngine.Debug.Log("S2C_ACHIEVEMENT_GET_INFO");
                                lanmetia.AchievementProto achievementProto = Client.Instance.DeserializeMsg<lanmetia.AchievementProto>(current);
                                NetReceiverHandler.instance.Handle_Achievement_Info(ClientClass.S2C_Build_AchievementInfo(achievementProto));
                                break;
                            }
                        // Listed before 521 and 522, but matching is by value.
                        // AchievementReachProto is converted before the call.
                        case 523:
                            {
                                UnityEngine.Debug.Log("S2C_ACHIEVEMENT_REACH");
                                lanmetia.AchievementReachProto achievementReachProto = Client.Instance.DeserializeMsg<lanmetia.AchievementReachProto>(current);
                                NetReceiverHandler.instance.Handle_Achievement_Reach(ClientClass.S2C_Build_AchievementReach(achievementReachProto));
                                break;
                            }
                        // The builder is named S2C_AchiementGetRewardResult, without Build; it is
                        // used as written.
                        case 521:
                            {
                                UnityEngine.Debug.Log("S2C_ACHIEVEMENT_GET_REWARD");
                                lanmetia.AchievementGetRewardProto achievementGetRewardProto = Client.Instance.DeserializeMsg<lanmetia.AchievementGetRewardProto>(current);
                                NetReceiverHandler.instance.Handle_Achievement_Get_Reward(ClientClass.S2C_AchiementGetRewardResult(achievementGetRewardProto));
                                break;
                            }
                        // LongValueProto supplies a long, like type 371.
                        case 524:
                            {
                                UnityEngine.Debug.Log("S2C_ACHIEVEMENT_POWER_CHANGE");
                                lanmetia.LongValueProto longValueProto = Client.Instance.DeserializeMsg<lanmetia.LongValueProto>(current);
                                NetReceiverHandler.instance.Handle_Achievement_Power_Change(longValueProto.value);
                                break;
                            }
                        // SevenDaysInfoProto is converted by S2C_Build_SevenDaysTargetInfo.
                        case 526:
                            {
                                UnityEngine.Debug.Log("S2C_SEVENDAYSTARGET_GET_INFO");
                                lanmetia.SevenDaysInfoProto sevenDaysInfoProto = Client.Instance.DeserializeMsg<lanmetia.SevenDaysInfoProto>(current);
                                NetReceiverHandler.instance.Handle_SevenDaysTarget_GetInfo(ClientClass.S2C_Build_SevenDaysTargetInfo(sevenDaysInfoProto));
                                break;
                            }
                        // The reward proto is converted before the call.
                        case 527:
                            {
                                UnityEngine.Debug.Log("S2C_SEVENDAYSTARGET_GET_REWARD");
                                lanmetia.SevenDaysGetRewardProto sevenDaysGetRewardProto = Client.Instance.DeserializeMsg<lanmetia.SevenDaysGetRewardProto>(current);
                                NetReceiverHandler.instance.Handle_SevenDaysTarget_GetReward(ClientClass.S2C_Build_SevenDaysGetReward(sevenDaysGetRewardProto));
                                break;
                            }
                        // SevenDaysReachProto is converted by S2C_Build_SevenDaysReachInfo.
                        case 528:
                            {
                                UnityEngine.Debug.Log("S2C_SEVENDAYSTARGET_REACH");
                                lanmetia.SevenDaysReachProto sevenDaysReachProto = Client.Instance.DeserializeMsg<lanmetia.SevenDaysReachProto>(current);
                                NetReceiverHandler.instance.Handle_SevenDaysTarget_Reach(ClientClass.S2C_Build_SevenDaysReachInfo(sevenDaysReachProto));
                                break;
                            }
                        // One int forwarded as the alert count.
                        case 529:
                            {
                                UnityEngine.Debug.Log("S2C_SEVENDAYS_ALERT_NUM");
                                lanmetia.IntValueProto intValueProto20 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                                NetReceiverHandler.instance.Handle_SevenDaysTarget_AlertNum(intValueProto20.value);
                                break;
                            }
                        // Listed after 529, but matching is by value. One int forwarded.
                        case 522:
                            {
                                UnityEngine.Debug.Log("S2C_ACHIEVEMENT_ALERT_NUM");
                                lanmetia.IntValueProto intValueProto10 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                                NetReceiverHandler.instance.Handle_Achievement_Alert_Num(intValueProto10.value);
                                break;
                            }
                        // Types 530–549 share a pattern: each has its own proto and builder and
                        // reports to a Handle_TLA_ or activity handler. This case converts
                        // ActivityExchangeProto.
                        case 530:
                            {
                                UnityEngine.Debug.Log("S2C_ACTIVITY_EXCHANGE_INFO");
                                lanmetia.ActivityExchangeProto activityExchangeProto = Client.Instance.DeserializeMsg<lanmetia.ActivityExchangeProto>(current);
                                NetReceiverHandler.instance.Handle_TLA_Exchange_Info(ClientClass.S2C_Build_ActivityExchangeInfo(activityExchangeProto));
                                break;
                            }
                        // ActivityRechargeProto is converted by S2C_Build_ActivityRechargeInfo.
                        case 531:
                            {
                                UnityEngine.Debug.Log("S2C_ACTIVITY_RECHARGE_INFO");
                                lanmetia.ActivityRechargeProto activityRechargeProto = Client.Instance.DeserializeMsg<lanmetia.ActivityRechargeProto>(current);
                                NetReceiverHandler.instance.Handle_TLA_Recharge_Info(ClientClass.S2C_Build_ActivityRechargeInfo(activityRechargeProto));
                                break;
                            }
                        // ActivitySeckillProto is converted before the call.
                        case 532:
                            {
                                UnityEngine.Debug.Log("S2C_ACTIVITY_SECKILL_INFO");
                                lanmetia.ActivitySeckillProto activitySeckillProto = Client.Instance.DeserializeMsg<lanmetia.ActivitySeckillProto>(current);
                                NetReceiverHandler.instance.Handle_TLA_SecKill_Info(ClientClass.S2C_Build_ActivitySecKillInfo(activitySeckillProto));
                                break;
                            }
                        // ActivityUpgradeProto is converted by S2C_Build_ActivityUpgradeInfo.
                        case 540:
                            {
                                UnityEngine.Debug.Log("S2C_ACTIVITY_UPGRADE_INFO");
                                lanmetia.ActivityUpgradeProto activityUpgradeProto = Client.Instance.DeserializeMsg<lanmetia.ActivityUpgradeProto>(current);
                                NetReceiverHandler.instance.Handle_TLA_UpGrade_Info(ClientClass.S2C_Build_ActivityUpgradeInfo(activityUpgradeProto));
                                break;
                            }
                        // ActivitySpendProto is converted before the call.
                        case 538:
                            {
                                UnityEngine.Debug.Log("S2C_ACTIVITY_SPEND_INFO");
                                lanmetia.ActivitySpendProto activitySpendProto = Client.Instance.DeserializeMsg<lanmetia.ActivitySpendProto>(current);
                                NetReceiverHandler.instance.Handle_TLA_Spend_Info(ClientClass.S2C_Build_ActivitySpendInfo(activitySpendProto));
                                break;
                            }
                        // ActivityCubeProto is converted by S2C_Build_ActivityCubeInfo. Type 2160
                        // handles a separate NewCube proto.
                        case 544:
                            {
                                UnityEngine.Debug.Log("S2C_ACTIVITY_CUBE_INFO");
                                lanmetia.ActivityCubeProto activityCubeProto = Client.Instance.DeserializeMsg<lanmetia.ActivityCubeProto>(current);
                                NetReceiverHandler.instance.Handle_TLA_Cube_Info(ClientClass.S2C_Build_ActivityCubeInfo(activityCubeProto));
                                break;
                            }
                        // ActivityLoginProto is converted before the call.
                        case 539:
                            {
                                UnityEngine.Debug.Log("S2C_ACTIVITY_LOGIN_INFO");
                                lanmetia.ActivityLoginProto activityLoginProto = Client.Instance.DeserializeMsg<lanmetia.ActivityLoginProto>(current);
                                NetReceiverHandler.instance.Handle_TLA_Login_Info(ClientClass.S2C_Build_ActivityLoginInfo(activityLoginProto));
                                break;
                            }
                        // ActivityAltarProto is converted by S2C_Build_ActivityAltarInfo.
                        case 545:
                            {
                                UnityEngine.Debug.Log("S2C_ACTIVITY_ALTAR_INFO");
                                lanmetia.ActivityAltarProto activityAltarProto = Client.Instance.DeserializeMsg<lanmetia.ActivityAltarProto>(current);
                                NetReceiverHandler.instance.Handle_TLA_Altar_Info(ClientClass.S2C_Build_ActivityAltarInfo(activityAltarProto));
                                break;
                            }
                        // The cube response is converted by S2C_BuildActivityCubeResponse.
                        case 547:
                            {
                                UnityEngine.Debug.Log("S2C_ACTIVITY_CUBE");
                                lanmetia.ActivityCubeResponseProto activityCubeResponseProto = Client.Instance.DeserializeMsg<lanmetia.ActivityCubeResponseProto>(current);
                                NetReceiverHandler.instance.Handle_TLA_CUBE_TransformResponse(ClientClass.S2C_BuildActivityCubeResponse(activityCubeResponseProto));
                                break;
                            }
                        // EnterActivityProto is converted before the call.
                        case 548:
                            {
                                UnityEngine.Debug.Log("S2C_ENTER_ACTIVITY");
                                lanmetia.EnterActivityProto enterActivityProto = Client.Instance.DeserializeMsg<lanmetia.EnterActivityProto>(current);
                                NetReceiverHandler.instance.Handle_EnterActivityResponse(ClientClass.S2C_BuildEnterActivityResponse(enterActivityProto));
                                break;
                            }
                        // The announce proto is converted by
                        // S2C_BuildActivityAnnouncementResponse.
                        case 549:
                            {
                                UnityEngine.Debug.Log("S2C_ACTIVITY_ANNOUNCE_INFO");
                                lanmetia.ActivityAnnounceProto activityAnnounceProto = Client.Instance.DeserializeMsg<lanmetia.ActivityAnnounceProto>(current);
                                NetReceiverHandler.instance.Handle_Activity_AnnounceInfo(ClientClass.S2C_BuildActivityAnnouncementResponse(activityAnnounceProto));
                                break;
                            }
                        // TimesTargetInfoProto is converted by S2C_BuildTimesTargetInfo.
                        case 550:
                            {
                                UnityEngine.Debug.Log("S2C_TIMESTARGET_GET_INFO");
                                lanmetia.TimesTargetInfoProto timesTargetInfoProto = Client.Instance.DeserializeMsg<lanmetia.TimesTargetInfoProto>(current);
                                NetReceiverHandler.instance.Handle_TimesTargetGetInfo(ClientClass.S2C_BuildTimesTargetInfo(timesTargetInfoProto));
                                break;
                            }
                        // TimesGetRewardProto is converted before the call.
                        case 551:
                            {
                                UnityEngine.Debug.Log("S2C_TIMESTARGET_GET_REWARD");
                                lanmetia.TimesGetRewardProto timesGetRewardProto = Client.Instance.DeserializeMsg<lanmetia.TimesGetRewardProto>(current);
                                NetReceiverHandler.instance.Handle_TimesTargetGetReward(ClientClass.S2C_BuildTimesTargetGetReward(timesGetRewardProto));
                                break;
                            }
                        // The reach proto is converted by S2C_BuildTimesTargetReach.
                        case 552:
                            {
                                UnityEngine.Debug.Log("S2C_TIMESTARGET_REACH");
                                lanmetia.TimesTargetReachProto timesTargetReachProto = Client.Instance.DeserializeMsg<lanmetia.TimesTargetReachProto>(current);
                                NetReceiverHandler.instance.Handle_TimesTargetReach(ClientClass.S2C_BuildTimesTargetReach(timesTargetReachProto));
                                break;
                            }
                        // IntIntProto values are passed by position as two ints.
                        case 553:
                            {
                                UnityEngine.Debug.Log("S2C_TIMESTARGET_ALERT_NUM");
                                lanmetia.IntIntProto intIntProto = Client.Instance.DeserializeMsg<lanmetia.IntIntProto>(current);
                                NetReceiverHandler.instance.Handle_TimesTargetAlert(intIntProto.intValue1, intIntProto.intValue2);
                                break;
                            }
                        // TimesInfoProto is converted by S2C_BuildTimesBriefInfo.
                        case 554:
                            {
                                UnityEngine.Debug.Log("S2C_TIMESTARGET_ID");
                                lanmetia.TimesInfoProto timesInfoProto = Client.Instance.DeserializeMsg<lanmetia.TimesInfoProto>(current);
                                NetReceiverHandler.instance.Handle_TimesTargetID(ClientClass.S2C_BuildTimesBriefInfo(timesInfoProto));
                                break;
                            }
                        // The altar pray response is converted by S2C_Build_ActivityPrayResponse.
                        case 546:
                            {
                                UnityEngine.Debug.Log("S2C_ACTIVITY_ALTAR");
                                lanmetia.ActivityAltarResponseProto activityAltarResponseProto = Client.Instance.DeserializeMsg<lanmetia.ActivityAltarResponseProto>(current);
                                NetReceiverHandler.instance.Handle_TLA_Altar_PrayResponse(ClientClass.S2C_Build_ActivityPrayResponse(activityAltarResponseProto));
                                break;
                            }
                        // The exchange result is converted before the call.
                        case 533:
                            {
                                UnityEngine.Debug.Log("S2C_ACTIVITY_EXCHANGE_EXCHANGE");
                                lanmetia.ActivityExchangeExchangeResultProto activityExchangeExchangeResultProto = Client.Instance.DeserializeMsg<lanmetia.ActivityExchangeExchangeResultProto>(current);
                                NetReceiverHandler.instance.Handle_TLA_Exchange_ExchangeResult(ClientClass.S2C_Build_ActivityExchangeExchangeResult(activityExchangeExchangeResultProto));
                                break;
                            }
                        // The recharge reward result is converted by
                        // S2C_BuildAcvitiyRechargeGetRewardResult, spelled as written.
                        case 534:
                            {
                                UnityEngine.Debug.Log("S2C_ACTIVITY_RECHARGE_GET_REWARD");
                                lanmetia.ActivityRechargeGetRewardResultProto activityRechargeGetRewardResultProto = Client.Instance.DeserializeMsg<lanmetia.ActivityRechargeGetRewardResultProto>(current);
                                NetReceiverHandler.instance.Handle_TLA_RechargeResult(ClientClass.S2C_BuildAcvitiyRechargeGetRewardResult(activityRechargeGetRewardResultProto));
                                break;
                            }
                        // The spend reward result is converted and passed to
                        // Handle_TLA_ConsumeResult.
                        case 541:
                            {
                                UnityEngine.Debug.Log("S2C_ACTIVITY_SPEND_GET_REWARD");
                                lanmetia.ActivitySpendGetRewardResultProto activitySpendGetRewardResultProto = Client.Instance.DeserializeMsg<lanmetia.ActivitySpendGetRewardResultProto>(current);
                                NetReceiverHandler.instance.Handle_TLA_ConsumeResult(ClientClass.S2C_BuildActivitySpendGetRewardResult(activitySpendGetRewardResultProto));
                                break;
                            }
                        // The login reward result is converted before the call.
                        case 542:
                            {
                                UnityEngine.Debug.Log("S2C_ACTIVITY_LOGIN_GET_REWARD");
                                lanmetia.ActivityLoginGetRewardResultProto activityLoginGetRewardResultProto = Client.Instance.DeserializeMsg<lanmetia.ActivityLoginGetRewardResultProto>(current);
                                NetReceiverHandler.instance.Handle_TLA_LoginResult(ClientClass.S2C_BuildActivityLogInGetRewardResult(activityLoginGetRewardResultProto));
                                break;
                            }
                        // The upgrade reward result is converted by
                        // S2C_BuildActivityUpgradeGetRewardResult.
                        case 543:
                            {
                                UnityEngine.Debug.Log("S2C_ACTIVITY_UPGRADE_GET_REWARD");
                                lanmetia.ActivityUpgradeGetRewardResultProto activityUpgradeGetRewardResultProto = Client.Instance.DeserializeMsg<lanmetia.ActivityUpgradeGetRewardResultProto>(current);
                                NetReceiverHandler.instance.Handle_TLA_UpgradeResult(ClientClass.S2C_BuildActivityUpgradeGetRewardResult(activityUpgradeGetRewardResultProto));
                                break;
                            }
                        // The seckill buy result is converted by S2C_BuildSecKillBuyResult.
                        case 535:
                            {
                                UnityEngine.Debug.Log("S2C_ACTIVITY_SECKILL_BUY");
                                lanmetia.ActivitySeckillBuyResultProto activitySeckillBuyResultProto = Client.Instance.DeserializeMsg<lanmetia.ActivitySeckillBuyResultProto>(current);
                                NetReceiverHandler.instance.Handle_TLA_SecKill_BuyResult(ClientClass.S2C_BuildSecKillBuyResult(activitySeckillBuyResultProto));
                                break;
                            }
                        // The seckill count change is converted before the call.
                        case 536:
                            {
                                UnityEngine.Debug.Log("S2C_ACTIVITY_SECKILL_NUM_CHANGE");
                                lanmetia.ActivitySeckillNumChangeProto activitySeckillNumChangeProto = Client.Instance.DeserializeMsg<lanmetia.ActivitySeckillNumChangeProto>(current);
                                NetReceiverHandler.instance.Handle_TLA_SecKill_NumChange(ClientClass.S2C_BuildSecKillNumChange(activitySeckillNumChangeProto));
                                break;
                            }
                        // ActivityStatusProto is converted by S2C_BuildTLAStatus.
                        case 537:
                            {
                                UnityEngine.Debug.Log("S2C_ACTIVITY_STATUS");
                                lanmetia.ActivityStatusProto activityStatusProto = Client.Instance.DeserializeMsg<lanmetia.ActivityStatusProto>(current);
                                NetReceiverHandler.instance.Handle_TLA_Status(ClientClass.S2C_BuildTLAStatus(activityStatusProto));
                                break;
                            }
                        // The values collection of IntValuesProto is passed as is, with no
                        // builder, so the handler receives the proto's own collection.
                        case 2080:
                            {
                                UnityEngine.Debug.Log("S2C_FUNCTION_LOCK");
                                lanmetia.IntValuesProto intValuesProto2 = Client.Instance.DeserializeMsg<lanmetia.IntValuesProto>(current);
                                NetReceiverHandler.instance.HandleServerFunctionLock(intValuesProto2.values);
                                break;
                            }
                        // Deserialized first and logged with LogError including the value, so the
                        // value shows as an error entry even on the normal path.
                        case 2081:
                            {
                                lanmetia.IntValueProto intValueProto1 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                                UnityEngine.Debug.LogError("S2C_FUNCTION_VERSION msg = " + intValueProto1.value);
                                NetReceiverHandler.instance.Handle_FunctionVersion(intValueProto1.value);
                                break;
                            }
                        // ActivityDialProto is converted by S2C_BuildActivityDialInfo.
                        case 2090:
                            {
                                UnityEngine.Debug.Log("S2C_ACTIVITY_DIAL_INFO");
                                lanmetia.ActivityDialProto activityDialProto = Client.Instance.DeserializeMsg<lanmetia.ActivityDialProto>(current);
                                NetReceiverHandler.instance.HandleActivityDialInfo(ClientClass.S2C_BuildActivityDialInfo(activityDialProto));
                                break;
                            }
                        // curTotalNum, nextNeedTotalNum and luckyInfo are passed by position;
                        // luckyInfo goes raw, not through a builder.
                        case 2091:
                            {
                                UnityEngine.Debug.Log("S2C_DIAL_LUCKY_INFO_CHANGE");
                                lanmetia.ActivityDialTotalInfoProto activityDialTotalInfoProto = Client.Instance.DeserializeMsg<lanmetia.ActivityDialTotalInfoProto>(current);
                                NetReceiverHandler.instance.HandleActivityLuckyInfoChange(activityDialTotalInfoProto.curTotalNum, activityDialTotalInfoProto.nextNeedTotalNum, activityDialTotalInfoProto.luckyInfo);
                                break;
                            }
                        // One int forwarded as the server-side count.
                        case 2092:
                            {
                                UnityEngine.Debug.Log("S2C_DIAL_SERVERNUM_CHANGE");
                                lanmetia.IntValueProto intValueProto4 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                                NetReceiverHandler.instance.HandleActivityDial_ServerRechargeNumChange(intValueProto4.value);
                                break;
                            }
                        // Deserialized before logging so the log shows the count; the same int
                        // then goes to the handler.
                        case 2093:
                            {
                                lanmetia.IntValueProto intValueProto5 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                                UnityEngine.Debug.Log("S2C_DIAL_REMAINTIMES_CHANGE msg = " + intValueProto5.value);
                                NetReceiverHandler.instance.HandleActivityDial_PlayerRemainsDrawTimesChange(intValueProto5.value);
                                break;
                            }
                        // The draw result is converted by S2C_BuildDialGetRewardResult.
                        case 2094:
                            {
                                UnityEngine.Debug.Log("S2C_DIAL_DRAW");
                                lanmetia.ActivityDialGetRewardResultProto activityDialGetRewardResultProto = Client.Instance.DeserializeMsg<lanmetia.ActivityDialGetRewardResultProto>(current);
                                NetReceiverHandler.instance.HandleActivityDial_DrawResult(ClientClass.S2C_BuildDialGetRewardResult(activityDialGetRewardResultProto));
                                break;
                            }
                        // Types 2100, 2101 and 2102 share ContractRelationProto. Each passes
                        // result raw and the contract field through S2C_BuildActivityContractInfo.
                        case 2100:
                            {
                                UnityEngine.Debug.Log("S2C_ACTIVITY_CONTRACT_QUERRY");
                                lanmetia.ContractRelationProto contractRelationProto = Client.Instance.DeserializeMsg<lanmetia.ContractRelationProto>(current);
                                NetReceiverHandler.instance.HandleActivityContractQuery(contractRelationProto.result, ClientClass.S2C_BuildActivityContractInfo(contractRelationProto.contract));
                                break;
                            }
                        // Same split as type 2100: raw result plus the converted contract, sent to
                        // the approve handler.
                        case 2101:
                            {
                                UnityEngine.Debug.Log("S2C_ACTIVITY_CONTRACT_APPROVE");
                                lanmetia.ContractRelationProto contractRelationProto2 = Client.Instance.DeserializeMsg<lanmetia.ContractRelationProto>(current);
                                NetReceiverHandler.instance.HandleActivityContractApprove(contractRelationProto2.result, ClientClass.S2C_BuildActivityContractInfo(contractRelationProto2.contract));
                                break;
                            }
                        // Same proto and split as 2100, sent to the cancel handler.
                        case 2102:
                            {
                                UnityEngine.Debug.Log("S2C_ACTIVITY_CONTRACT_CANCEL");
                                lanmetia.ContractRelationProto contractRelationProto3 = Client.Instance.DeserializeMsg<lanmetia.ContractRelationProto>(current);
                                NetReceiverHandler.instance.HandleActivityContractCancel(contractRelationProto3.result, ClientClass.S2C_BuildActivityContractInfo(contractRelationProto3.contract));
                                break;
                            }
                        // ContractPlayerInfoProto is converted by
                        // S2C_BuildActivityContractPlayerInfo.
                        case 2103:
                            {
                                UnityEngine.Debug.Log("S2C_ACTIVITY_CONTRACTINFO_CHANGE");
                                lanmetia.ContractPlayerInfoProto contractPlayerInfoProto = Client.Instance.DeserializeMsg<lanmetia.ContractPlayerInfoProto>(current);
                                NetReceiverHandler.instance.HandleActivityContractInfoChange(ClientClass.S2C_BuildActivityContractPlayerInfo(contractPlayerInfoProto));
                                break;
                            }
                        // The builder name S2C_BuildActivityContractInfo is applied here to a
                        // whole ActivityContractProto, while 2100–2102 apply it to a contract
                        // field.
                        case 2104:
                            {
                                UnityEngine.Debug.Log("S2C_ACTIVITY_CONTRACT_INFO");
                                lanmetia.ActivityContractProto activityContractProto = Client.Instance.DeserializeMsg<lanmetia.ActivityContractProto>(current);
                                NetReceiverHandler.instance.HandleActivityContractInfo(ClientClass.S2C_BuildActivityContractInfo(activityContractProto));
                                break;
                            }
                        // One int forwarded to the sign-apply handler.
                        case 2105:
                            {
                                UnityEngine.Debug.Log("S2C_ACTIVITY_SIGN_APPLY");
                                lanmetia.IntValueProto intValueProto2 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                                NetReceiverHandler.instance.HandleActivityContractSignApply(intValueProto2.value);
                                break;
                            }
                        // BackyardMineProto is converted by S2C_BuildBackyardMineInfo.
                        case 2110:
                            {
                                UnityEngine.Debug.Log("S2C_ENTER_BACKYARDMINE");
                                lanmetia.BackyardMineProto backyardMineProto = Client.Instance.DeserializeMsg<lanmetia.BackyardMineProto>(current);
                                NetReceiverHandler.instance.HandleEnterBackYardMine(ClientClass.S2C_BuildBackyardMineInfo(backyardMineProto));
                                break;
                            }
                        // The upgrade response is converted before the call.
                        case 2111:
                            {
                                UnityEngine.Debug.Log("S2C_UPGRADE_BACKYARDMINE");
                                lanmetia.BackyardMineUpgradeResponseProto backyardMineUpgradeResponseProto = Client.Instance.DeserializeMsg<lanmetia.BackyardMineUpgradeResponseProto>(current);
                                NetReceiverHandler.instance.HandleUpgradeBackYardResponse(ClientClass.S2C_BuildBackYardMineUpgradeResponse(backyardMineUpgradeResponseProto));
                                break;
                            }
                        // The show-reward proto is converted by
                        // S2C_BuildBackyardMineShowRewardResponse.
                        case 2112:
                            {
                                UnityEngine.Debug.Log("S2C_SHOW_BACKYARDMINE_REWARD");
                                lanmetia.BackyardMineShowRewardProto backyardMineShowRewardProto = Client.Instance.DeserializeMsg<lanmetia.BackyardMineShowRewardProto>(current);
                                NetReceiverHandler.instance.HandleShowBackYardReward(ClientClass.S2C_BuildBackyardMineShowRewardResponse(backyardMineShowRewardProto));
                                break;
                            }
                        // The get-reward proto is converted before the call.
                        case 2113:
                            {
                                UnityEngine.Debug.Log("S2C_GET_BACKYARDMINE_REWARD");
                                lanmetia.BackyardMineGetRewardProto backyardMineGetRewardProto = Client.Instance.DeserializeMsg<lanmetia.BackyardMineGetRewardProto>(current);
                                NetReceiverHandler.instance.HandleGetBackYardReward(ClientClass.S2C_BuildBackyardMineGetRewardResponse(backyardMineGetRewardProto));
                                break;
                            }
                        // CliffMountainProto and S2C_BuildCliffMountainInfo are shared with type
                        // 2127, which calls the info-change handler.
                        case 2120:
                            {
                                UnityEngine.Debug.Log("S2C_ENTER_CLIFFMOUNTAIN");
                                lanmetia.CliffMountainProto cliffMountainProto = Client.Instance.DeserializeMsg<lanmetia.CliffMountainProto>(current);
                                NetReceiverHandler.instance.HandleEnterCliffMountainInfo(ClientClass.S2C_BuildCliffMountainInfo(cliffMountainProto));
                                break;
                            }
                        // Unlike the other cases, this one builds the handler's argument itself.
                        // Only detailInfoList from the builder's result is copied into a fresh
                        // C_CliffMountainInfo, and result is read from the raw proto.
                        case 2121:
                            {
                                UnityEngine.Debug.Log("S2C_OPEN_CLIFFMOUNTAIN");
                                lanmetia.OpenCliffMountainResponseProto openCliffMountainResponseProto = Client.Instance.DeserializeMsg<lanmetia.OpenCliffMountainResponseProto>(current);
                                // Only the detail list is carried over, so any other field the
                                // builder fills is not passed on. The list must already exist
                                // after construction, or the Clear call throws.
                                C_CliffMountainInfo info = new C_CliffMountainInfo();
                                // Clear leaves the list empty before AddRange, so its count equals
                                // the response's detail count. Example: a response with 4 details
                                // logs Count = 4 and hands the handler those 4.
                                info.mountainDetailInfoList.Clear();
                                info.mountainDetailInfoList.AddRange(ClientClass.S2C_BuildOpenCliffMountainResponse(openCliffMountainResponseProto).detailInfoList);
                                // Uses LogError, so the count appears as an error entry in the
                                // Unity console every time this type arrives.
                                UnityEngine.Debug.LogError("info.mountainDetailInfoList Count = " + info.mountainDetailInfoList.Count);
                                // result comes straight from the proto, not from the builder's
                                // output.
                                NetReceiverHandler.instance.HandleOpenCliffMountainResponse(openCliffMountainResponseProto.result, info);
                                break;
                            }
                        // RobMineResponseProto is converted by S2C_BuildRobMineResponse.
                        case 2122:
                            {
                                UnityEngine.Debug.Log("S2C_ROB_CLIFFMOUNTAIN");
                                lanmetia.RobMineResponseProto robMineResponseProto = Client.Instance.DeserializeMsg<lanmetia.RobMineResponseProto>(current);
                                NetReceiverHandler.instance.HandleRobCliffMountainResponse(ClientClass.S2C_BuildRobMineResponse(robMineResponseProto));
                                break;
                            }
                        // The take-or-give-up response is converted before the call.
                        case 2123:
                            {
                                UnityEngine.Debug.Log("S2C_TAKEorGIVEUP_CLIFFMOUNTAIN");
                                lanmetia.TakeOrGiveUpResponseProto takeOrGiveUpResponseProto = Client.Instance.DeserializeMsg<lanmetia.TakeOrGiveUpResponseProto>(current);
                                NetReceiverHandler.instance.HandleTakeOrGiveUpCliffMountain(ClientClass.S2C_BuildTakeOrGiveUpMineResponse(takeOrGiveUpResponseProto));
                                break;
                            }
                        // The show-reward proto is converted by
                        // S2C_BuildCliffMountainShowRewardResponse.
                        case 2124:
                            {
                                UnityEngine.Debug.Log("S2C_SHOW_CLIFFMOUNTAIN_REWARD");
                                lanmetia.CliffMountainShowRewardProto cliffMountainShowRewardProto = Client.Instance.DeserializeMsg<lanmetia.CliffMountainShowRewardProto>(current);
                                NetReceiverHandler.instance.HandleShowCliffMountainReward(ClientClass.S2C_BuildCliffMountainShowRewardResponse(cliffMountainShowRewardProto));
                                break;
                            }
                        // The get-reward proto is converted by
                        // S2C_BuildCliffmountainGetRewardResponse, spelled as written.
                        case 2125:
                            {
                                UnityEngine.Debug.Log("S2C_GET_CLIFFMOUNTAIN_REWARD");
                                lanmetia.CliffMountainGetRewardProto cliffMountainGetRewardProto = Client.Instance.DeserializeMsg<lanmetia.CliffMountainGetRewardProto>(current);
                                NetReceiverHandler.instance.HandleGetCliffMountainReward(ClientClass.S2C_BuildCliffmountainGetRewardResponse(cliffMountainGetRewardProto));
                                break;
                            }
                        // The refresh response is converted before the call.
                        case 2126:
                            {
                                UnityEngine.Debug.Log("S2C_REFREASH_CLIFFMOUNTAIN");
                                lanmetia.RefreshCliffMountainResponseProto refreshCliffMountainResponseProto = Client.Instance.DeserializeMsg<lanmetia.RefreshCliffMountainResponseProto>(current);
                                NetReceiverHandler.instance.HandleRefreshCliffMountainResponse(ClientClass.S2C_BuildRefreshCliffMountainResponse(refreshCliffMountainResponseProto));
                                break;
                            }
                        // Same proto and builder as type 2120; only the handler differs.
                        case 2127:
                            {
                                UnityEngine.Debug.Log("S2C_CLIFFMOUNTAIN_INFO_CHANGE");
                                lanmetia.CliffMountainProto cliffMountainProto = Client.Instance.DeserializeMsg<lanmetia.CliffMountainProto>(current);
                                NetReceiverHandler.instance.HandleCliffMountainInfoChange(ClientClass.S2C_BuildCliffMountainInfo(cliffMountainProto));
                                break;
                            }
                        // Third level: connection and session types 1–20 and -1, guild shop,
                        // survival and skill battles (2002–2020), damage ladder and rank list
                        // (1010–1013), and purchases, soul and VIP (1021–1026).
                        default:
                            switch (type2)
                            {
                                // The log call sits before the braces; the block only scopes the
                                // locals, so the effect is the same as in other cases.
                                case 1:
                                    UnityEngine.Debug.Log("S2C_ENTERGAMERET");
                                    {
                                        // The outer EnterGameRetProto carries the character as a
                                        // byte field, so a second deserialization is needed to
                                        // reach EnterGameCharProto.
                                        lanmetia.EnterGameRetProto enterGameRetProto = Client.Instance.DeserializeMsg<lanmetia.EnterGameRetProto>(current);
                                        // ProtoBuf.Serializer reads from a read-only MemoryStream
                                        // over data. A null data field makes the MemoryStream
                                        // constructor throw, which ends the drain for this call.
                                        lanmetia.EnterGameCharProto proto1 = ProtoBuf.Serializer.Deserialize<lanmetia.EnterGameCharProto>(new System.IO.MemoryStream(enterGameRetProto.data, false));
                                        NetReceiverHandler.instance.Handle_ENTER_GAMERET(ClientClass.S2C_Build_EnterGameChar(proto1));
                                        break;
                                    }
                                // Deserialized first so the error code appears in the log line,
                                // then forwarded as an int.
                                case 2:
                                    {
                                        lanmetia.IntValueProto intValueProto2 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                                        UnityEngine.Debug.Log("S2C_LOGINERROR " + intValueProto2.value);
                                        NetReceiverHandler.instance.Handle_LOGIN_ERROR(intValueProto2.value);
                                        break;
                                    }
                                // No payload; the handler takes no arguments.
                                case 3:
                                    UnityEngine.Debug.Log("S2C_CREATECHARERROR");
                                    NetReceiverHandler.instance.Handle_CREATE_CHAR_ERROR();
                                    break;
                                // No payload, same shape as type 3.
                                case 4:
                                    UnityEngine.Debug.Log("S2C_NOCHARRET");
                                    NetReceiverHandler.instance.Handle_NO_CHAR_RET();
                                    break;
                                // Logs only; no handler besides Handle_SERVER_MSG runs.
                                case 5:
                                    UnityEngine.Debug.Log("S2C_NOTIFICATION");
                                    break;
                                // LoginUserInfoProto is converted by S2C_Build_LogInUserInfo
                                // before Handle_SESSION runs.
                                case 6:
                                    {
                                        UnityEngine.Debug.Log("S2C_SESSION");
                                        lanmetia.LoginUserInfoProto loginUserInfoProto = Client.Instance.DeserializeMsg<lanmetia.LoginUserInfoProto>(current);
                                        NetReceiverHandler.instance.Handle_SESSION(ClientClass.S2C_Build_LogInUserInfo(loginUserInfoProto));
                                        break;
                                    }
                                // The reason code is logged and forwarded as an int.
                                case 7:
                                    {
                                        lanmetia.IntValueProto intValueProto1 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                                        UnityEngine.Debug.Log("S2C_DISCONNECT reason = " + intValueProto1.value);
                                        NetReceiverHandler.instance.Handle_Disconnect(intValueProto1.value);
                                        break;
                                    }
                                // Handled here instead of by a handler: the server time goes to
                                // GameTimeManager, and then a heartbeat is sent. So each time
                                // message triggers one heartbeat; three in one drain send three.
                                case 10:
                                    {
                                        UnityEngine.Debug.Log("S2C_REALTIME");
                                        lanmetia.LongValueProto longValueProto = Client.Instance.DeserializeMsg<lanmetia.LongValueProto>(current);
                                        GameTimeManager.instance.UpdateS2C_RealTime(longValueProto.value);
                                        NetSender.instance.SEND_HEARTBEAT();
                                        break;
                                    }
                                // One int forwarded to the invalid-operation handler.
                                case 20:
                                    {
                                        UnityEngine.Debug.Log("S2C_INVALID_OPERATION");
                                        lanmetia.IntValueProto intValueProto1 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                                        NetReceiverHandler.instance.Handle_INVALID_OPERATION(intValueProto1.value);
                                        break;
                                    }
                                // One int forwarded to the test handler.
                                case 15:
                                    {
                                        UnityEngine.Debug.Log("S2C_SERVER_TEST");
                                        lanmetia.IntValueProto intValueProto2 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                                        NetReceiverHandler.instance.Handle_SERVER_TEST(intValueProto2.value);
                                        break;
                                    }
                                // The only negative label in these switches besides -100. No
                                // payload is read; the handler takes no arguments.
                                case -1:
                                    UnityEngine.Debug.Log("SERVER_DISCONNECTED");
                                    NetReceiverHandler.instance.Handle_SERVER_DISCONNECTED();
                                    break;
                                // GuildShopProto is converted by S2C_BuildGuildShop.
                                case 2002:
                                    {
                                        UnityEngine.Debug.Log("S2C_GUILD_ENTERSHOP");
                                        lanmetia.GuildShopProto guildShopProto = Client.Instance.DeserializeMsg<lanmetia.GuildShopProto>(current);
                                        NetReceiverHandler.instance.HandleUnionGuildShop(ClientClass.S2C_BuildGuildShop(guildShopProto));
                                        break;
                                    }
                                // The buy response is converted before the call.
                                case 2003:
                                    {
                                        UnityEngine.Debug.Log("S2C_GUILD_BUYITEM");
                                        lanmetia.GuildShopBuyResponseProto guildShopBuyResponseProto = Client.Instance.DeserializeMsg<lanmetia.GuildShopBuyResponseProto>(current);
                                        NetReceiverHandler.instance.HandleUnionGuildShopBuy(ClientClass.S2C_BuildGuildShopBuyResponse(guildShopBuyResponseProto));
                                        break;
                                    }
                                // SurvivalProto is converted by S2C_BuildSurvivorEnterResponse.
                                case 2010:
                                    {
                                        UnityEngine.Debug.Log("S2C_SURVIVAL_ENTER");
                                        lanmetia.SurvivalProto survivalProto = Client.Instance.DeserializeMsg<lanmetia.SurvivalProto>(current);
                                        NetReceiverHandler.instance.HandleEnterSurvivorTrial(ClientClass.S2C_BuildSurvivorEnterResponse(survivalProto));
                                        break;
                                    }
                                // The begin response is converted before HandleStartSurvivorTrial.
                                case 2011:
                                    {
                                        UnityEngine.Debug.Log("S2C_SURVIVAL_BATTLE_BEGIN");
                                        lanmetia.SurvivalBattleBeginResponseProto survivalBattleBeginResponseProto = Client.Instance.DeserializeMsg<lanmetia.SurvivalBattleBeginResponseProto>(current);
                                        NetReceiverHandler.instance.HandleStartSurvivorTrial(ClientClass.S2C_BuildSurvivorTrialBeginResponse(survivalBattleBeginResponseProto));
                                        break;
                                    }
                                // The end response goes to BattleManager.Instance, not to
                                // NetReceiverHandler, so that manager must exist whenever this
                                // type can arrive.
                                case 2012:
                                    {
                                        UnityEngine.Debug.Log("S2C_SURVIVAL_BATTLE_END");
                                        lanmetia.SurvivalBattleEndResponseProto survivalBattleEndResponseProto = Client.Instance.DeserializeMsg<lanmetia.SurvivalBattleEndResponseProto>(current);
                                        BattleManager.Instance.HandleEndSurvivorTrial(ClientClass.S2C_BuildSurvivorTrialEndResponse(survivalBattleEndResponseProto));
                                        break;
                                    }
                                // One int forwarded to the failure handler.
                                case 2014:
                                    {
                                        UnityEngine.Debug.Log("S2C_SURVIVAL_FAIL_BATTLE");
                                        lanmetia.IntValueProto intValueProto5 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                                        NetReceiverHandler.instance.HandleFailSurvivorTrial(intValueProto5.value);
                                        break;
                                    }
                                // SkillProto is converted by S2C_BuildSkillBattleEnterResponse.
                                case 2015:
                                    {
                                        UnityEngine.Debug.Log("S2C_SKILL_ENTER");
                                        lanmetia.SkillProto skillProto = Client.Instance.DeserializeMsg<lanmetia.SkillProto>(current);
                                        NetReceiverHandler.instance.HandleEnterSkillBattle(ClientClass.S2C_BuildSkillBattleEnterResponse(skillProto));
                                        break;
                                    }
                                // The begin response is converted before the call.
                                case 2016:
                                    {
                                        UnityEngine.Debug.Log("S2C_SKILL_BATTLE_BEGIN");
                                        lanmetia.SkillBattleBeginResponseProto skillBattleBeginResponseProto = Client.Instance.DeserializeMsg<lanmetia.SkillBattleBeginResponseProto>(current);
                                        NetReceiverHandler.instance.HandleStartSkillBattle(ClientClass.S2C_BuildSkillBattleStartResponse(skillBattleBeginResponseProto));
                                        break;
                                    }
                                // The end response is converted by
                                // S2C_BuildSkillBattleEndResponse.
                                case 2017:
                                    {
                                        UnityEngine.Debug.Log("S2C_SKILL_BATTLE_END");
                                        lanmetia.SkillBattleEndResponseProto skillBattleEndResponseProto = Client.Instance.DeserializeMsg<lanmetia.SkillBattleEndResponseProto>(current);
                                        NetReceiverHandler.instance.HandleEndSkillBattle(ClientClass.S2C_BuildSkillBattleEndResponse(skillBattleEndResponseProto));
                                        break;
                                    }
                                // Listed before 2019, but matching is by value. ChatProto is
                                // converted before the handler receives it.
                                case 2020:
                                    {
                                        UnityEngine.Debug.Log("S2C_NEW_CHAT");
                                        lanmetia.ChatProto chatProto = Client.Instance.DeserializeMsg<lanmetia.ChatProto>(current);
                                        NetReceiverHandler.instance.HandleReceiveChatContent(ClientClass.S2C_BuildChatContentResponse(chatProto));
                                        break;
                                    }
                                // SendChatResponseProto is converted by
                                // S2C_BuildChatResultResponse.
                                case 2019:
                                    {
                                        UnityEngine.Debug.Log("S2C_SEND_CHAT");
                                        lanmetia.SendChatResponseProto sendChatResponseProto = Client.Instance.DeserializeMsg<lanmetia.SendChatResponseProto>(current);
                                        NetReceiverHandler.instance.HandleReceiveChatResult(ClientClass.S2C_BuildChatResultResponse(sendChatResponseProto));
                                        break;
                                    }
                                // The enter response is converted by
                                // S2C_BuildDamageLadderEnterResponse.
                                case 1010:
                                    {
                                        UnityEngine.Debug.Log("S2C_ENTER_DAMAGE");
                                        lanmetia.EventDamageEnterResponseProto eventDamageEnterResponseProto = Client.Instance.DeserializeMsg<lanmetia.EventDamageEnterResponseProto>(current);
                                        NetReceiverHandler.instance.HandleEnterDamageLadder(ClientClass.S2C_BuildDamageLadderEnterResponse(eventDamageEnterResponseProto));
                                        break;
                                    }
                                // The start response is converted before the call.
                                case 1011:
                                    {
                                        UnityEngine.Debug.Log("S2C_START_DAMAGE");
                                        lanmetia.EventDamageStartResponseProto eventDamageStartResponseProto = Client.Instance.DeserializeMsg<lanmetia.EventDamageStartResponseProto>(current);
                                        NetReceiverHandler.instance.HandleStartDamageLadder(ClientClass.S2C_BuildDamageLadderStartResponse(eventDamageStartResponseProto));
                                        break;
                                    }
                                // The end response is converted by
                                // S2C_BuildDamageLadderEndResponse.
                                case 1012:
                                    {
                                        UnityEngine.Debug.Log("S2C_END_DAMAGE");
                                        lanmetia.EventDamageEndResponseProto eventDamageEndResponseProto = Client.Instance.DeserializeMsg<lanmetia.EventDamageEndResponseProto>(current);
                                        NetReceiverHandler.instance.HandleEndDamageLadder(ClientClass.S2C_BuildDamageLadderEndResponse(eventDamageEndResponseProto));
                                        break;
                                    }
                                // RankListResponseProto is a different type from RankListProto
                                // (311, 601) and has its own builder.
                                case 1013:
                                    {
                                        UnityEngine.Debug.Log("S2C_RANKLIST");
                                        lanmetia.RankListResponseProto rankListResponseProto = Client.Instance.DeserializeMsg<lanmetia.RankListResponseProto>(current);
                                        NetReceiverHandler.instance.HandleRankList(ClientClass.S2C_BuildRankListResponse(rankListResponseProto));
                                        break;
                                    }
                                // BuyMonthCardResponseProto is converted by
                                // S2C_BuildBuyMonthCardResponse.
                                case 1021:
                                    {
                                        UnityEngine.Debug.Log("S2C_BUY_MONTHCARD");
                                        lanmetia.BuyMonthCardResponseProto buyMonthCardResponseProto = Client.Instance.DeserializeMsg<lanmetia.BuyMonthCardResponseProto>(current);
                                        NetReceiverHandler.instance.HandleBuyMonthCard(ClientClass.S2C_BuildBuyMonthCardResponse(buyMonthCardResponseProto));
                                        break;
                                    }
                                // BuyDiamandResponseProto is converted by
                                // S2C_BuildBuyDiamondResponse.
                                case 1022:
                                    {
                                        UnityEngine.Debug.Log("S2C_BUY_DIAMOND");
                                        lanmetia.BuyDiamandResponseProto buyDiamandResponseProto = Client.Instance.DeserializeMsg<lanmetia.BuyDiamandResponseProto>(current);
                                        NetReceiverHandler.instance.HandleBuyDiamond(ClientClass.S2C_BuildBuyDiamondResponse(buyDiamandResponseProto));
                                        break;
                                    }
                                // One int forwarded as the soul value.
                                case 1023:
                                    {
                                        UnityEngine.Debug.Log("S2C_SOUL_CHANGE");
                                        lanmetia.IntValueProto soulValueProto = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                                        NetReceiverHandler.instance.HandleSoulChange(soulValueProto.value);
                                        break;
                                    }
                                // VipExpChangeProto is converted by S2C_BuildVIPExpChangeResponse.
                                case 1024:
                                    {
                                        UnityEngine.Debug.Log("S2C_VIP_CHANGE");
                                        lanmetia.VipExpChangeProto vipExpChangeProto = Client.Instance.DeserializeMsg<lanmetia.VipExpChangeProto>(current);
                                        NetReceiverHandler.instance.HandleVIPExpChange(ClientClass.S2C_BuildVIPExpChangeResponse(vipExpChangeProto));
                                        break;
                                    }
                                // FirstRewardProto is converted by
                                // S2C_BuildFirstChargeRewardResponse.
                                case 1025:
                                    {
                                        UnityEngine.Debug.Log("S2C_FIRSTRECHARGE_REWARD");
                                        lanmetia.FirstRewardProto firstRewardProto = Client.Instance.DeserializeMsg<lanmetia.FirstRewardProto>(current);
                                        NetReceiverHandler.instance.HandleFirstRechargeReward(ClientClass.S2C_BuildFirstChargeRewardResponse(firstRewardProto));
                                        break;
                                    }
                                // Logs with LogError and a NOT Implemented tag, yet still calls
                                // the handler, which takes no arguments.
                                case 1026:
                                    UnityEngine.Debug.LogError("S2C_PLAYER_ALIVE NOT Implemented");
                                    NetReceiverHandler.instance.HandlePlayerAliveResponse();
                                    break;
                                // Fourth level: types 797–813 and 900–913.
                                default:
                                    switch (type2)
                                    {
                                        // Cases 797 to 810 log with LogWarning instead of Log, so
                                        // their tags appear as warnings in the Unity console.
                                        case 797:
                                            {
                                                UnityEngine.Debug.LogWarning("S2C_RETINUE_MYRETINUE_ON");
                                                lanmetia.RetinueMyRetinueOnResponse retinueMyRetinueOnResponse = Client.Instance.DeserializeMsg<lanmetia.RetinueMyRetinueOnResponse>(current);
                                                NetReceiverHandler.instance.Handle_RetinueMyRetinue_On(ClientClass.S2C_BuildRetinueMyRetinueOn(retinueMyRetinueOnResponse));
                                                break;
                                            }
                                        // The off response is converted by
                                        // S2C_BuildRetinueMyRetinueOff.
                                        case 798:
                                            {
                                                UnityEngine.Debug.LogWarning("S2C_RETINUE_MYRETINUE_OFF");
                                                lanmetia.RetinueMyRetinueOffResponse retinueMyRetinueOffResponse = Client.Instance.DeserializeMsg<lanmetia.RetinueMyRetinueOffResponse>(current);
                                                NetReceiverHandler.instance.Handle_RetinueMyRetinue_Off(ClientClass.S2C_BuildRetinueMyRetinueOff(retinueMyRetinueOffResponse));
                                                break;
                                            }
                                        // The weapon-on response is converted before the call.
                                        case 799:
                                            {
                                                UnityEngine.Debug.LogWarning("S2C_RETINUE_MYWEAPON_ON");
                                                lanmetia.RetinueMyWeaponOnResponse retinueMyWeaponOnResponse = Client.Instance.DeserializeMsg<lanmetia.RetinueMyWeaponOnResponse>(current);
                                                NetReceiverHandler.instance.Handle_RetinueMyWeapon_On(ClientClass.S2C_BuildRetinueMyWeaponOn(retinueMyWeaponOnResponse));
                                                break;
                                            }
                                        // The weapon-off response is converted by
                                        // S2C_BuildRetinueMyWeaponOff.
                                        case 800:
                                            {
                                                UnityEngine.Debug.LogWarning("S2C_RETINUE_MYWEAPON_OFF");
                                                lanmetia.RetinueMyWeaponOffResponse retinueMyWeaponOffResponse = Client.Instance.DeserializeMsg<lanmetia.RetinueMyWeaponOffResponse>(current);
                                                NetReceiverHandler.instance.Handle_RetinueMyWeapon_Off(ClientClass.S2C_BuildRetinueMyWeaponOff(retinueMyWeaponOffResponse));
                                                break;
                                            }
                                        // S2C_BuildRetinueChange is called here with
                                        // RetinueRankUpResponseProto. Types 803 and 804 pass other
                                        // proto types to the same name, so it resolves by argument
                                        // type.
                                        case 801:
                                            {
                                                UnityEngine.Debug.LogWarning("S2C_RETINUE_RANKUP");
                                                lanmetia.RetinueRankUpResponseProto retinueRankUpResponseProto = Client.Instance.DeserializeMsg<lanmetia.RetinueRankUpResponseProto>(current);
                                                NetReceiverHandler.instance.Handle_Retinue_RankUp(ClientClass.S2C_BuildRetinueChange(retinueRankUpResponseProto));
                                                break;
                                            }
                                        // The runes inlay response is converted by
                                        // S2C_BuildRetinueRunesInLay.
                                        case 802:
                                            {
                                                UnityEngine.Debug.LogWarning("S2C_RETINUE_RUNESINLAY");
                                                lanmetia.RetinueRunesInlayResponseProto retinueRunesInlayResponseProto = Client.Instance.DeserializeMsg<lanmetia.RetinueRunesInlayResponseProto>(current);
                                                NetReceiverHandler.instance.Handle_Retinue_RunesInLay(ClientClass.S2C_BuildRetinueRunesInLay(retinueRunesInlayResponseProto));
                                                break;
                                            }
                                        // Second use of S2C_BuildRetinueChange, with the star-up
                                        // proto.
                                        case 803:
                                            {
                                                UnityEngine.Debug.LogWarning("S2C_RETINUE_STARUP");
                                                lanmetia.RetinueStarUpResponseProto retinueStarUpResponseProto = Client.Instance.DeserializeMsg<lanmetia.RetinueStarUpResponseProto>(current);
                                                NetReceiverHandler.instance.Handle_Retinue_StarUp(ClientClass.S2C_BuildRetinueChange(retinueStarUpResponseProto));
                                                break;
                                            }
                                        // Third use of S2C_BuildRetinueChange, with the level-up
                                        // proto.
                                        case 804:
                                            {
                                                UnityEngine.Debug.LogWarning("S2C_RETINUE_LEVELUP");
                                                lanmetia.RetinueLevelUpResponseProto retinueLevelUpResponseProto = Client.Instance.DeserializeMsg<lanmetia.RetinueLevelUpResponseProto>(current);
                                                NetReceiverHandler.instance.Handle_RetinueLevelUp(ClientClass.S2C_BuildRetinueChange(retinueLevelUpResponseProto));
                                                break;
                                            }
                                        // The in-battle response is converted before the call.
                                        case 805:
                                            {
                                                UnityEngine.Debug.LogWarning("S2C_RETINUE_INBATTLE");
                                                lanmetia.RetinueInBattleResponseProto retinueInBattleResponseProto = Client.Instance.DeserializeMsg<lanmetia.RetinueInBattleResponseProto>(current);
                                                NetReceiverHandler.instance.Handle_RetinueInBattle(ClientClass.S2C_BuildRetinueInBattleResponse(retinueInBattleResponseProto));
                                                break;
                                            }
                                        // The compose response is converted by
                                        // S2C_BuildRetinueCompose.
                                        case 806:
                                            {
                                                UnityEngine.Debug.LogWarning("S2C_RETINUE_COMPOSE");
                                                lanmetia.RetinueComposeResponseProto retinueComposeResponseProto = Client.Instance.DeserializeMsg<lanmetia.RetinueComposeResponseProto>(current);
                                                NetReceiverHandler.instance.Handle_RetinueCompose(ClientClass.S2C_BuildRetinueCompose(retinueComposeResponseProto));
                                                break;
                                            }
                                        // WeaponComposeResultProto is converted by
                                        // S2C_BuildWeaponComposeResult.
                                        case 807:
                                            {
                                                UnityEngine.Debug.LogWarning("S2C_WEAPON_COMPOSE");
                                                lanmetia.WeaponComposeResultProto weaponComposeResultProto = Client.Instance.DeserializeMsg<lanmetia.WeaponComposeResultProto>(current);
                                                NetReceiverHandler.instance.Handle_WeaponCompose(ClientClass.S2C_BuildWeaponComposeResult(weaponComposeResultProto));
                                                break;
                                            }
                                        // RuleComposeResultProto is converted and passed to
                                        // Handle_RuneCompose.
                                        case 808:
                                            {
                                                UnityEngine.Debug.LogWarning("S2C_RUNE_COMPOSE");
                                                lanmetia.RuleComposeResultProto ruleComposeResultProto = Client.Instance.DeserializeMsg<lanmetia.RuleComposeResultProto>(current);
                                                NetReceiverHandler.instance.Handle_RuneCompose(ClientClass.S2C_BuildRuneComposeResult(ruleComposeResultProto));
                                                break;
                                            }
                                        // RetinueExpChangeProto is converted by
                                        // S2C_BuildRetinueExpInfo.
                                        case 809:
                                            {
                                                UnityEngine.Debug.LogWarning("S2C_RETINUE_LEVEL_EXPERIENCE_CHANGE");
                                                lanmetia.RetinueExpChangeProto retinueExpChangeProto = Client.Instance.DeserializeMsg<lanmetia.RetinueExpChangeProto>(current);
                                                NetReceiverHandler.instance.Handle_RetinueLevelExpChange(ClientClass.S2C_BuildRetinueExpInfo(retinueExpChangeProto));
                                                break;
                                            }
                                        // The one-key inlay response is converted before the call.
                                        case 810:
                                            {
                                                UnityEngine.Debug.LogWarning("S2C_RETINUE_INLAY_ONEKEY");
                                                lanmetia.RetinueInlayOneKeyResponseProto retinueInlayOneKeyResponseProto = Client.Instance.DeserializeMsg<lanmetia.RetinueInlayOneKeyResponseProto>(current);
                                                NetReceiverHandler.instance.Handle_RetinueInLayOneKey(ClientClass.S2C_BuildRetinueInLayOneKey(retinueInlayOneKeyResponseProto));
                                                break;
                                            }
                                        // Logging goes back to Log level here. One int is
                                        // forwarded.
                                        case 811:
                                            {
                                                UnityEngine.Debug.Log("S2C_RETINUE_DRAWCARD");
                                                lanmetia.IntValueProto intValueProto4 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                                                NetReceiverHandler.instance.Handle_Retinue_DrawCard(intValueProto4.value);
                                                break;
                                            }
                                        // DrawCardResponseProto is converted by
                                        // S2C_BuildDrawCardResponse.
                                        case 900:
                                            {
                                                UnityEngine.Debug.Log("S2C_DRAWCARD");
                                                lanmetia.DrawCardResponseProto drawCardResponseProto = Client.Instance.DeserializeMsg<lanmetia.DrawCardResponseProto>(current);
                                                NetReceiverHandler.instance.Handle_DrawCard(ClientClass.S2C_BuildDrawCardResponse(drawCardResponseProto));
                                                break;
                                            }
                                        // EnterStoreResponseProto is converted before the call.
                                        case 901:
                                            {
                                                UnityEngine.Debug.Log("S2C_STOREENTER");
                                                lanmetia.EnterStoreResponseProto enterStoreResponseProto = Client.Instance.DeserializeMsg<lanmetia.EnterStoreResponseProto>(current);
                                                NetReceiverHandler.instance.Handle_StoreEnter(ClientClass.S2C_BuildEnterStoreResponse(enterStoreResponseProto));
                                                break;
                                            }
                                        // The talent create response is converted by
                                        // S2C_BuildTalentCreateResponse.
                                        case 902:
                                            {
                                                UnityEngine.Debug.Log("S2C_TALENT_CREATE");
                                                lanmetia.TalentCreateResponseProto talentCreateResponseProto = Client.Instance.DeserializeMsg<lanmetia.TalentCreateResponseProto>(current);
                                                NetReceiverHandler.instance.Handle_Talent_Create(ClientClass.S2C_BuildTalentCreateResponse(talentCreateResponseProto));
                                                break;
                                            }
                                        // The level-up response is converted before the call.
                                        case 903:
                                            {
                                                UnityEngine.Debug.Log("S2C_TATLENT_LEVELUP");
                                                lanmetia.TalentLevelupResponseProto talentLevelupResponseProto = Client.Instance.DeserializeMsg<lanmetia.TalentLevelupResponseProto>(current);
                                                NetReceiverHandler.instance.Handle_Talent_Levelup(ClientClass.S2C_BuildTalentLevelUpResponse(talentLevelupResponseProto));
                                                break;
                                            }
                                        // The remove response is converted by
                                        // S2C_BuildTalentRemoveResponse.
                                        case 904:
                                            {
                                                UnityEngine.Debug.Log("S2C_TALENT_REMOVE");
                                                lanmetia.TalentRemoveResponseProto talentRemoveResponseProto = Client.Instance.DeserializeMsg<lanmetia.TalentRemoveResponseProto>(current);
                                                NetReceiverHandler.instance.Handle_Talent_Remove(ClientClass.S2C_BuildTalentRemoveResponse(talentRemoveResponseProto));
                                                break;
                                            }
                                        // Only the diamand field of DiamandChangeProto is
                                        // forwarded.
                                        case 905:
                                            {
                                                UnityEngine.Debug.Log("S2C_DIAMOND_CHANGE");
                                                lanmetia.DiamandChangeProto diamandChangeProto = Client.Instance.DeserializeMsg<lanmetia.DiamandChangeProto>(current);
                                                NetReceiverHandler.instance.Handle_DiamondChange(diamandChangeProto.diamand);
                                                break;
                                            }
                                        // Only arenaToken is forwarded.
                                        case 906:
                                            {
                                                UnityEngine.Debug.Log("S2C_ARENAATOKEN");
                                                lanmetia.ArenaTokenChangeProto arenaTokenChangeProto = Client.Instance.DeserializeMsg<lanmetia.ArenaTokenChangeProto>(current);
                                                NetReceiverHandler.instance.Handle_ArenaTokenChange(arenaTokenChangeProto.arenaToken);
                                                break;
                                            }
                                        // Only damageToken is forwarded.
                                        case 907:
                                            {
                                                UnityEngine.Debug.Log("S2C_DAMAGETOKEN");
                                                lanmetia.DamageTokenChangeProto damageTokenChangeProto = Client.Instance.DeserializeMsg<lanmetia.DamageTokenChangeProto>(current);
                                                NetReceiverHandler.instance.Handle_DamageTokenChange(damageTokenChangeProto.damageToken);
                                                break;
                                            }
                                        // Empty case: consumed with no log and no deserialization.
                                        case 908:
                                            break;
                                        // Logs a fixed message, then still deserializes and
                                        // forwards mysteryStoneOriginal, so the value is handled
                                        // despite the log text.
                                        case 909:
                                            {
                                                UnityEngine.Debug.Log("S2C_MYSTERYSTONEORIGINAL ERROR 不应该再受到这条协议");
                                                lanmetia.MysteryStoneOriginalChangeProto mysteryStoneOriginalChangeProto = Client.Instance.DeserializeMsg<lanmetia.MysteryStoneOriginalChangeProto>(current);
                                                NetReceiverHandler.instance.Handle_MysteryStoneNumChange(mysteryStoneOriginalChangeProto.mysteryStoneOriginal);
                                                break;
                                            }
                                        // TalentLockResponseProto is converted by
                                        // S2C_BuildTalentLockResponse.
                                        case 911:
                                            {
                                                UnityEngine.Debug.Log("S2C_TALENTLOCK");
                                                lanmetia.TalentLockResponseProto talentLockResponseProto = Client.Instance.DeserializeMsg<lanmetia.TalentLockResponseProto>(current);
                                                NetReceiverHandler.instance.Handle_TalentLock(ClientClass.S2C_BuildTalentLockResponse(talentLockResponseProto));
                                                break;
                                            }
                                        // IntIntProto values are passed by position to
                                        // HandleChangeTalent.
                                        case 912:
                                            {
                                                UnityEngine.Debug.Log("S2C_CHANGE_TALENT_TAB");
                                                lanmetia.IntIntProto intIntProto3 = Client.Instance.DeserializeMsg<lanmetia.IntIntProto>(current);
                                                NetReceiverHandler.instance.HandleChangeTalent(intIntProto3.intValue1, intIntProto3.intValue2);
                                                break;
                                            }
                                        // firstTabRemain, sencondTabRemain and humanTalent are
                                        // passed by position; humanTalent goes raw.
                                        case 913:
                                            {
                                                UnityEngine.Debug.Log("S2C_TAlENT_CHANGe");
                                                lanmetia.TalentChangeProto talentChangeProto = Client.Instance.DeserializeMsg<lanmetia.TalentChangeProto>(current);
                                                NetReceiverHandler.instance.HandleTalentChange(talentChangeProto.firstTabRemain, talentChangeProto.sencondTabRemain, talentChangeProto.humanTalent);
                                                break;
                                            }
                                        // Fifth level: types 3000–3013.
                                        default:
                                            switch (type2)
                                            {
                                                // BeliefProto is converted by S2C_BuildBeliefInfo.
                                                case 3000:
                                                    {
                                                        UnityEngine.Debug.Log("S2C_BELIEF_INFO");
                                                        lanmetia.BeliefProto beliefProto = Client.Instance.DeserializeMsg<lanmetia.BeliefProto>(current);
                                                        NetReceiverHandler.instance.HandleBeliefInfo(ClientClass.S2C_BuildBeliefInfo(beliefProto));
                                                        break;
                                                    }
                                                // BeliefGoResultProto is converted before the call.
                                                case 3001:
                                                    {
                                                        UnityEngine.Debug.Log("S2C_BELIEF_GO");
                                                        lanmetia.BeliefGoResultProto beliefGoResultProto = Client.Instance.DeserializeMsg<lanmetia.BeliefGoResultProto>(current);
                                                        NetReceiverHandler.instance.HandleBeliefGoResponse(ClientClass.S2C_BuildBeliefGoResult(beliefGoResultProto));
                                                        break;
                                                    }
                                                // The upgrade proto is converted by
                                                // S2C_BuildBeliefUpgradeStructureResponse; the
                                                // proto's spelling differs from the builder's.
                                                case 3002:
                                                    {
                                                        UnityEngine.Debug.Log("S2C_BELIEF_BUILD");
                                                        lanmetia.BeliefUpgradeSturctureResponseProto beliefUpgradeSturctureResponseProto = Client.Instance.DeserializeMsg<lanmetia.BeliefUpgradeSturctureResponseProto>(current);
                                                        NetReceiverHandler.instance.HandleBeliefBuildResponse(ClientClass.S2C_BuildBeliefUpgradeStructureResponse(beliefUpgradeSturctureResponseProto));
                                                        break;
                                                    }
                                                // The fight end proto is converted before the call.
                                                case 3003:
                                                    {
                                                        UnityEngine.Debug.Log("S2C_BELIEF_FIGHT_END");
                                                        lanmetia.BeliefFigheEndResponseProto beliefFigheEndResponseProto = Client.Instance.DeserializeMsg<lanmetia.BeliefFigheEndResponseProto>(current);
                                                        NetReceiverHandler.instance.HandleBeliefFightEndResponse(ClientClass.S2C_BuildBeliefFightEndResponse(beliefFigheEndResponseProto));
                                                        break;
                                                    }
                                                // One int forwarded as the belief value.
                                                case 3004:
                                                    {
                                                        UnityEngine.Debug.Log("S2C_BELIEF_BELIEFVALUE_CHANGE");
                                                        lanmetia.IntValueProto intValueProto2 = Client.Instance.DeserializeMsg<lanmetia.IntValueProto>(current);
                                                        NetReceiverHandler.instance.HandleBeliefValue_Change(intValueProto2.value);
                                                        break;
                                                    }
                                                // result, buyDiceNumToday, buyMobileDiceNumToday and
                                                // diceNum are passed by position. If any share a
                                                // type, the handler's parameter order must follow
                                                // this order.
                                                case 3005:
                                                    {
                                                        UnityEngine.Debug.Log("S2C_BELIEF_BUY_DICE");
                                                        lanmetia.BeliefBuyDiceResponseProto beliefBuyDiceResponseProto = Client.Instance.DeserializeMsg<lanmetia.BeliefBuyDiceResponseProto>(current);
                                                        NetReceiverHandler.instance.HandleBuyDiceResponse(beliefBuyDiceResponseProto.result, beliefBuyDiceResponseProto.buyDiceNumToday, beliefBuyDiceResponseProto.buyMobileDiceNumToday, beliefBuyDiceResponseProto.diceNum);
                                                        break;
                                                    }
                                                // GodhoodSetResponseProto is converted by
                                                // S2C_BuildGodHoodSetResponse.
                                                case 3010:
                                                    {
                                                        UnityEngine.Debug.Log("S2C_GodHood_Set");
                                                        lanmetia.GodhoodSetResponseProto godhoodSetResponseProto = Client.Instance.DeserializeMsg<lanmetia.GodhoodSetResponseProto>(current);
                                                        NetReceiverHandler.instance.HandleGodHoodSetResponse(ClientClass.S2C_BuildGodHoodSetResponse(godhoodSetResponseProto));
                                                        break;
                                                    }
                                                // The refresh response is converted before the call.
                                                case 3011:
                                                    {
                                                        UnityEngine.Debug.Log("S2C_GodHood_Refresh");
                                                        lanmetia.GodhoodRefreshResponseProto godhoodRefreshResponseProto = Client.Instance.DeserializeMsg<lanmetia.GodhoodRefreshResponseProto>(current);
                                                        NetReceiverHandler.instance.HandleGodHoodRefreshResponse(ClientClass.S2C_BuildGodHoodRefreshResponse(godhoodRefreshResponseProto));
                                                        break;
                                                    }
                                                // The confirm response is converted by
                                                // S2C_BuildGodHoodRefreshConfirmResponse.
                                                case 3012:
                                                    {
                                                        UnityEngine.Debug.Log("S2C_GodHood_Refresh_Confirm");
                                                        lanmetia.GodhoodRefreshConfirmResponseProto godhoodRefreshConfirmResponseProto = Client.Instance.DeserializeMsg<lanmetia.GodhoodRefreshConfirmResponseProto>(current);
                                                        NetReceiverHandler.instance.HandleGodHoodRefreshConfirmResponse(ClientClass.S2C_BuildGodHoodRefreshConfirmResponse(godhoodRefreshConfirmResponseProto));
                                                        break;
                                                    }
                                                // GodhoodsProto is converted by
                                                // S2C_BuildGodHoodsInfo.
                                                case 3013:
                                                    {
                                                        UnityEngine.Debug.Log("S2C_GodHood_Change");
                                                        lanmetia.GodhoodsProto godhoodsProto = Client.Instance.DeserializeMsg<lanmetia.GodhoodsProto>(current);
                                                        NetReceiverHandler.instance.HandleGodHoodChange(ClientClass.S2C_BuildGodHoodsInfo(godhoodsProto));
                                                        break;
                                                    }
                                                // Sixth level: arena and shop types 950–962, plus
                                                // 700–706.
                                                default:
                                                    switch (type2)
                                                    {
                                                        // Here the log precedes the braced block; the braces
                                                        // only scope the locals, so the flow is the same as
                                                        // in other cases.
                                                        case 950:
                                                            UnityEngine.Debug.Log("S2C_START_ARENA");
                                                            {
                                                                lanmetia.StartArenaResponseProto startArenaResponseProto = Client.Instance.DeserializeMsg<lanmetia.StartArenaResponseProto>(current);
                                                                NetReceiverHandler.instance.Handle_StartArena(ClientClass.S2C_BuildStartArenaResponse(startArenaResponseProto));
                                                                break;
                                                            }
                                                        // Logs with LogError and reads nothing.
                                                        case 951:
                                                            UnityEngine.Debug.LogError("S2C_END_ARENA REMOVED");
                                                            break;
                                                        // RefreshShopResponseProto is converted by
                                                        // S2C_BuildRefreshShop.
                                                        case 952:
                                                            UnityEngine.Debug.Log("S2C_REFRESH_SHOP");
                                                            {
                                                                lanmetia.RefreshShopResponseProto refreshShopResponseProto = Client.Instance.DeserializeMsg<lanmetia.RefreshShopResponseProto>(current);
                                                                NetReceiverHandler.instance.Handle_RefreshShop(ClientClass.S2C_BuildRefreshShop(refreshShopResponseProto));
                                                                break;
                                                            }
                                                        // BuyTimesResponseProto is converted by
                                                        // S2C_BuildBuyItemResult.
                                                        case 953:
                                                            UnityEngine.Debug.Log("S2C_BUY_TIMES");
                                                            {
                                                                lanmetia.BuyTimesResponseProto buyTimesResponseProto = Client.Instance.DeserializeMsg<lanmetia.BuyTimesResponseProto>(current);
                                                                NetReceiverHandler.instance.Handle_BuyTimesResponse(ClientClass.S2C_BuildBuyItemResult(buyTimesResponseProto));
                                                                break;
                                                            }
                                                        // The opponent refresh is converted before the call.
                                                        case 954:
                                                            UnityEngine.Debug.Log("S2C_REFRESH_OPPONENT");
                                                            {
                                                                lanmetia.RefreshOpponentResponseProto refreshOpponentResponseProto = Client.Instance.DeserializeMsg<lanmetia.RefreshOpponentResponseProto>(current);
                                                                NetReceiverHandler.instance.Handle_Refresh_Opponent(ClientClass.S2C_BuildRefreshOpponentResult(refreshOpponentResponseProto));
                                                                break;
                                                            }
                                                        // The arena formation change is converted by
                                                        // S2C_BuildArenaFormationChangeResponse.
                                                        case 956:
                                                            UnityEngine.Debug.Log("S2C_ARENA_FORMATION_CHANGE");
                                                            {
                                                                lanmetia.ArenaFormationChangeResponseProto arenaFormationChangeResponseProto = Client.Instance.DeserializeMsg<lanmetia.ArenaFormationChangeResponseProto>(current);
                                                                NetReceiverHandler.instance.HandleArenaFormationChangeResponse(ClientClass.S2C_BuildArenaFormationChangeResponse(arenaFormationChangeResponseProto));
                                                                break;
                                                            }
                                                        // Shares BuyBossTimesResponseProto and its builder
                                                        // with type 649.
                                                        case 957:
                                                            UnityEngine.Debug.Log("S2C_BUY_STAGEBOSS_TIMES");
                                                            {
                                                                lanmetia.BuyBossTimesResponseProto buyBossTimesResponseProto = Client.Instance.DeserializeMsg<lanmetia.BuyBossTimesResponseProto>(current);
                                                                NetReceiverHandler.instance.HandleBuyStageBossTimesResponse(ClientClass.S2C_BuildBuyStageBossResponse(buyBossTimesResponseProto));
                                                                break;
                                                            }
                                                        // ChallengeTimesProto is converted by
                                                        // S2C_BuildChallengeInfoList.
                                                        case 958:
                                                            UnityEngine.Debug.Log("S2C_TOTALTIMES_RESET");
                                                            {
                                                                lanmetia.ChallengeTimesProto challengeTimesProto = Client.Instance.DeserializeMsg<lanmetia.ChallengeTimesProto>(current);
                                                                NetReceiverHandler.instance.HandleTotalTimesReset(ClientClass.S2C_BuildChallengeInfoList(challengeTimesProto));
                                                                break;
                                                            }
                                                        // No payload; the handler takes no arguments.
                                                        case 959:
                                                            UnityEngine.Debug.Log("S2C_STAGEBOSSTIMES_RESET");
                                                            NetReceiverHandler.instance.HandleBossTimesReset();
                                                            break;
                                                        // BattlePowerChangeProto is converted by
                                                        // S2C_BuildBattlePowerChange.
                                                        case 960:
                                                            UnityEngine.Debug.Log("S2C_BATTLEPOWER_CHANGE");
                                                            {
                                                                lanmetia.BattlePowerChangeProto battlePowerChangeProto = Client.Instance.DeserializeMsg<lanmetia.BattlePowerChangeProto>(current);
                                                                NetReceiverHandler.instance.HandleBattlePowerChange(ClientClass.S2C_BuildBattlePowerChange(battlePowerChangeProto));
                                                                break;
                                                            }
                                                        // Logged with LogError; the response is then
                                                        // converted and handled normally.
                                                        case 961:
                                                            UnityEngine.Debug.LogError("S2C_CURRENT_OPPONENT");
                                                            {
                                                                lanmetia.CurrentOpponentResponseProto currentOpponentResponseProto = Client.Instance.DeserializeMsg<lanmetia.CurrentOpponentResponseProto>(current);
                                                                NetReceiverHandler.instance.HandleGetCurrentOpponentResponse(ClientClass.S2C_BuildGetCurrentOpponentResponse(currentOpponentResponseProto));
                                                                break;
                                                            }
                                                        // Logged with LogError; the response is converted by
                                                        // S2C_BuildDiamondBuyCommodityResponse.
                                                        case 962:
                                                            UnityEngine.Debug.LogError("S2C_DIAMONDBUY_COMMODITY");
                                                            {
                                                                lanmetia.DiamondBuyCommodityResponseProto diamondBuyCommodityResponseProto = Client.Instance.DeserializeMsg<lanmetia.DiamondBuyCommodityResponseProto>(current);
                                                                NetReceiverHandler.instance.HandleDiamondBuyCommodityResponse(ClientClass.S2C_BuildDiamondBuyCommodityResponse(diamondBuyCommodityResponseProto));
                                                                break;
                                                            }
                                                        // Types 700 to 703 carry reporting payloads. Each is
                                                        // converted by its own builder before its handler
                                                        // runs.
                                                        case 700:
                                                            UnityEngine.Debug.LogWarning("S2C_TALKING_DATA_ON_REWARD");
                                                            {
                                                                lanmetia.TalkingDataOnRewardProto talkingDataOnRewardProto = Client.Instance.DeserializeMsg<lanmetia.TalkingDataOnRewardProto>(current);
                                                                NetReceiverHandler.instance.Handle_TalkingData_Reward(ClientClass.S2C_Build_TalkingDataOnReward(talkingDataOnRewardProto));
                                                                break;
                                                            }
                                                        // The purchase proto is converted before the call.
                                                        case 701:
                                                            UnityEngine.Debug.LogWarning("S2C_TALKING_DATA_ON_PURCHASE");
                                                            {
                                                                lanmetia.TalkingDataOnPurchaseProto talkingDataOnPurchaseProto = Client.Instance.DeserializeMsg<lanmetia.TalkingDataOnPurchaseProto>(current);
                                                                NetReceiverHandler.instance.Handle_TalkingData_OnPurchase(ClientClass.S2C_BuildTalkingDataOnPurchase(talkingDataOnPurchaseProto));
                                                                break;
                                                            }
                                                        // Sends a server log line before deserializing, so
                                                        // the report goes out even if deserialization or the
                                                        // handler then throws.
                                                        case 702:
                                                            NetSender.instance.SEND_SERVERLOG("108:client receive S2C_TALKING_DATA_CHARGE_SUCCESS");
                                                            UnityEngine.Debug.LogWarning("S2C_TALKING_DATA_CHARGE_SUCCESS");
                                                            {
                                                                lanmetia.TalkingDataChargeSuccessProto talkingDataChargeSuccessProto = Client.Instance.DeserializeMsg<lanmetia.TalkingDataChargeSuccessProto>(current);
                                                                NetReceiverHandler.instance.Handle_TalkingData_OnChargeSuccess(ClientClass.S2C_BuildTalkingDataChargeSuccess(talkingDataChargeSuccessProto));
                                                                break;
                                                            }
                                                        // No local log; the event proto is converted and
                                                        // handled.
                                                        case 703:
                                                            {
                                                                lanmetia.TalkingDataOnEventProto talkingDataOnEventProto = Client.Instance.DeserializeMsg<lanmetia.TalkingDataOnEventProto>(current);
                                                                NetReceiverHandler.instance.Handle_TalkingData_OnEvent(ClientClass.S2C_BuildTalkingDataOnEvent(talkingDataOnEventProto));
                                                                break;
                                                            }
                                                        // The raw EndBattleSkillResponseProto is passed with
                                                        // no builder.
                                                        case 706:
                                                            UnityEngine.Debug.LogWarning("S2C_ENDBATTLE_SKILL");
                                                            {
                                                                lanmetia.EndBattleSkillResponseProto endBattleSkillResponseProto = Client.Instance.DeserializeMsg<lanmetia.EndBattleSkillResponseProto>(current);
                                                                NetReceiverHandler.instance.HandleEndBattleSkillResponse(endBattleSkillResponseProto);
                                                                break;
                                                            }
                                                        // Seventh level: 721–724, 2140–2143, 2160–2163 and
                                                        // 2200–2202.
                                                        default:
                                                            switch (type2)
                                                            {
                                                                // WishResponseProto is converted by
                                                                // S2C_BuildWishResponse.
                                                                case 721:
                                                                    UnityEngine.Debug.LogWarning("S2C_WISH_ITEM");
                                                                    {
                                                                        lanmetia.WishResponseProto wishResponseProto = Client.Instance.DeserializeMsg<lanmetia.WishResponseProto>(current);
                                                                        NetReceiverHandler.instance.Handle_WishResponse(ClientClass.S2C_BuildWishResponse(wishResponseProto));
                                                                        break;
                                                                    }
                                                                // WishRankProto is converted by
                                                                // S2C_BuildWishRankDetailList.
                                                                case 722:
                                                                    UnityEngine.Debug.LogWarning("S2C_WISH_RANK");
                                                                    {
                                                                        lanmetia.WishRankProto wishRankProto = Client.Instance.DeserializeMsg<lanmetia.WishRankProto>(current);
                                                                        NetReceiverHandler.instance.Handle_WishRank(ClientClass.S2C_BuildWishRankDetailList(wishRankProto));
                                                                        break;
                                                                    }
                                                                // RuleUpLevelResponseProto is converted by
                                                                // S2C_BuildRuleLevelResponse.
                                                                case 723:
                                                                    {
                                                                        UnityEngine.Debug.Log("S2C_RULE_UP");
                                                                        lanmetia.RuleUpLevelResponseProto ruleUpLevelResponseProto = Client.Instance.DeserializeMsg<lanmetia.RuleUpLevelResponseProto>(current);
                                                                        NetReceiverHandler.instance.Handle_RuleUp(ClientClass.S2C_BuildRuleLevelResponse(ruleUpLevelResponseProto));
                                                                        break;
                                                                    }
                                                                // The realm response is converted before the call.
                                                                case 724:
                                                                    {
                                                                        UnityEngine.Debug.Log("S2C_REALM_UP");
                                                                        lanmetia.RealmUpLevelResponseProto realmUpLevelResponseProto = Client.Instance.DeserializeMsg<lanmetia.RealmUpLevelResponseProto>(current);
                                                                        NetReceiverHandler.instance.Handle_RealmUp(ClientClass.S2C_BuildRealmUpResponse(realmUpLevelResponseProto));
                                                                        break;
                                                                    }
                                                                // AlchemyProto is converted by S2C_BuildAlchemyInfo.
                                                                // Type 2143 applies the same builder to the proto's
                                                                // alchemy field.
                                                                case 2140:
                                                                    UnityEngine.Debug.Log("S2C_ENTER_ALCHEMY");
                                                                    {
                                                                        lanmetia.AlchemyProto alchemyProto = Client.Instance.DeserializeMsg<lanmetia.AlchemyProto>(current);
                                                                        NetReceiverHandler.instance.HandleEnterAlchemy(ClientClass.S2C_BuildAlchemyInfo(alchemyProto));
                                                                        break;
                                                                    }
                                                                // AlchemyResponseProto is converted before the call.
                                                                case 2141:
                                                                    UnityEngine.Debug.Log("S2C_ALCHEMY");
                                                                    {
                                                                        lanmetia.AlchemyResponseProto alchemyResponseProto = Client.Instance.DeserializeMsg<lanmetia.AlchemyResponseProto>(current);
                                                                        NetReceiverHandler.instance.HandleAlchemy(ClientClass.S2C_BuildAlchemyResponse(alchemyResponseProto));
                                                                        break;
                                                                    }
                                                                // The break response is converted by
                                                                // S2C_BuildAlchemyBreakResponse.
                                                                case 2142:
                                                                    UnityEngine.Debug.Log("S2C_ALCHEMY_BREAK");
                                                                    {
                                                                        lanmetia.AlchemyBreakResponseProto alchemyBreakResponseProto = Client.Instance.DeserializeMsg<lanmetia.AlchemyBreakResponseProto>(current);
                                                                        NetReceiverHandler.instance.HandleAlchemyBreak(ClientClass.S2C_BuildAlchemyBreakResponse(alchemyBreakResponseProto));
                                                                        break;
                                                                    }
                                                                // result goes raw, and the alchemy field is
                                                                // converted with the same builder as type 2140, so
                                                                // both paths yield the same client type.
                                                                case 2143:
                                                                    UnityEngine.Debug.Log("S2C_ALCHEMY_REFRESH");
                                                                    {
                                                                        lanmetia.AlchemyRefreshProto alchemyRefreshProto = Client.Instance.DeserializeMsg<lanmetia.AlchemyRefreshProto>(current);
                                                                        NetReceiverHandler.instance.HandleAlchemyRefresh(alchemyRefreshProto.result, ClientClass.S2C_BuildAlchemyInfo(alchemyRefreshProto.alchemy));
                                                                        break;
                                                                    }
                                                                // ActivityNewCubeProto is converted by
                                                                // S2C_BuildActivityNewCubeInfo.
                                                                case 2160:
                                                                    UnityEngine.Debug.Log("S2C_ACTIVITY_NEWCUBE_INFO");
                                                                    {
                                                                        lanmetia.ActivityNewCubeProto activityNewCubeProto = Client.Instance.DeserializeMsg<lanmetia.ActivityNewCubeProto>(current);
                                                                        NetReceiverHandler.instance.HandleActivityNewCubeInfo(ClientClass.S2C_BuildActivityNewCubeInfo(activityNewCubeProto));
                                                                        break;
                                                                    }
                                                                // The draw response is converted before the call.
                                                                case 2161:
                                                                    UnityEngine.Debug.Log("S2C_ACTIVITY_NEWCUBE_DRAW");
                                                                    {
                                                                        lanmetia.ActivityNewCubeResponseProto activityNewCubeResponseProto = Client.Instance.DeserializeMsg<lanmetia.ActivityNewCubeResponseProto>(current);
                                                                        NetReceiverHandler.instance.HandleActivityNewCubeDraw(ClientClass.S2C_BuildActivityNewCubeDrawResponse(activityNewCubeResponseProto));
                                                                        break;
                                                                    }
                                                                // The recharge info is converted by
                                                                // S2C_BuildActivitySingleChargeInfo; the handler
                                                                // name is used as written.
                                                                case 2162:
                                                                    UnityEngine.Debug.Log("S2C_ACTIVITY_ONCERECHARGE_INFO");
                                                                    {
                                                                        lanmetia.ActivityOnceRechargeProto activityOnceRechargeProto = Client.Instance.DeserializeMsg<lanmetia.ActivityOnceRechargeProto>(current);
                                                                        NetReceiverHandler.instance.HandelActivityOnceRechargeInfo(ClientClass.S2C_BuildActivitySingleChargeInfo(activityOnceRechargeProto));
                                                                        break;
                                                                    }
                                                                // The reward result is converted before the call;
                                                                // the handler name is used as written.
                                                                case 2163:
                                                                    UnityEngine.Debug.Log("S2C_ACTIVITY_ONCERECHARGE_GETREWARD");
                                                                    {
                                                                        lanmetia.ActivityOnceRechargeGetRewardResultProto activityOnceRechargeGetRewardResultProto = Client.Instance.DeserializeMsg<lanmetia.ActivityOnceRechargeGetRewardResultProto>(current);
                                                                        NetReceiverHandler.instance.HandleActvitiyOnceRechargeGetReward(ClientClass.S2C_BuildActivitySingleChargeGetRewardResponse(activityOnceRechargeGetRewardResultProto));
                                                                        break;
                                                                    }
                                                                // Types 2200, 2201 and 2202 all read PlanesVoteProto
                                                                // and call S2C_Build_PlanesVote; only the handler
                                                                // differs.
                                                                case 2200:
                                                                    UnityEngine.Debug.Log("S2C_PLANES_ENTER");
                                                                    {
                                                                        lanmetia.PlanesVoteProto planesVoteProto = Client.Instance.DeserializeMsg<lanmetia.PlanesVoteProto>(current);
                                                                        NetReceiverHandler.instance.HandlePlanesEnter(ClientClass.S2C_Build_PlanesVote(planesVoteProto));
                                                                        break;
                                                                    }
                                                                // Same proto and builder as 2200, sent to the vote
                                                                // handler.
                                                                case 2201:
                                                                    UnityEngine.Debug.Log("S2C_PLANES_VOTE");
                                                                    {
                                                                        lanmetia.PlanesVoteProto planesVoteProto = Client.Instance.DeserializeMsg<lanmetia.PlanesVoteProto>(current);
                                                                        NetReceiverHandler.instance.HandlePlanesVote(ClientClass.S2C_Build_PlanesVote(planesVoteProto));
                                                                        break;
                                                                    }
                                                                // Same proto and builder as 2200, sent to the
                                                                // refresh handler.
                                                                case 2202:
                                                                    UnityEngine.Debug.Log("S2C_PLANES_REFRESH_VOTE");
                                                                    {
                                                                        lanmetia.PlanesVoteProto planesVoteProto = Client.Instance.DeserializeMsg<lanmetia.PlanesVoteProto>(current);
                                                                        NetReceiverHandler.instance.HandlePlanesRefreshVote(ClientClass.S2C_Build_PlanesVote(planesVoteProto));
                                                                        break;
                                                                    }
                                                                // Eighth level: order creation types 1501–1504.
                                                                default:
                                                                    switch (type2)
                                                                    {
                                                                        // IntStringProto supplies an int and a string,
                                                                        // passed by position.
                                                                        case 1501:
                                                                            UnityEngine.Debug.Log("S2C_JL_CREATE_ORDER");
                                                                            {
                                                                                lanmetia.IntStringProto intStringProto = Client.Instance.DeserializeMsg<lanmetia.IntStringProto>(current);
                                                                                NetReceiverHandler.instance.HandleJLCreateOrderResponse(intStringProto.intValue, intStringProto.stringValue);
                                                                                break;
                                                                            }
                                                                        // A single string is forwarded.
                                                                        case 1502:
                                                                            UnityEngine.Debug.Log("S2C_MZ_CREATE_ORDER");
                                                                            {
                                                                                lanmetia.StringValueProto stringValueProto = Client.Instance.DeserializeMsg<lanmetia.StringValueProto>(current);
                                                                                NetReceiverHandler.instance.HandleMZCreateOrderResponse(stringValueProto.value);
                                                                                break;
                                                                            }
                                                                        // StringStringProto supplies two strings. Both are
                                                                        // strings, so only the order here decides which
                                                                        // parameter gets which.
                                                                        case 1503:
                                                                            UnityEngine.Debug.Log("S2C_VIVO_CREATE_ORDER");
                                                                            {
                                                                                lanmetia.StringStringProto stringStringProto = Client.Instance.DeserializeMsg<lanmetia.StringStringProto>(current);
                                                                                NetReceiverHandler.instance.HandleVIVOCreateOrderResponse(stringStringProto.stringValue1, stringStringProto.stringValue2);
                                                                                break;
                                                                            }
                                                                        // A single string is forwarded; this handler's name
                                                                        // starts in lower case and is used as written.
                                                                        case 1504:
                                                                            UnityEngine.Debug.Log("S2C_JZ_CREATE_ORDER");
                                                                            {
                                                                                lanmetia.StringValueProto stringValueProto = Client.Instance.DeserializeMsg<lanmetia.StringValueProto>(current);
                                                                                NetReceiverHandler.instance.handleJZCreateOrderResponse(stringValueProto.value);
                                                                                break;
                                                                            }
                                                                        // Ninth level: types 1000 and 1001.
                                                                        default:
                                                                            switch (type2)
                                                                            {
                                                                                // EventGBLStartResponseProto is converted by
                                                                                // S2C_BuildEventGoblinStartResponse.
                                                                                case 1000:
                                                                                    UnityEngine.Debug.Log("S2C_START_GBL");
                                                                                    {
                                                                                        lanmetia.EventGBLStartResponseProto eventGBLStartResponseProto = Client.Instance.DeserializeMsg<lanmetia.EventGBLStartResponseProto>(current);
                                                                                        NetReceiverHandler.instance.Handle_Start_GBL(ClientClass.S2C_BuildEventGoblinStartResponse(eventGBLStartResponseProto));
                                                                                        break;
                                                                                    }
                                                                                // result goes raw, and the reward field is converted
                                                                                // by S2C_Build_Reward.
                                                                                case 1001:
                                                                                    UnityEngine.Debug.Log("S2C_END_GBL");
                                                                                    {
                                                                                        lanmetia.EventGBLEndResponseProto eventGBLEndResponseProto = Client.Instance.DeserializeMsg<lanmetia.EventGBLEndResponseProto>(current);
                                                                                        NetReceiverHandler.instance.HandleEndGBL(eventGBLEndResponseProto.result, ClientClass.S2C_Build_Reward(eventGBLEndResponseProto.reward));
                                                                                        break;
                                                                                    }
                                                                                // Tenth level: only -100 is singled out, and every
                                                                                // other value goes on to the last switch.
                                                                                default:
                                                                                    // Any value other than -100 enters the final switch.
                                                                                    // Example: type 9999 enters here, matches none of
                                                                                    // 2050, 2062, 2070, 3030 or 3050, and nothing
                                                                                    // happens, so only Handle_SERVER_MSG sees it.
                                                                                    if (type2 != -100)
                                                                                    {
                                                                                        // The last switch has no default, so unknown types
                                                                                        // end here without a log.
                                                                                        switch (type2)
                                                                                        {
                                                                                            // The values list is passed raw to
                                                                                            // HandleEnterMysterCave.
                                                                                            case 2050:
                                                                                                UnityEngine.Debug.Log("S2C_ENTER_MYSTERYCAVE");
                                                                                                {
                                                                                                    lanmetia.IntValuesProto mysteryCaveValuesProto = Client.Instance.DeserializeMsg<lanmetia.IntValuesProto>(current);
                                                                                                    NetReceiverHandler.instance.HandleEnterMysterCave(mysteryCaveValuesProto.values);
                                                                                                    break;
                                                                                                }
                                                                                            // StoneComposeProto is converted by
                                                                                            // S2C_BuildGambleStoneRefineResponse.
                                                                                            case 2062:
                                                                                                UnityEngine.Debug.Log("S2C_COMPOSE_STONE");
                                                                                                {
                                                                                                    lanmetia.StoneComposeProto stoneComposeProto = Client.Instance.DeserializeMsg<lanmetia.StoneComposeProto>(current);
                                                                                                    NetReceiverHandler.instance.HandleGambleStoneRefineResponse(ClientClass.S2C_BuildGambleStoneRefineResponse(stoneComposeProto));
                                                                                                    break;
                                                                                                }
                                                                                            // The values collection of IntValuesProto is passed
                                                                                            // raw, like type 2080.
                                                                                            case 2070:
                                                                                                UnityEngine.Debug.Log("S2C_GUILD_STATUS");
                                                                                                {
                                                                                                    lanmetia.IntValuesProto intValuesProto = Client.Instance.DeserializeMsg<lanmetia.IntValuesProto>(current);
                                                                                                    NetReceiverHandler.instance.HandleGuildStatus(intValuesProto.values);
                                                                                                    break;
                                                                                                }
                                                                                            // result goes raw as the first argument, while the
                                                                                            // whole proto, result included, also goes to the
                                                                                            // builder.
                                                                                            case 3030:
                                                                                                UnityEngine.Debug.Log("S2C_OnKey_Item_Num_Change");
                                                                                                {
                                                                                                    lanmetia.OneKeyItemsChangeProto oneKeyItemsChangeProto = Client.Instance.DeserializeMsg<lanmetia.OneKeyItemsChangeProto>(current);
                                                                                                    NetReceiverHandler.instance.HandleOneKeyItemNumChange(oneKeyItemsChangeProto.result, ClientClass.S2C_BuildOneKeyItemNumChange(oneKeyItemsChangeProto));
                                                                                                    break;
                                                                                                }
                                                                                            // Six fields are passed by position: result,
                                                                                            // sourceSoulId, sourceFregmentNum, targetSoulId,
                                                                                            // targetFregmentNum and convertNum. Same-typed
                                                                                            // neighbours make the order matter.
                                                                                            case 3050:
                                                                                                UnityEngine.Debug.Log("S2C_SOUL_CONVERT");
                                                                                                {
                                                                                                    lanmetia.SoulConvertResponseProto soulConvertResponseProto = Client.Instance.DeserializeMsg<lanmetia.SoulConvertResponseProto>(current);
                                                                                                    NetReceiverHandler.instance.HandleSoulConvertResponse(soulConvertResponseProto.result, soulConvertResponseProto.sourceSoulId, soulConvertResponseProto.sourceFregmentNum, soulConvertResponseProto.targetSoulId, soulConvertResponseProto.targetFregmentNum, soulConvertResponseProto.convertNum);
                                                                                                    break;
                                                                                                }
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // Only type -100 reaches this branch. It reads no
                                                                                        // payload and starts a relogin; the loop then runs
                                                                                        // Handle_SERVER_MSG and goes on to the next Receive.
                                                                                        UnityEngine.Debug.Log("CLIENT_ERROR");
                                                                                        GameMain.instance.StartRelogin();
                                                                                    }
                                                                                    break;
                                                                            }
                                                                            break;
                                                                    }
                                                                    break;
                                                            }
                                                            break;
                                                    }
                                                    break;
                                            }
                                            break;
                                    }
                                    break;
                            }
                            break;
                    }
                    // Each nested switch is closed by a break inside its enclosing default, so
                    // whichever level matched, control leaves the outermost switch here.
                    break;
            }
            // Runs for every message, whether handled, log-only, -100 or unmatched, and receives
            // current.Type, which equals type2. It runs after the specific case, so it sees any
            // state that case already changed.
            NetReceiverHandler.instance.Handle_SERVER_MSG(current.Type);
        }
    }
}
