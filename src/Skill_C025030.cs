/*
 * Active skill that, on each use, gives a number of different surviving allies, picked at random,
 * a timed buff with attack, defense and optional extra bonuses. PropertyHandle marks the skill for
 * automatic use and sets the base values. UseHandle shuffles the ally list, then repeatedly picks
 * an index, builds the buff and removes that ally so no one is buffed twice. Subclasses raise the
 * values and turn on the optional keys.
 */
using System;
using System.Collections.Generic;
using HurtNumberEnum;

public class Skill_C025030 : Skill
{
    public new static string Name
    {
        get
        {
            string nameKey = "Skill_C025030_Name";
            return nameKey.L();
        }
    }

    public override string valueTips
    {
        get
        {
            return "Skill_C025030_Tip".L(K("count").value.T(), K("atk").value.P(100).T(),
                                  K("def").value.T(), K("time").value.T(), cooldownTip);
        }
    }

    protected override List<string> unitStorehouse
    {
        get
        {
            List<string> storehouse = new List<string>();
            storehouse.Add("U025030");
            storehouse.Add("U025031");
            storehouse.Add("U025032");
            storehouse.Add("U025033");
            storehouse.Add("U025034");
            storehouse.Add("U025035");
            storehouse.Add("U025036");
            return storehouse;
        }
    }

    protected override void PropertyHandle()
    {
        autoUse = true;

        // Level 5 gives atk 2.0 and def 60.
        K("atk").baseValue = 0.2f * level + 1f;
        K("def").baseValue = 10 * level + 10f;
        K("time").baseValue = 3f;
        K("count").baseValue = 1f;
        K(K_Cooldown).baseValue = 8f;
    }

    protected override void UseHandle()
    {
        //获取身边所有我方
        List<Body> targetList = MissionManager.GetAllSurvivalAlly();

        //随机排序
        targetList = ListUtils.RandomSort(targetList);

        //使用
        for (int i = 1; i <= K("count").value; i++)
        {
            // The loop runs count times, comparing the int index with the float value. With count
            // 2 and only one ally, the second pass finds the list empty and returns early.
            if (targetList.Count == 0)
            {
                //出现现实赋予Buff个数 大于 身边我方总数 情况->终止
                return;
            }

            //获取随机目标
            int random = UnityEngine.Random.Range(0, targetList.Count);

            Buff buff = new Buff(this, K("time").value);
            //是否不限制上限
            buff.SetBig();
            buff.SetProperty("attack", K("atk").value, true);
            buff.SetProperty("defense", K("def").value);
            //生命值上限[可选]
            if (K("hp").value != 0)
            {
                // This step is skipped while hp is zero. C025032 and later set hp, so max HP is
                // then derived from the chosen ally's own hpMax.
                buff.SetMaxHP(targetList[random].hpMax.M(K("hp").value));
            }
            //暴击几率[可选]
            if (K("criticalChance").value != 0)
            {
                buff.SetProperty("criticalChance", K("criticalChance").value, true);
            }
            //暴击伤害[可选]
            if (K("criticalDamage").value != 0)
            {
                buff.SetProperty("criticalDamage", K("criticalDamage").value, true);
            }
            //攻速加成[可选]
            if (K("attackSpeed").value != 0)
            {
                buff.SetProperty("attackSpeed", K("attackSpeed").value);
            }

            //添加Buff
            targetList[random].buffController.AddBuff(buff);

            //清除已添加对象
            targetList.RemoveAt(random);
        }
    }
}
