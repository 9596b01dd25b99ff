using UnityEngine;

public class Card_9000 : Card
{
    public string skillId;

    protected override void PropertyHandle()
    {
        // The command built below is never passed to SetCardCommand.
        repeat = true;

        LearnSkillCardCommand command = new LearnSkillCardCommand();
    }
}
