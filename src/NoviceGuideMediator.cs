/*
 * Counts monster deaths to gate drops in guide steps: each InitGuide step turns equip and pet
 * drops off, then at a set kill count forces one drop and turns that drop back on. StartGuide
 * shows guide1 or guide2 on the panel by number; Start only reports onInitComplete.
 */
using UnityEngine;
using UnityEngine.Events;

public class NoviceGuideMediator : Mediator
{
    int guide2_MonsterDeadCount;
    int guide3_MonsterDeadCount;

    public NoviceGuideEvent onComplete { get; set; } = new NoviceGuideEvent();
    public class NoviceGuideEvent : UnityEvent<int>
    {

    }

    void Start()
    {
        onInitComplete.Invoke(this);
    }

    public void InitGuide()
    {
    }

    void InitGuide2()
    {
        sm.canDropEquip = false;
        sm.canDropPet = false;

        mm.onMonsterDead.AddListener(value =>
        {
            guide2_MonsterDeadCount ++;

            // Only the first kill drops an equip, re-enables equip drops and pauses the game;
            // later kills just raise the counter.
            if(guide2_MonsterDeadCount == 1)
            {
                sm.DropEquip(value.sufferBody.role as Monster);
                sm.canDropEquip = true;

                MonoSingleton<SceneManager>.Instance.PauseGame();
            }
        });
    }

    void InitGuide3()
    {
        sm.canDropEquip = false;
        sm.canDropPet = false;
        
        mm.onMonsterDead.AddListener(value =>
        {
            guide3_MonsterDeadCount ++;

            // The pet drop happens exactly on the 25th kill and is not repeated after.
            if(guide3_MonsterDeadCount == 25)
            {
                sm.DropPet(value.sufferBody.role as Monster);
                sm.canDropPet = true;
            }
        });
    }

    void StartGuide(int value)
    {
        um.noviceGuidePanel.guide1.gameObject.SetActive(value == 1);
        um.noviceGuidePanel.guide2.gameObject.SetActive(value == 2);
    }

}
