/*
 * Builds the missions offered at the current map step and converts between that list and a
 * comma-joined code string. GetSelectMission picks a table of mission types and rates from the
 * mission progress, fills each slot by trying the types in a fixed order, and joins each slot's
 * code. DecodeSelectMission splits such a string back into mission objects that carry only their
 * code.
 */
using System;
using System.Collections;

public class MapManager : MonoSingleton<MapManager>
{
    public enum MissionType
    {
        FarmScene,
        BattleScene,
        InfernalMobs,
        BigBossScene,
        BossScene,
        SkillShop,
        PetShop,
        Rest,
        Train,
        Eyes,
        Adventure,
        PetSynthesis
    }
    public MapMissionData[] DecodeSelectMission(string code)
    {
        // Splitting on commas gives one mission per part; an empty string still yields one mission
        // with an empty code.
        string[] strArray = code.Split(',');
        MapMissionData[] selectMission = new MapMissionData[strArray.Length];
        for (int i = 0; i < strArray.Length; i++)
        {
            selectMission[i] = new MapMissionData();
            selectMission[i].code = strArray[i];
        }
        return selectMission;
    }
    public string GetSelectMission()
    {
        Hashtable selectRate;
        int length;
        // Every tenth step, step 0 included, is a boss step. Below 100 it offers one slot listing
        // only BossScene; from 100 on it offers two slots listing BossScene and BigBossScene. For
        // example, progress 30 gives one slot and progress 110 gives two.
        if (MissionManager.Instance.missionProgress % 10 == 0)
        {
            if (MissionManager.Instance.missionProgress >= 100)
            {
                selectRate = new Hashtable()
                {
                    { MissionType.BossScene, 1f },
                    { MissionType.BigBossScene, 1f }
                };
                length = 2;
            }
            else
            {
                selectRate = new Hashtable()
                {
                    { MissionType.BossScene, 1f }
                };
                length = 1;
            }
        }
        else if (MissionManager.Instance.missionProgress <= 2)
        {
            // Steps 1 and 2 offer six slots with only BattleScene listed, so every slot reaches
            // the final fallback.
            selectRate = new Hashtable()
            {
                { MissionType.BattleScene, 1f }
            };
            length = 6;
        }
        else
        {
            // Elsewhere the elite, farm, eye and skill shop rates come from the player's
            // properties, while the other rates are fixed numbers.
            selectRate = new Hashtable()
            {
                { MissionType.BattleScene, 1f },
                { MissionType.InfernalMobs, PlayerManager.Instance.player.property.missionAppearEliteRate.value },
                { MissionType.BossScene, 0f },
                { MissionType.FarmScene, PlayerManager.Instance.player.property.missionAppearTrainingRate.value },
                { MissionType.Eyes, PlayerManager.Instance.player.property.missionAppearEyeRate.value },
                { MissionType.SkillShop, PlayerManager.Instance.player.property.missionAppearSkillShopRate.value },
                { MissionType.PetShop, 0.02f },
                { MissionType.PetSynthesis, 0.1f },
                { MissionType.Rest, 0f },
                { MissionType.Adventure, 0f }
            };
            length = 6;
        }
        MapMissionData[] selectMission = new MapMissionData[length];
        // These flags cap each type at one slot per call. haveShop is shared by SkillShop and
        // PetShop, and haveRest by Rest and Adventure, so each pair fills at most one slot between
        // them. PetSynthesis is tracked by haveTrain.
        bool haveBossScene = false, haveInfernalMobs = false, haveShop = false, haveRest = false, haveFarm = false;
        bool haveEye = false, haveTrain = false, haveBigBossScene = false;
        for (int i = 0; i < length; i++)
        {
            selectMission[i] = new MapMissionData();
            // Types are tried in this fixed order. The first type whose key is present, whose rate
            // passes R() and which is not yet used claims the slot, so earlier types take
            // precedence.
            if (selectRate.ContainsKey(MissionType.BossScene) && ((float)selectRate[MissionType.BossScene]).R() && !haveBossScene)
            {
                haveBossScene = true;
                selectMission[i].type = MissionType.BossScene;
            }
            else if (selectRate.ContainsKey(MissionType.BigBossScene) && ((float)selectRate[MissionType.BigBossScene]).R() && !haveBigBossScene)
            {
                haveBigBossScene = true;
                selectMission[i].type = MissionType.BigBossScene;
            }
            else if (selectRate.ContainsKey(MissionType.InfernalMobs) && ((float)selectRate[MissionType.InfernalMobs]).R() && !haveInfernalMobs)
            {
                haveInfernalMobs = true;
                selectMission[i].type = MissionType.InfernalMobs;
                selectMission[i].data = MissionSkillData.GetMissionCode(MissionManager.Instance.difficultyData.factor);
            }
            else if (selectRate.ContainsKey(MissionType.FarmScene) && ((float)selectRate[MissionType.FarmScene]).R() && !haveFarm)
            {
                haveFarm = true;
                selectMission[i].type = MissionType.FarmScene;
            }
            else if (selectRate.ContainsKey(MissionType.PetSynthesis) && ((float)selectRate[MissionType.PetSynthesis]).R() && !haveTrain)
            {
                haveTrain = true;
                selectMission[i].type = MissionType.PetSynthesis;
            }
            else if (selectRate.ContainsKey(MissionType.Eyes) && ((float)selectRate[MissionType.Eyes]).R() && !haveEye)
            {
                haveEye = true;
                selectMission[i].type = MissionType.Eyes;
            }
            else if (selectRate.ContainsKey(MissionType.SkillShop) && ((float)selectRate[MissionType.SkillShop]).R() && !haveShop)
            {
                haveShop = true;
                selectMission[i].type = MissionType.SkillShop;
            }
            else if (selectRate.ContainsKey(MissionType.PetShop) && ((float)selectRate[MissionType.PetShop]).R() && !haveShop)
            {
                haveShop = true;
                selectMission[i].type = MissionType.PetShop;
            }
            else if (selectRate.ContainsKey(MissionType.Rest) && ((float)selectRate[MissionType.Rest]).R() && !haveRest)
            {
                haveRest = true;
                selectMission[i].type = MissionType.Rest;
            }
            else if (selectRate.ContainsKey(MissionType.Adventure) && ((float)selectRate[MissionType.Adventure]).R() && !haveRest)
            {
                haveRest = true;
                selectMission[i].type = MissionType.Adventure;
            }
            else
            {
                // Any slot no type claimed becomes a BattleScene with mission data from the
                // difficulty factor, so BattleScene can repeat across slots. On a boss step whose
                // BossScene check fails, the slot also ends up here.
                selectMission[i].type = MissionType.BattleScene;
                selectMission[i].data = MissionSkillData.GetMissionCode(MissionManager.Instance.difficultyData.factor);
            }
        }
        string code = "";
        foreach (MapMissionData missionData in selectMission)
        {
            code = code + missionData.code + ",";
        }
        // Dropping the last character removes the trailing comma. Length is at least one, so the
        // string is never empty at this point.
        code = code.Substring(0, code.Length - 1);
        return code;
    }
}
