/*
 * Turns player, pet, equipment and skill-card events into short on-screen alerts. It subscribes in
 * the constructor, so no alert appears until an instance has been created.
 */
using UnityEngine;
using DG.Tweening;

public class AlertManager 
{
    PlayerManager pm = Singleton<PlayerManager>.Instance;
    MissionManager mm = MonoSingleton<MissionManager>.Instance;
    public AlertManager()
    {
        pm.onSynthesisPetLevelError.AddListener(delegate
        {
            Alert.Show("5星暂时到顶，无法继续合成");
        });

        pm.onGoldShortage.AddListener(delegate
        {
            Alert.Show("金币不足");
        });

        pm.onSellEquip.AddListener(delegate (Equip[] es)
        {
            // Adds up the gold of every sold item in a BigInteger, so a batch sale gives one alert
            // with the total. An empty array reports 0.
            System.Numerics.BigInteger value = 0;

            foreach (Equip equip in es) value += equip.gold;

            Alert.Show("获得 " + value.Counting() + " 金币");
        });

        pm.player.skillCardController.onCooling.AddListener(delegate (Skill skill)
        {
            Alert.Show("技能冷却中");
        });

        pm.player.skillCardController.onNoMp.AddListener(delegate (Skill skill)
        {
            Alert.Show("魔法值不够");
        });

        pm.onPetFull.AddListener(delegate ()
        {
            Alert.Show("出战宠物已满");
        });
    }
}
